/*
 * Fills the GST registers from events in the date range, taking period 13 entries only when
 * Include13Period is set. Each group of lines is built as a BusinessEventLineProjection query,
 * passed through the sale or purchase tax component query, and handed to
 * ProcessTaxTransactionComponentProjections. Receipt lines and credit journal lines feed the sale
 * side; payment lines and other journal lines feed the purchase side. After the cash lines, the
 * accrual branch returns early, so it and the cash-basis branch never both run. PaidLines builds
 * the cash-basis queries by following payment lines to the events they pay.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.DataAccessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.GSTReport
{
    /// <summary>
    /// Fills the GST report's registers. Spend money, receive money and general journal lines
    /// count when they are dated in the range on either basis. On an accrual basis a sale or
    /// purchase counts in full when it is dated in the range; on a cash basis each customer
    /// payment or bill payment dated in the range brings in its share of the sale or purchase it
    /// pays.
    /// </summary>
    public partial class GSTReport
    {
        public void RunReport(Func<IEFFlatPresentationContext> createDataContext)
        {
            using (var dc = createDataContext())
            {
                var from = DateTimeExtensions.StartOfDay(FromDate);
                var to = DateTimeExtensions.StartOfNextDay(ToDate);
                IQueryable<PFBusinessEventLine> lines = dc.GetTable<PFBusinessEventLine>();
                IQueryable<PFBusinessEvent> events = dc.GetTable<PFBusinessEvent>();

                // FromDate counts from its start and the end bound is exclusive.
                var inRange = events.Where(be => be.DateOccurred >= from && be.DateOccurred < to && (Include13Period || !be.DateOccurredIs13Period));

                var receiptLineTypes = _cashReceiptEventLineTypes.ToList();
                var paymentLineTypes = _cashPaymentEventLineTypes.ToList();
                var journalLineTypes = _generalAccountingEventLineTypes.ToList();
                // Each line is tagged by which of the three type lists holds its type. A line
                // found in none of them fails both filters below and is dropped.
                var cashLines = from line in lines
                                join be in inRange on line.ParentBusinessEventId equals be.RecordID
                                where line.TaxTransactionId != null
                                select new { line, IsReceipt = receiptLineTypes.Contains(line.Type), IsPayment = paymentLineTypes.Contains(line.Type), IsJournal = journalLineTypes.Contains(line.Type) };

                // Receipts and credit journal lines go to the sale side. Each line counts in full
                // through Ratio 1, and a null amount counts as 0.
                ProcessTaxTransactionComponentProjections(GetProjectionQueryForTaxTransactionsOnSaleFinancialLines(dc,
                    cashLines.Where(l => l.IsReceipt || (l.IsJournal && l.line.IsCredit == true)).Select(l => new BusinessEventLineProjection { BusinessEventId = l.line.ParentBusinessEventId ?? 0, SaleOrderId = -1, PurchaseOrderId = -1, Amount = l.line.Amount ?? 0, Ratio = 1, TaxTransactionId = l.line.TaxTransactionId }), false));
                // Journal lines whose IsCredit is false or null go to the purchase side, so every
                // journal line lands on exactly one side.
                ProcessTaxTransactionComponentProjections(GetProjectionQueryForTaxTransactionsOnPurchaseFinancialLines(dc,
                    cashLines.Where(l => l.IsPayment || (l.IsJournal && l.line.IsCredit != true)).Select(l => new BusinessEventLineProjection { BusinessEventId = l.line.ParentBusinessEventId ?? 0, SaleOrderId = -1, PurchaseOrderId = -1, Amount = l.line.Amount ?? 0, Ratio = 1, TaxTransactionId = l.line.TaxTransactionId }), false));

                var saleLineTypes = PSaleEventFinancialLine.PSaleEventFinancialLine_TypeIds.ToList();
                var purchaseLineTypes = PPurchaseEventFinancialLine.PPurchaseEventFinancialLine_TypeIds.ToList();
                // On accrual, only sales and purchases dated in the range bring their financial
                // lines, each at full amount. The return skips the payment matching below.
                if (_isAccrual)
                {
                    ProcessTaxTransactionComponentProjections(GetProjectionQueryForTaxTransactionsOnSaleFinancialLines(dc,
                        from line in lines
                        join be in inRange on line.ParentBusinessEventId equals be.RecordID
                        where be.Type == PSaleEvent.PSaleEvent_TypeId && saleLineTypes.Contains(line.Type) && line.TaxTransactionId != null
                        select new BusinessEventLineProjection { BusinessEventId = be.RecordID, SaleOrderId = -1, PurchaseOrderId = -1, Amount = line.Amount ?? 0, Ratio = 1, TaxTransactionId = line.TaxTransactionId }, false));
                    ProcessTaxTransactionComponentProjections(GetProjectionQueryForTaxTransactionsOnPurchaseFinancialLines(dc,
                        from line in lines
                        join be in inRange on line.ParentBusinessEventId equals be.RecordID
                        where be.Type == PPurchaseEvent.PPurchaseEvent_TypeId && purchaseLineTypes.Contains(line.Type) && line.TaxTransactionId != null
                        select new BusinessEventLineProjection { BusinessEventId = be.RecordID, SaleOrderId = -1, PurchaseOrderId = -1, Amount = line.Amount ?? 0, Ratio = 1, TaxTransactionId = line.TaxTransactionId }, false));
                    return;
                }

                // On a cash basis the sales and purchases are not filtered by their own date;
                // their lines come in only through payments dated in the range.
                ProcessTaxTransactionComponentProjections(GetProjectionQueryForTaxTransactionsOnSaleFinancialLines(dc,
                    PaidLines(lines, events, inRange, PReceivePaymentToSaleEventLine.PReceivePaymentToSaleEventLine_TypeId, true, saleLineTypes), false));
                ProcessTaxTransactionComponentProjections(GetProjectionQueryForTaxTransactionsOnPurchaseFinancialLines(dc,
                    PaidLines(lines, events, inRange, PPayBillToPurchaseEventLine.PPayBillToPurchaseEventLine_TypeId, false, purchaseLineTypes), false));
            }
        }

        /// <summary>
        /// The financial lines of the sales (or purchases) paid by the payment lines of the type
        /// dated in the range, each carrying the share of its event that the payment paid.
        /// </summary>
        private static IQueryable<BusinessEventLineProjection> PaidLines(IQueryable<PFBusinessEventLine> lines, IQueryable<PFBusinessEvent> events,
            IQueryable<PFBusinessEvent> paymentsInRange, int paymentLineType, bool paysSale, IList<int> financialLineTypes)
        {
            // Chooses which key on the payment line names the paid event: SaleEventId when it pays
            // a sale, PurchaseEventId otherwise.
            var payments = paysSale
                ? from pay in lines join pe in paymentsInRange on pay.ParentBusinessEventId equals pe.RecordID where pay.Type == paymentLineType select new { PaidId = pay.SaleEventId, pay.Amount }
                : from pay in lines join pe in paymentsInRange on pay.ParentBusinessEventId equals pe.RecordID where pay.Type == paymentLineType select new { PaidId = pay.PurchaseEventId, pay.Amount };

            // The paid event is drawn from all events, so its own date may fall outside the range.
            // An event whose cached amount plus tax is zero is skipped, which keeps the Ratio
            // division from dividing by zero. A sale paid by two payments in the range gives its
            // lines once per payment.
            return from pay in payments
                   join paid in events on pay.PaidId equals paid.RecordID
                   join line in lines on paid.RecordID equals line.ParentBusinessEventId
                   where financialLineTypes.Contains(line.Type) && line.TaxTransactionId != null &&
                         (paid.CachedAmount ?? 0) + (paid.CachedTaxAmount ?? 0) != 0
                   select new BusinessEventLineProjection
                   {
                       // Ratio is the payment over the event total. For a sale of 100 plus 10 tax
                       // paid by 44 and 66, its lines appear twice, with ratios 0.4 and 0.6.
                       BusinessEventId = paid.RecordID,
                       SaleOrderId = -1,
                       PurchaseOrderId = -1,
                       Amount = line.Amount ?? 0,
                       Ratio = (pay.Amount ?? 0) / ((paid.CachedAmount ?? 0) + (paid.CachedTaxAmount ?? 0)),
                       TaxTransactionId = line.TaxTransactionId
                   };
        }
    }
}
