using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.SBE;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// The account lines that the cash-basis reports are made of. Spend money, receive money and
    /// general journals count in full when they are dated; a sale or purchase counts when (and as
    /// far as) it is paid, refunded or settled, each of its lines taken in the share that the
    /// payment bears to its total (tax included), dated when paid. Purchase lines go to the debit
    /// side and sale lines to the credit side; a negative amount is moved to the other side later.
    /// Under the simplified tax system a sale or purchase dated before the date of entering it is
    /// left out, and the stock that a purchase bought is taken as a purchase of raw material.
    /// </summary>
    public partial class PresentationSBEReportsRepository
    {
        /// <summary>The lines of a bill payment that pay no purchase: its finance charge.</summary>
        private static readonly int PayBillFinanceChargeLineType = (int)BusinessEventTypes.PPayBillEventLineBase;

        /// <summary>The lines of a customer payment that pay no sale: its finance charge.</summary>
        private const int ReceivePaymentFinanceChargeLineType = 81;

        /// <summary>The account that takes the raw material (stock) purchases under the simplified tax system.</summary>
        private const int RawMaterialAccountId = -99999;

        private static readonly List<int> CashPaymentLineTypes = new List<int>
        {
            PCashPaymentEventFinanceChargeLine.PCashPaymentEventFinanceChargeLine_TypeId, PCashPaymentEventLine.PCashPaymentEventLine_TypeId,
            PCashPaymentEventRoundingLine.PCashPaymentEventRoundingLine_TypeId, PCashPaymentEventAdjustmentLine.PCashPaymentEventAdjustmentLine_TypeId
        };

        private static readonly List<int> CashReceiptLineTypes = new List<int>
        {
            PCashReceiptEventFinanceChargeLine.PCashReceiptEventFinanceChargeLine_TypeId, PCashReceiptEventLine.PCashReceiptEventLine_TypeId,
            PCashReceiptEventRoundingLine.PCashReceiptEventRoundingLine_TypeId, PCashReceiptEventAdjustmentLine.PCashReceiptEventAdjustmentLine_TypeId
        };

        /// <summary>Which lines of a paid purchase a gathering takes.</summary>
        private enum StockLines
        {
            /// <summary>Every line but the stock that an inventoried item line bought.</summary>
            None,

            /// <summary>The stock lines, posted to the item's cost of sales account.</summary>
            CostOfSales,

            /// <summary>The stock lines, posted to the raw material account.</summary>
            RawMaterial
        }

        /// <summary>The share of each purchase that the bill payments of the range paid.</summary>
        private IEnumerable<RptAccountTransactionCash> GetPayBill(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options option, bool displayPayee)
        {
            return GetPaidShares(context, fromDate, toDate, option, displayPayee, PPayBillEvent.PPayBillEvent_TypeId, PPayBillToPurchaseEventLine.PPayBillToPurchaseEventLine_TypeId, (line, payment) => line.PurchaseEventId, StockLines.None);
        }

        /// <summary>The share of each sale that the customer payments of the range paid.</summary>
        private IEnumerable<RptAccountTransactionCash> GetReceivePayment(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options option)
        {
            return GetPaidShares(context, fromDate, toDate, option, false, PReceivePaymentEvent.PReceivePaymentEvent_TypeId, PReceivePaymentToSaleEventLine.PReceivePaymentToSaleEventLine_TypeId, (line, payment) => line.SaleEventId, StockLines.None);
        }

        /// <summary>The spend money lines dated in the range, in full.</summary>
        private IEnumerable<RptAccountTransactionCash> GetCashPayment(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options option, bool displayPayee)
        {
            return GetWholeLines(context, fromDate, toDate, option, displayPayee, PCashPaymentEvent.PCashPaymentEvent_TypeId, CashPaymentLineTypes, false);
        }

        /// <summary>The receive money lines dated in the range, in full.</summary>
        private IEnumerable<RptAccountTransactionCash> GetCashReceipt(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options option)
        {
            return GetWholeLines(context, fromDate, toDate, option, false, PCashReceiptEvent.PCashReceiptEvent_TypeId, CashReceiptLineTypes, true);
        }

        /// <summary>The share of each debit note (a purchase with a negative total) that the refunds received from suppliers in the range paid back.</summary>
        private IEnumerable<RptAccountTransactionCash> GetCreditRefund(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options option)
        {
            return GetPaidShares(context, fromDate, toDate, option, false, PReceiveRefundEvent.PReceiveRefundEvent_TypeId, PReceiveRefundForPurchaseEventLine.PReceiveRefundForPurchaseEventLine_TypeId, (line, refund) => line.PurchaseEventId, StockLines.None);
        }

        /// <summary>The share of each credit note (a sale with a negative total) that the refunds paid to customers in the range paid out.</summary>
        private IEnumerable<RptAccountTransactionCash> GetDebitRefund(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options option, bool displayPayee)
        {
            return GetPaidShares(context, fromDate, toDate, option, displayPayee, PPayRefundEvent.PPayRefundEvent_TypeId, PPayRefundForSaleEventLine.PPayRefundForSaleEventLine_TypeId, (line, refund) => line.SaleEventId, StockLines.None);
        }

        /// <summary>The finance charges of the bill payments dated in the range, in full.</summary>
        private IEnumerable<RptAccountTransactionCash> GetPayBillFinancialCharge(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options option, bool displayPayee)
        {
            return GetWholeLines(context, fromDate, toDate, option, displayPayee, PPayBillEvent.PPayBillEvent_TypeId, new List<int> { PayBillFinanceChargeLineType }, false);
        }

        /// <summary>The finance charges of the customer payments dated in the range, in full.</summary>
        private IEnumerable<RptAccountTransactionCash> GetReceivePaymentFinancialCharge(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options option, bool displayPayee)
        {
            return GetWholeLines(context, fromDate, toDate, option, displayPayee, PReceivePaymentEvent.PReceivePaymentEvent_TypeId, new List<int> { ReceivePaymentFinanceChargeLineType }, true);
        }

        /// <summary>The general journal lines dated in the range, in full, each on its own side.</summary>
        private IEnumerable<RptAccountTransactionCash> GetGeneralAccounting(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options option)
        {
            return GetWholeLines(context, fromDate, toDate, option, false, PGeneralAccountingEvent.PGeneralAccountingEvent_TypeId, PGeneralAccountingEventLine.PGeneralAccountingEventLine_TypeIds.ToList(), null);
        }

        /// <summary>The share of each purchase that the debit note settlements of the range paid.</summary>
        private IEnumerable<RptAccountTransactionCash> GetSettledDebit(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options option)
        {
            return GetPaidShares(context, fromDate, toDate, option, false, PSettlePurchaseReturnEvent.PSettlePurchaseReturnEvent_TypeId, PSettlePurchaseReturnToPurchaseEventLine.PSettlePurchaseReturnToPurchaseEventLine_TypeId, (line, settlement) => line.PurchaseEventId, StockLines.None);
        }

        /// <summary>The share of each debit note that the settlements of the range applied to purchases.</summary>
        private IEnumerable<RptAccountTransactionCash> GetApplyDebit(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options option)
        {
            return GetPaidShares(context, fromDate, toDate, option, false, PSettlePurchaseReturnEvent.PSettlePurchaseReturnEvent_TypeId, PSettlePurchaseReturnToPurchaseEventLine.PSettlePurchaseReturnToPurchaseEventLine_TypeId, (line, settlement) => settlement.PurchaseEventId, StockLines.None);
        }

        /// <summary>The share of each sale that the credit note settlements of the range paid.</summary>
        private IEnumerable<RptAccountTransactionCash> GetSettledCredit(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options option)
        {
            return GetPaidShares(context, fromDate, toDate, option, false, PSettleSaleReturnEvent.PSettleSaleReturnEvent_TypeId, PSettleSaleReturnToSaleEventLine.PSettleSaleReturnToSaleEventLine_TypeId, (line, settlement) => line.SaleEventId, StockLines.None);
        }

        /// <summary>The share of each credit note that the settlements of the range applied to sales.</summary>
        private IEnumerable<RptAccountTransactionCash> GetApplyCredit(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options option)
        {
            return GetPaidShares(context, fromDate, toDate, option, false, PSettleSaleReturnEvent.PSettleSaleReturnEvent_TypeId, PSettleSaleReturnToSaleEventLine.PSettleSaleReturnToSaleEventLine_TypeId, (line, settlement) => settlement.SaleEventId, StockLines.None);
        }

        /// <summary>As <see cref="GetPayBill"/>, for the stock lines, posted to the items' cost of sales accounts.</summary>
        private IEnumerable<RptAccountTransactionCash> GetPayBillCostOfSales(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options option, bool displayPayee)
        {
            return GetPaidShares(context, fromDate, toDate, option, displayPayee, PPayBillEvent.PPayBillEvent_TypeId, PPayBillToPurchaseEventLine.PPayBillToPurchaseEventLine_TypeId, (line, payment) => line.PurchaseEventId, StockLines.CostOfSales);
        }

        /// <summary>As <see cref="GetSettledDebit"/>, for the stock lines, posted to the items' cost of sales accounts.</summary>
        private IEnumerable<RptAccountTransactionCash> GetSettledDebitCostOfSales(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options option)
        {
            return GetPaidShares(context, fromDate, toDate, option, false, PSettlePurchaseReturnEvent.PSettlePurchaseReturnEvent_TypeId, PSettlePurchaseReturnToPurchaseEventLine.PSettlePurchaseReturnToPurchaseEventLine_TypeId, (line, settlement) => line.PurchaseEventId, StockLines.CostOfSales);
        }

        /// <summary>As <see cref="GetApplyDebit"/>, for the stock lines, posted to the items' cost of sales accounts.</summary>
        private IEnumerable<RptAccountTransactionCash> GetApplyDebitCostOfSales(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options option)
        {
            return GetPaidShares(context, fromDate, toDate, option, false, PSettlePurchaseReturnEvent.PSettlePurchaseReturnEvent_TypeId, PSettlePurchaseReturnToPurchaseEventLine.PSettlePurchaseReturnToPurchaseEventLine_TypeId, (line, settlement) => settlement.PurchaseEventId, StockLines.CostOfSales);
        }

        /// <summary>As <see cref="GetCreditRefund"/>, for the stock lines, posted to the items' cost of sales accounts.</summary>
        private IEnumerable<RptAccountTransactionCash> GetCreditRefundCostOfSales(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options option)
        {
            return GetPaidShares(context, fromDate, toDate, option, false, PReceiveRefundEvent.PReceiveRefundEvent_TypeId, PReceiveRefundForPurchaseEventLine.PReceiveRefundForPurchaseEventLine_TypeId, (line, refund) => line.PurchaseEventId, StockLines.CostOfSales);
        }

        /// <summary>As <see cref="GetPayBill"/>, for the stock lines, posted to the raw material account.</summary>
        private IEnumerable<RptAccountTransactionCash> GetPayBillRawMaterialAccount(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options option, bool displayPayee)
        {
            return GetPaidShares(context, fromDate, toDate, option, displayPayee, PPayBillEvent.PPayBillEvent_TypeId, PPayBillToPurchaseEventLine.PPayBillToPurchaseEventLine_TypeId, (line, payment) => line.PurchaseEventId, StockLines.RawMaterial);
        }

        /// <summary>As <see cref="GetSettledDebit"/>, for the stock lines, posted to the raw material account.</summary>
        private IEnumerable<RptAccountTransactionCash> GetSettledDebitRawMaterialAccount(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options option)
        {
            return GetPaidShares(context, fromDate, toDate, option, false, PSettlePurchaseReturnEvent.PSettlePurchaseReturnEvent_TypeId, PSettlePurchaseReturnToPurchaseEventLine.PSettlePurchaseReturnToPurchaseEventLine_TypeId, (line, settlement) => line.PurchaseEventId, StockLines.RawMaterial);
        }

        /// <summary>As <see cref="GetApplyDebit"/>, for the stock lines, posted to the raw material account.</summary>
        private IEnumerable<RptAccountTransactionCash> GetApplyDebitRawMaterialAccount(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options option)
        {
            return GetPaidShares(context, fromDate, toDate, option, false, PSettlePurchaseReturnEvent.PSettlePurchaseReturnEvent_TypeId, PSettlePurchaseReturnToPurchaseEventLine.PSettlePurchaseReturnToPurchaseEventLine_TypeId, (line, settlement) => settlement.PurchaseEventId, StockLines.RawMaterial);
        }

        /// <summary>As <see cref="GetCreditRefund"/>, for the stock lines, posted to the raw material account.</summary>
        private IEnumerable<RptAccountTransactionCash> GetCreditRefundRawMaterialAccount(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options option)
        {
            return GetPaidShares(context, fromDate, toDate, option, false, PReceiveRefundEvent.PReceiveRefundEvent_TypeId, PReceiveRefundForPurchaseEventLine.PReceiveRefundForPurchaseEventLine_TypeId, (line, refund) => line.PurchaseEventId, StockLines.RawMaterial);
        }

        /// <summary>
        /// The lines of the events of the type dated in the range, in full. A line goes to the credit
        /// side when isCredit says so, or, when it is null, when the line itself is a credit.
        /// </summary>
        private IEnumerable<RptAccountTransactionCash> GetWholeLines(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options option, bool displayPayee,
            int eventType, List<int> lineTypes, bool? isCredit)
        {
            var events = GetCashEventsInRange(context, fromDate, toDate, option, eventType);
            var eventIds = events.Keys.ToList();
            IQueryable<PFBusinessEventLine> eventLines = context.GetTable<PFBusinessEventLine>();
            var lines = LoadCashLines(eventLines.Where(l => lineTypes.Contains(l.Type) && l.AccountId != null && l.ParentBusinessEventId != null && eventIds.Contains(l.ParentBusinessEventId.Value)))
                .OrderBy(l => l.ParentBusinessEventId).ThenBy(l => l.LineNumber)
                .ToList();
            var taxes = GetLineTaxes(context, lines);
            var accounts = GetCashAccounts(context);

            return lines.Select(line =>
            {
                var businessEvent = events[line.ParentBusinessEventId.Value];
                taxes.TryGetValue(line.TaxTransactionId ?? 0, out var tax);
                var credit = isCredit ?? line.IsCredit.GetValueOrDefault();
                var row = NewCashRow(accounts, line.AccountId.Value, businessEvent, businessEvent, displayPayee);
                row.Debit = credit ? (decimal?)null : line.Amount;
                row.Credit = credit ? line.Amount : null;
                row.ExpensedTax = line.TaxTransactionId.HasValue ? tax?.Amount ?? 0 : (decimal?)null;
                return row;
            }).ToList();
        }

        /// <summary>
        /// The shares of the sales or purchases that the settling lines of the line type under the
        /// events of the paying type dated in the range paid: each line of a paid transaction taken
        /// in the share of the paid amount in the transaction's total (tax included).
        /// </summary>
        private IEnumerable<RptAccountTransactionCash> GetPaidShares(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options option, bool displayPayee,
            int payingType, int lineType, Func<PFBusinessEventLine, PFBusinessEvent, int?> paidEventOf, StockLines stockLines)
        {
            var payments = GetCashEventsInRange(context, fromDate, toDate, option, payingType);
            var paymentIds = payments.Keys.ToList();
            IQueryable<PFBusinessEventLine> eventLines = context.GetTable<PFBusinessEventLine>();
            var shares = LoadCashLines(eventLines.Where(l => l.Type == lineType && l.ParentBusinessEventId != null && paymentIds.Contains(l.ParentBusinessEventId.Value)))
                .OrderBy(l => l.RecordID)
                .Select(l => new { Payment = payments[l.ParentBusinessEventId.Value], PaidId = paidEventOf(l, payments[l.ParentBusinessEventId.Value]), Amount = l.Amount.GetValueOrDefault() })
                .Where(s => s.PaidId.HasValue && s.Amount != 0)
                .ToList();

            var paidIds = shares.Select(s => s.PaidId.Value).Distinct().ToList();
            IQueryable<PFBusinessEvent> businessEvents = context.GetTable<PFBusinessEvent>();
            // Under the simplified tax system the transactions of before its date are left out.
            var paid = businessEvents.Where(e => paidIds.Contains(e.RecordID)).ToList()
                .Where(e => !_iUseSimplifiedTaxSystem || e.DateOccurred >= _dateOfEnteringSimplifiedTaxSystem)
                .ToDictionary(e => e.RecordID);
            var paidEventIds = paid.Keys.ToList();
            var financialLineTypes = PSaleEventFinancialLine.PSaleEventFinancialLine_TypeIds.Concat(PPurchaseEventFinancialLine.PPurchaseEventFinancialLine_TypeIds).ToList();
            var paidLines = LoadCashLines(eventLines.Where(l => financialLineTypes.Contains(l.Type) && l.AccountId != null && l.ParentBusinessEventId != null && paidEventIds.Contains(l.ParentBusinessEventId.Value)))
                .OrderBy(l => l.LineNumber)
                .ToLookup(l => l.ParentBusinessEventId.Value);
            var taxes = GetLineTaxes(context, paidLines.SelectMany(l => l));
            var stockAccounts = GetStockAccounts(context, paidLines.SelectMany(l => l));
            var accounts = GetCashAccounts(context);

            var rows = new List<RptAccountTransactionCash>();
            foreach (var share in shares.Where(s => paid.ContainsKey(s.PaidId.Value)))
            {
                var paidEvent = paid[share.PaidId.Value];
                var isSale = paidEvent.Type == PSaleEvent.PSaleEvent_TypeId;
                var total = paidEvent.CachedAmount.GetValueOrDefault();
                var taxTotal = paidEvent.CachedTaxAmount.GetValueOrDefault();
                // The paid amount takes the sign of the transaction, so each share keeps the sign of its line.
                var paidAmount = Math.Abs(share.Amount) * Math.Sign(total + taxTotal);
                foreach (var line in paidLines[paidEvent.RecordID])
                {
                    var accountId = StockAccountOf(line, isSale, stockLines, stockAccounts);
                    if (accountId == null)
                    {
                        continue;
                    }

                    taxes.TryGetValue(line.TaxTransactionId ?? 0, out var tax);
                    // The share is rounded to cents, as the payment is.
                    var value = GetDebitCreditValue(total, taxTotal, paidAmount, line.Amount, tax?.CalculatedAmount, line.TaxTransactionId, tax?.Rate ?? 0).RoundAwayFromZero(2);
                    var row = NewCashRow(accounts, accountId.Value, paidEvent, share.Payment, displayPayee);
                    row.Debit = isSale ? null : value;
                    row.Credit = isSale ? value : null;
                    row.ExpensedTax = GetPayedTaxValue(total, taxTotal, paidAmount, line.Amount, tax?.TaxCodeType, tax?.CalculatedAmount, tax?.Rate, null, line.TaxTransactionId, tax?.Rate ?? 0);
                    rows.Add(row);
                }
            }

            return rows;
        }

        /// <summary>
        /// The account that a line of a paid transaction goes to in the gathering, or null when the
        /// gathering does not take the line. A stock line is a purchase line of an inventoried item
        /// (one with an asset account) posted to that asset account; the simplified tax system
        /// takes it as raw material, otherwise it goes to the item's cost of sales account.
        /// </summary>
        private int? StockAccountOf(PFBusinessEventLine line, bool isSale, StockLines stockLines, Dictionary<int, PFItem> stockItems)
        {
            var isStock = !isSale && line.ItemId.HasValue && stockItems.TryGetValue(line.ItemId.Value, out var item) && item.AssetAccountId == line.AccountId;
            switch (stockLines)
            {
                case StockLines.CostOfSales:
                    return isStock && !_iUseSimplifiedTaxSystem ? stockItems[line.ItemId.Value].CostOfSalesAccountId : null;
                case StockLines.RawMaterial:
                    return isStock && _iUseSimplifiedTaxSystem ? RawMaterialAccountId : (int?)null;
                default:
                    return isStock ? null : line.AccountId;
            }
        }

        /// <summary>A row for the account of a line of the event, dated and numbered by the paying event (the event itself when it is paid in full).</summary>
        private static RptAccountTransactionCash NewCashRow(Dictionary<int, PFAccount> accounts, int accountId, PFBusinessEvent businessEvent, PFBusinessEvent payment, bool displayPayee)
        {
            accounts.TryGetValue(accountId, out var account);
            var journalType = JournalTypeOf(businessEvent.Type);
            return new RptAccountTransactionCash
            {
                AccountId = accountId,
                AccountNumber = account?.Identifier,
                AccountName = account?.AccountName,
                EventId = businessEvent.RecordID,
                IDNumber = businessEvent.Description,
                JournalType = journalType,
                Source = SourceOf(journalType),
                Date = payment.DateOccurred,
                Memo = displayPayee && !string.IsNullOrEmpty(payment.Address) ? payment.Address : payment.Memo,
                IsP13 = payment.DateOccurredIs13Period
            };
        }

        /// <summary>The journal of an event: sales and customer payments, purchases and bill payments, spend money, receive money or general journal.</summary>
        private static SourceJournalType JournalTypeOf(int eventType)
        {
            if (eventType == PSaleEvent.PSaleEvent_TypeId || eventType == PReceivePaymentEvent.PReceivePaymentEvent_TypeId)
            {
                return SourceJournalType.Invoice;
            }

            if (eventType == PPurchaseEvent.PPurchaseEvent_TypeId || eventType == PPayBillEvent.PPayBillEvent_TypeId)
            {
                return SourceJournalType.Purchase;
            }

            return eventType == PCashPaymentEvent.PCashPaymentEvent_TypeId ? SourceJournalType.SpendMoney
                : eventType == PCashReceiptEvent.PCashReceiptEvent_TypeId ? SourceJournalType.ReceiveMoney
                : SourceJournalType.GeneralJournal;
        }

        /// <summary>The journal code of a journal: SJ, PJ, CD, CR or GJ.</summary>
        private static string SourceOf(SourceJournalType journalType)
        {
            switch (journalType)
            {
                case SourceJournalType.Invoice:
                    return "SJ";
                case SourceJournalType.Purchase:
                    return "PJ";
                case SourceJournalType.SpendMoney:
                    return "CD";
                case SourceJournalType.ReceiveMoney:
                    return "CR";
                default:
                    return "GJ";
            }
        }

        /// <summary>The lines with the columns that the gatherings read (a line's other columns may be null where the entity has none).</summary>
        private static List<PFBusinessEventLine> LoadCashLines(IQueryable<PFBusinessEventLine> lines)
        {
            return lines.Select(l => new { l.RecordID, l.Type, l.ParentBusinessEventId, l.LineNumber, l.AccountId, l.Amount, l.IsCredit, l.TaxTransactionId, l.ItemId, l.SaleEventId, l.PurchaseEventId })
                .ToList()
                .Select(l => new PFBusinessEventLine
                {
                    RecordID = l.RecordID, Type = l.Type, ParentBusinessEventId = l.ParentBusinessEventId, LineNumber = l.LineNumber, AccountId = l.AccountId, Amount = l.Amount,
                    IsCredit = l.IsCredit, TaxTransactionId = l.TaxTransactionId, ItemId = l.ItemId, SaleEventId = l.SaleEventId, PurchaseEventId = l.PurchaseEventId
                })
                .ToList();
        }

        /// <summary>The business events of the type dated in the range (both days included) that the option lets through, by id.</summary>
        private static Dictionary<int, PFBusinessEvent> GetCashEventsInRange(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options option, int type)
        {
            var from = fromDate.Date;
            var to = toDate.Date.AddDays(1);
            IQueryable<PFBusinessEvent> businessEvents = context.GetTable<PFBusinessEvent>();
            return businessEvents.Where(e => e.Type == type && e.DateOccurred >= from && e.DateOccurred < to)
                .ToList()
                .Where(e => ReportAccountBalanceHelper.IsIncluded(e.DateOccurredIs13Period, option))
                .ToDictionary(e => e.RecordID);
        }

        /// <summary>The tax of each tax transaction of the lines, by its id: the amounts, calculated amounts and rates of its components summed, and the type of its tax code.</summary>
        private static Dictionary<int, CashLineTax> GetLineTaxes(IEFFlatPresentationContext context, IEnumerable<PFBusinessEventLine> lines)
        {
            var ids = lines.Where(l => l.TaxTransactionId.HasValue).Select(l => l.TaxTransactionId.Value).Distinct().ToList();
            IQueryable<PFTaxTransactionComponent> components = context.GetTable<PFTaxTransactionComponent>();
            IQueryable<PFTaxCode> taxCodes = context.GetTable<PFTaxCode>();
            return (from component in components
                    join taxCode in taxCodes on component.TaxCodeId equals taxCode.RecordID
                    where ids.Contains(component.TaxTransactionId)
                    select new { component.TaxTransactionId, component.Amount, component.CalculatedTaxAmount, component.Rate, taxCode.TaxCodeType })
                .ToList()
                .GroupBy(c => c.TaxTransactionId)
                .ToDictionary(g => g.Key, g => new CashLineTax
                {
                    Amount = g.Sum(c => c.Amount),
                    CalculatedAmount = g.Sum(c => c.CalculatedTaxAmount),
                    Rate = (decimal)g.Sum(c => c.Rate),
                    TaxCodeType = g.First().TaxCodeType
                });
        }

        /// <summary>The inventoried items (those with an asset account) of the lines, by id.</summary>
        private static Dictionary<int, PFItem> GetStockAccounts(IEFFlatPresentationContext context, IEnumerable<PFBusinessEventLine> lines)
        {
            var ids = lines.Where(l => l.ItemId.HasValue).Select(l => l.ItemId.Value).Distinct().ToList();
            IQueryable<PFItem> items = context.GetTable<PFItem>();
            return items.Where(i => ids.Contains(i.RecordID) && i.AssetAccountId != null).ToList().ToDictionary(i => i.RecordID);
        }

        /// <summary>
        /// The accounts by id, with the raw material account: numbered after the last cost of sales
        /// account, as the profit and loss shows it.
        /// </summary>
        private static Dictionary<int, PFAccount> GetCashAccounts(IEFFlatPresentationContext context)
        {
            IQueryable<PFAccount> accounts = context.GetTable<PFAccount>();
            var byId = accounts.ToList().ToDictionary(a => a.RecordID);
            var costOfSales = byId.Values.Where(a => a.AcctType == 5).ToList();
            if (costOfSales.Count > 0)
            {
                byId[RawMaterialAccountId] = new PFAccount { RecordID = RawMaterialAccountId, Identifier = costOfSales.Max(a => a.Identifier) + "9", AcctType = 5 };
            }

            return byId;
        }

        /// <summary>The tax of one tax transaction.</summary>
        private class CashLineTax
        {
            public decimal Amount { get; set; }

            public decimal CalculatedAmount { get; set; }

            public decimal Rate { get; set; }

            public short TaxCodeType { get; set; }
        }
    }
}
