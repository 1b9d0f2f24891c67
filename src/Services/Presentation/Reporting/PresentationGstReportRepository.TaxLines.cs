using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Common;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.GstSalesTax;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// The taxed lines that the GST reports are made of. On an accrual basis a sale, purchase,
    /// receipt, payment or general journal counts when it is dated; on a cash basis a sale or
    /// purchase counts when (and as far as) it is paid, refunded or settled, each of its tax lines
    /// taken in the share that the payment bears to its total.
    /// </summary>
    public partial class PresentationGstReportRepository
    {
        private const int GeneralAccountingType = 2;
        private const int CashPaymentType = 4;
        private const int CashReceiptType = 5;
        private const int SaleType = 6;
        private const int PurchaseType = 7;
        private const int ReceivePaymentType = 11;
        private const int PayRefundType = 12;
        private const int SettleSaleReturnType = 13;
        private const int PayBillType = 14;
        private const int ReceiveRefundType = 15;
        private const int SettlePurchaseReturnType = 16;

        /// <summary>
        /// The tax lines of the sales, purchases, receipts, payments and general journals dated in
        /// the range (both days included) that the option lets through.
        /// </summary>
        private IEnumerable<RptGSTDetail> GetSummaryAccrual(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options p13Option,
            RptCurrency localCurrency, List<int> taxCodeIds)
        {
            var displayPayee = GetPrefDisplayPayee();
            var events = GetEventsInRange(context, fromDate, toDate, p13Option, SaleType, PurchaseType, CashReceiptType, CashPaymentType, GeneralAccountingType);
            return GetTaxLines(context, events.Keys, taxCodeIds)
                .Select(line => ToDetail(line, events[line.EventId], 1m, null, displayPayee))
                .Select(detail =>
                {
                    detail.Currency = localCurrency;
                    return detail;
                })
                .ToList();
        }

        /// <summary>
        /// Numbers the lines, names their cards with their tax numbers (the GST number in New
        /// Zealand, the ABN elsewhere) and gives them the local currency. On a cash basis the
        /// tax worked out from the rate is rounded to cents, as the payments are.
        /// </summary>
        private void TouchUpGstDetails(IEFFlatPresentationContext context, IList<RptGSTDetail> details, bool isCash)
        {
            var localCurrency = CompanySettingsHelper.GetLocalCurrency(context);
            var cards = GetCardInfos(context, details.Where(d => d.CardId.HasValue).Select(d => d.CardId.Value));
            var id = 0;
            foreach (var detail in details)
            {
                detail.Id = ++id;
                detail.Currency = detail.Currency ?? localCurrency;
                if (detail.CardId.HasValue && cards.TryGetValue(detail.CardId.Value, out var card))
                {
                    detail.GSTName = card.CardNameLastCommaFirst;
                    detail.GstId = card.GstId;
                    detail.ABN = card.ABN;
                }

                if (isCash)
                {
                    detail.TaxCollectedCalculated = detail.TaxCollectedCalculated.RoundAwayFromZero(2);
                    detail.TaxPaidCalculated = detail.TaxPaidCalculated.RoundAwayFromZero(2);
                }
            }
        }

        /// <summary>The receipts and payments of money dated in the range, in full.</summary>
        private IEnumerable<RptGSTDetail> GetCashReceiptAndPayment(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options p13Option, bool displayPayee, List<int> taxCodeIds)
        {
            var events = GetEventsInRange(context, fromDate, toDate, p13Option, CashReceiptType, CashPaymentType);
            return GetTaxLines(context, events.Keys, taxCodeIds).Select(line => ToDetail(line, events[line.EventId], 1m, null, displayPayee)).ToList();
        }

        /// <summary>The share of each bill that the bill payments of the range paid.</summary>
        private IEnumerable<RptGSTDetail> GetPayBill(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options p13Option, bool displayPayee, List<int> taxCodeIds)
        {
            return GetPaidShares(context, fromDate, toDate, p13Option, displayPayee, taxCodeIds, PayBillType, 58, (line, payment) => line.PurchaseEventId);
        }

        /// <summary>The share of each debit note (a purchase with a negative total) that the settlements of the range applied to purchase orders.</summary>
        private IEnumerable<RptGSTDetail> GetSettlePurchaseOrderReturn1(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options p13Option, bool displayPayee, List<int> taxCodeIds)
        {
            return GetPaidShares(context, fromDate, toDate, p13Option, displayPayee, taxCodeIds, SettlePurchaseReturnType, 62, (line, settlement) => settlement.PurchaseEventId);
        }

        /// <summary>The share of each purchase named on the settlements' purchase order lines that the settlements of the range paid.</summary>
        private IEnumerable<RptGSTDetail> GetSettlePurchaseOrderReturn2(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options p13Option, bool displayPayee, List<int> taxCodeIds)
        {
            return GetPaidShares(context, fromDate, toDate, p13Option, displayPayee, taxCodeIds, SettlePurchaseReturnType, 62, (line, settlement) => line.PurchaseEventId);
        }

        /// <summary>The share of each purchase that the debit note settlements of the range paid.</summary>
        private IEnumerable<RptGSTDetail> GetSettleDebit(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options p13Option, bool displayPayee, List<int> taxCodeIds)
        {
            return GetPaidShares(context, fromDate, toDate, p13Option, displayPayee, taxCodeIds, SettlePurchaseReturnType, 61, (line, settlement) => line.PurchaseEventId);
        }

        /// <summary>The share of each debit note that the settlements of the range applied to purchases.</summary>
        private IEnumerable<RptGSTDetail> GetApplyDebit(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options p13Option, bool displayPayee, List<int> taxCodeIds)
        {
            return GetPaidShares(context, fromDate, toDate, p13Option, displayPayee, taxCodeIds, SettlePurchaseReturnType, 61, (line, settlement) => settlement.PurchaseEventId);
        }

        /// <summary>The share of each credit note (a sale with a negative total) that the settlements of the range applied to sale orders.</summary>
        private IEnumerable<RptGSTDetail> GetSettleSaleOrderReturn(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options p13Option, bool displayPayee, List<int> taxCodeIds)
        {
            return GetPaidShares(context, fromDate, toDate, p13Option, displayPayee, taxCodeIds, SettleSaleReturnType, 47, (line, settlement) => settlement.SaleEventId);
        }

        /// <summary>The share of each sale that the credit note settlements of the range paid.</summary>
        private IEnumerable<RptGSTDetail> GetSettleCredit(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options p13Option, bool displayPayee, List<int> taxCodeIds)
        {
            return GetPaidShares(context, fromDate, toDate, p13Option, displayPayee, taxCodeIds, SettleSaleReturnType, 46, (line, settlement) => line.SaleEventId);
        }

        /// <summary>The share of each credit note that the settlements of the range applied to sales.</summary>
        private IEnumerable<RptGSTDetail> GetApplyCredit(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options p13Option, bool displayPayee, List<int> taxCodeIds)
        {
            return GetPaidShares(context, fromDate, toDate, p13Option, displayPayee, taxCodeIds, SettleSaleReturnType, 46, (line, settlement) => settlement.SaleEventId);
        }

        /// <summary>The share of each credit note that the refunds paid to customers in the range paid out.</summary>
        private IEnumerable<RptGSTDetail> GetPayRefund(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options p13Option, bool displayPayee, List<int> taxCodeIds)
        {
            return GetPaidShares(context, fromDate, toDate, p13Option, displayPayee, taxCodeIds, PayRefundType, 45, (line, refund) => line.SaleEventId);
        }

        /// <summary>The share of each debit note that the refunds received from suppliers in the range paid back.</summary>
        private IEnumerable<RptGSTDetail> GetReceiveRefund(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options p13Option, bool displayPayee, List<int> taxCodeIds)
        {
            return GetPaidShares(context, fromDate, toDate, p13Option, displayPayee, taxCodeIds, ReceiveRefundType, 60, (line, refund) => line.PurchaseEventId);
        }

        /// <summary>The share of each sale that the customer payments of the range paid.</summary>
        private IEnumerable<RptGSTDetail> GetReceivePayment(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options p13Option, bool displayPayee, List<int> taxCodeIds)
        {
            return GetPaidShares(context, fromDate, toDate, p13Option, displayPayee, taxCodeIds, ReceivePaymentType, 43, (line, payment) => line.SaleEventId);
        }

        /// <summary>
        /// The general journals dated in the range, in full; with onlyBankAccounts, only those that
        /// move money in or out of a bank account.
        /// </summary>
        private IEnumerable<RptGSTDetail> GetGeneralAccountingEventForCash(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options p13Option, bool displayPayee,
            bool onlyBankAccounts, List<int> taxCodeIds)
        {
            var events = GetEventsInRange(context, fromDate, toDate, p13Option, GeneralAccountingType);
            if (onlyBankAccounts)
            {
                var eventIds = events.Keys.ToList();
                IQueryable<PFBusinessEventLine> lines = context.GetTable<PFBusinessEventLine>();
                IQueryable<PFAccount> accounts = context.GetTable<PFAccount>();
                var bankAccounts = accounts.Where(a => a.SubAcctType == (short)Huxley.API.Entities.SubAccountType.BankAccount).Select(a => a.RecordID).ToList();
                var banked = lines.Where(l => l.ParentBusinessEventId != null && eventIds.Contains(l.ParentBusinessEventId.Value) && l.AccountId != null && bankAccounts.Contains(l.AccountId.Value))
                    .Select(l => l.ParentBusinessEventId.Value).Distinct().ToList();
                events = events.Where(e => banked.Contains(e.Key)).ToDictionary(e => e.Key, e => e.Value);
            }

            return GetTaxLines(context, events.Keys, taxCodeIds).Select(line => ToDetail(line, events[line.EventId], 1m, null, displayPayee)).ToList();
        }

        /// <summary>
        /// The credit notes given to customers and the debit notes received from suppliers (sales
        /// and purchases with a negative total) dated in the range, one row a note and tax code.
        /// </summary>
        private IEnumerable<RptGstDetailDebitNotesAndCreditNotes> GetEventsForCreditNotesAndDebitNotes(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options p13Option, bool displayPayee)
        {
            var events = GetEventsInRange(context, fromDate, toDate, p13Option, SaleType, PurchaseType)
                .Where(e => e.Value.CachedAmount.GetValueOrDefault() < 0)
                .ToDictionary(e => e.Key, e => e.Value);
            var cards = GetCardInfos(context, events.Values.Where(e => e.CardId.HasValue).Select(e => e.CardId.Value));
            return GetTaxLines(context, events.Keys, new List<int>())
                .GroupBy(l => new { l.EventId, l.TaxCodeId, l.Code, l.Rate })
                .Select(g =>
                {
                    var note = events[g.Key.EventId];
                    return new RptGstDetailDebitNotesAndCreditNotes
                    {
                        EventId = note.RecordID,
                        Date = note.DateOccurred,
                        IDNumber = note.Description,
                        CardName = note.CardId.HasValue && cards.TryGetValue(note.CardId.Value, out var card) ? card.CardNameLastCommaFirst : string.Empty,
                        Memo = GetMemoOrPayee(displayPayee, note.Address, note.Memo),
                        IsSale = note.Type == SaleType,
                        TaxId = g.Key.TaxCodeId,
                        TaxCode = g.Key.Code,
                        Rate = (decimal)g.Key.Rate,
                        Amount = g.Sum(l => l.LineAmount),
                        TaxAmount = g.Sum(l => l.TaxAmount)
                    };
                })
                .OrderBy(n => n.Date).ThenBy(n => n.EventId).ThenBy(n => n.TaxCode)
                .ToList();
        }

        /// <summary>
        /// The shares of the sales or purchases that the paying events of the type dated in the
        /// range paid with their lines of the line type: each paid transaction's tax lines taken
        /// in the share of the paid amount in its total (tax included), dated when paid.
        /// </summary>
        private IEnumerable<RptGSTDetail> GetPaidShares(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options p13Option, bool displayPayee,
            List<int> taxCodeIds, int payingType, int lineType, Func<PFBusinessEventLine, PFBusinessEvent, int?> paidEventOf)
        {
            var payments = GetEventsInRange(context, fromDate, toDate, p13Option, payingType);
            var paymentIds = payments.Keys.ToList();
            IQueryable<PFBusinessEventLine> eventLines = context.GetTable<PFBusinessEventLine>();
            var shares = eventLines.Where(l => l.Type == lineType && l.ParentBusinessEventId != null && paymentIds.Contains(l.ParentBusinessEventId.Value))
                .Select(l => new { l.ParentBusinessEventId, l.SaleEventId, l.PurchaseEventId, l.Amount })
                .ToList()
                .Select(l => new { Line = new PFBusinessEventLine { ParentBusinessEventId = l.ParentBusinessEventId, SaleEventId = l.SaleEventId, PurchaseEventId = l.PurchaseEventId, Amount = l.Amount }, Payment = payments[l.ParentBusinessEventId.Value] })
                .Select(l => new { l.Payment, PaidId = paidEventOf(l.Line, l.Payment), Amount = l.Line.Amount.GetValueOrDefault() })
                .Where(s => s.PaidId.HasValue && s.Amount != 0)
                .ToList();

            var paidIds = shares.Select(s => s.PaidId.Value).Distinct().ToList();
            IQueryable<PFBusinessEvent> businessEvents = context.GetTable<PFBusinessEvent>();
            var paid = businessEvents.Where(e => paidIds.Contains(e.RecordID)).ToList().ToDictionary(e => e.RecordID);
            var taxLines = GetTaxLines(context, paidIds, taxCodeIds).ToLookup(l => l.EventId);

            return shares
                .Where(s => paid.ContainsKey(s.PaidId.Value))
                .SelectMany(s =>
                {
                    var paidEvent = paid[s.PaidId.Value];
                    var total = Math.Abs(paidEvent.CachedAmount.GetValueOrDefault() + paidEvent.CachedTaxAmount.GetValueOrDefault());
                    var ratio = total == 0 ? 0 : s.Amount / total;
                    return taxLines[paidEvent.RecordID].Select(line => ToDetail(line, paidEvent, ratio, s.Payment, displayPayee));
                })
                .ToList();
        }

        /// <summary>
        /// A tax line as a GST detail line, taken in the ratio; a sale, a receipt or collected tax
        /// is on the sale side, anything else on the purchase side. Paid by a payment, the line is
        /// dated when paid and linked to the payment.
        /// </summary>
        private static RptGSTDetail ToDetail(TaxLine line, PFBusinessEvent businessEvent, decimal ratio, PFBusinessEvent payment, bool displayPayee)
        {
            var isSale = businessEvent.Type == SaleType || businessEvent.Type == CashReceiptType
                         || (businessEvent.Type == GeneralAccountingType && line.IsCollected);
            // A general journal line on the wrong side of its tax turns the amounts round.
            var sign = businessEvent.Type == GeneralAccountingType && line.IsCredit.HasValue && line.IsCredit.Value != isSale ? -1 : 1;
            var value = sign * line.LineAmount * ratio;
            var tax = sign * line.TaxAmount * ratio;
            var calculated = sign * line.CalculatedTaxAmount * ratio;
            return new RptGSTDetail
            {
                EventId = businessEvent.RecordID,
                LinkedEventId = payment?.RecordID,
                TaxId = line.TaxCodeId,
                TaxCode = line.Code,
                TaxCodeUID = line.TaxCodeUID,
                TaxDescription = line.TaxDescription,
                Rate = (decimal)line.Rate,
                Date = payment?.DateOccurred ?? businessEvent.DateOccurred,
                IDNumber = businessEvent.Description,
                Memo = GetMemoOrPayee(displayPayee, businessEvent.Address, businessEvent.Memo),
                Address = businessEvent.Address,
                InvPONo = businessEvent.ReferenceForCard,
                SourceJournalType = businessEvent.Type == GeneralAccountingType ? SourceJournalTypes.GeneralJournal.ToString() : GetSourceJournalFromBusinessEvent(businessEvent.Type),
                IsCredit = line.IsCredit.GetValueOrDefault(),
                IsSale = isSale,
                IsCollected = line.IsCollected,
                Is13Period = (payment ?? businessEvent).DateOccurredIs13Period,
                SaleValueWithoutTax = isSale ? value : (decimal?)null,
                SaleValue = isSale ? value + tax : (decimal?)null,
                TaxCollected = isSale ? tax : (decimal?)null,
                TaxCollectedCalculated = isSale ? calculated : (decimal?)null,
                PurchaseValueWithoutTax = isSale ? (decimal?)null : value,
                PurchaseValue = isSale ? (decimal?)null : value + tax,
                TaxPaid = isSale ? (decimal?)null : tax,
                TaxPaidCalculated = isSale ? (decimal?)null : calculated,
                CardId = businessEvent.CardId,
                CategoryId = businessEvent.CategoryId,
                ForeignCurrencyId = businessEvent.ForeignCurrencyId
            };
        }

        /// <summary>The business events of the types dated in the range (both days included) that the option lets through, by id.</summary>
        private static Dictionary<int, PFBusinessEvent> GetEventsInRange(IEFFlatPresentationContext context, DateTime fromDate, DateTime toDate, Period13Options p13Option, params int[] types)
        {
            var from = fromDate.Date;
            var to = toDate.Date.AddDays(1);
            var typeList = types.ToList();
            IQueryable<PFBusinessEvent> businessEvents = context.GetTable<PFBusinessEvent>();
            return businessEvents.Where(e => typeList.Contains(e.Type) && e.DateOccurred >= from && e.DateOccurred < to)
                .ToList()
                .Where(e => ReportAccountBalanceHelper.IsIncluded(e.DateOccurredIs13Period, p13Option))
                .ToDictionary(e => e.RecordID);
        }

        /// <summary>
        /// The tax of each line of the events under each tax code of the list (every code when the
        /// list is empty): one row a line and tax component, the withheld tax counted negative.
        /// </summary>
        private static IEnumerable<TaxLine> GetTaxLines(IEFFlatPresentationContext context, IEnumerable<int> eventIds, List<int> taxCodeIds)
        {
            var ids = eventIds.Distinct().ToList();
            IQueryable<PFBusinessEventLine> eventLines = context.GetTable<PFBusinessEventLine>();
            IQueryable<PFTaxTransaction> taxTransactions = context.GetTable<PFTaxTransaction>();
            IQueryable<PFTaxTransactionComponent> components = context.GetTable<PFTaxTransactionComponent>();
            IQueryable<PFTaxCode> taxCodes = context.GetTable<PFTaxCode>();
            var lines = (from line in eventLines
                         join transaction in taxTransactions on line.TaxTransactionId equals transaction.RecordID
                         join component in components on transaction.RecordID equals component.TaxTransactionId
                         join taxCode in taxCodes on component.TaxCodeId equals taxCode.RecordID
                         where line.ParentBusinessEventId != null && ids.Contains(line.ParentBusinessEventId.Value)
                         select new
                         {
                             EventId = line.ParentBusinessEventId.Value,
                             LineAmount = line.Amount,
                             line.IsCredit,
                             transaction.IsCollected,
                             component.TaxCodeId,
                             component.Type,
                             component.Amount,
                             component.CalculatedTaxAmount,
                             component.Rate,
                             taxCode.Code,
                             taxCode.Description,
                             taxCode.UID
                         })
                .ToList();
            return lines
                .Where(l => taxCodeIds.Count == 0 || taxCodeIds.Contains(l.TaxCodeId))
                .Select(l => new TaxLine
                {
                    EventId = l.EventId,
                    LineAmount = l.LineAmount.GetValueOrDefault(),
                    IsCredit = l.IsCredit,
                    IsCollected = l.IsCollected,
                    TaxCodeId = l.TaxCodeId,
                    Code = l.Code,
                    TaxDescription = l.Description,
                    TaxCodeUID = l.UID,
                    Rate = l.Rate,
                    TaxAmount = l.Type == (int)TaxType.W ? -l.Amount : l.Amount,
                    CalculatedTaxAmount = l.Type == (int)TaxType.W ? -l.CalculatedTaxAmount : l.CalculatedTaxAmount
                })
                .ToList();
        }

        /// <summary>The cards by id, named last name first, with the tax numbers of their buying or selling details.</summary>
        private Dictionary<int, CardInfos> GetCardInfos(IEFFlatPresentationContext context, IEnumerable<int> cardIds)
        {
            var ids = cardIds.Distinct().ToList();
            IQueryable<PFCard> cards = context.GetTable<PFCard>();
            IQueryable<PFCustomerSellingDetails> selling = context.GetTable<PFCustomerSellingDetails>();
            IQueryable<PFSupplierBuyingDetails> buying = context.GetTable<PFSupplierBuyingDetails>();
            var taxNumbers = selling.Where(s => ids.Contains(s.CustomerId)).Select(s => new { CardId = s.CustomerId, s.ABNNumber, s.ABNBranch, s.TaxIdNumber }).ToList()
                .Concat(buying.Where(b => ids.Contains(b.SupplierId)).Select(b => new { CardId = b.SupplierId, b.ABNNumber, b.ABNBranch, b.TaxIdNumber }).ToList())
                .GroupBy(n => n.CardId)
                .ToDictionary(g => g.Key, g => g.Last());
            var isNewZealand = CompanyFile.ProductProfile?.ComplianceRegion == ComplianceRegion.NZ;
            return cards.Where(c => ids.Contains(c.RecordID)).ToList().ToDictionary(c => c.RecordID, c =>
            {
                taxNumbers.TryGetValue(c.RecordID, out var numbers);
                return new CardInfos
                {
                    CardId = c.RecordID,
                    CardNameLastCommaFirst = RepositoryHelper.GetCardNameLastCommaFirst2(c.IsIndividual, c.CompanyName, c.Name, c.Name2),
                    CardType = (Huxley.API.Entities.CardType)c.CardType,
                    GstId = isNewZealand ? numbers?.TaxIdNumber : null,
                    ABN = numbers?.ABNNumber,
                    ABNBranch = numbers?.ABNBranch
                };
            });
        }

        /// <summary>The tax of one line of a business event under one tax code.</summary>
        private class TaxLine
        {
            public int EventId { get; set; }

            /// <summary>The line's amount, tax excluded.</summary>
            public decimal LineAmount { get; set; }

            public bool? IsCredit { get; set; }

            public bool IsCollected { get; set; }

            public int TaxCodeId { get; set; }

            public string Code { get; set; }

            public string TaxDescription { get; set; }

            public Guid? TaxCodeUID { get; set; }

            public double Rate { get; set; }

            public decimal TaxAmount { get; set; }

            public decimal CalculatedTaxAmount { get; set; }
        }
    }
}
