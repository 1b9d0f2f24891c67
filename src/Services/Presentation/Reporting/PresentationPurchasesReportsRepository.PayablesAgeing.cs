using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Purchases;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Purchases;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationPurchasesReportsRepository
    {
        #region Payables ageing

        /// <summary>
        /// One row for each supplier with open bills in the ageing detail, by supplier name: the
        /// total owed and its spread over the four ageing periods.
        /// </summary>
        internal IEnumerable<IRptPayablesAgeingSummary> GetAgeingSummary(DateTime asOfDate, bool useBillTerms, bool reconciliationReport, bool include0Balances)
        {
            return GetAgeingSummaries(asOfDate, useBillTerms, reconciliationReport, include0Balances).Cast<IRptPayablesAgeingSummary>().ToList();
        }

        /// <summary>
        /// The bills of the suppliers that are open as at the date, oldest first for each
        /// supplier, each with its balance due in the ageing period it falls in. The periods run
        /// back from the as-of date by the days (or months) of the company's ageing preferences,
        /// counted from the bill date, or from its due date with useBillTerms.
        /// A reconciliation report reads the balance as it was on the as-of date: the bills dated
        /// on or before it less what was paid or settled on or before it, so bills closed later
        /// still show. Otherwise the current balances of the open bills are aged. Bills with
        /// nothing owing are left out unless include0Balances.
        /// </summary>
        internal IEnumerable<IRptPayablesAgeingDetail> GetAgeingDetail(DateTime asOfDate, bool useBillTerms, bool reconciliationReport, bool include0Balances)
        {
            return GetAgeingDetails(asOfDate, useBillTerms, reconciliationReport, include0Balances).Cast<IRptPayablesAgeingDetail>().ToList();
        }

        /// <summary>
        /// What is owed to each supplier as at the date (as the reconciliation ageing reads it), with
        /// the tax in it: each open bill's tax times the share of the bill still unpaid, rounded to
        /// 2 places away from zero, summed per supplier.
        /// </summary>
        internal IEnumerable<IRptPayablesSummaryWithTax> GetPayablesSummaryWithTax(DateTime asOfDate)
        {
            return GetAgeingSummaries(asOfDate, false, true, false)
                .Select(s => (IRptPayablesSummaryWithTax)new RptPayablesSummaryWithTax
                {
                    Id = s.Id,
                    CardId = s.CardId,
                    CardName = s.CardName,
                    CardIdentifier = s.CardIdentifier,
                    TotalAmountDue = s.TotalAmountDue,
                    TotalTaxAmount = s.AgeingDetailLines.Sum(l => l.OriginalAmount != 0
                        ? Math.Round(l.BalanceDue / l.OriginalAmount * l.TaxAmount, 2, MidpointRounding.AwayFromZero)
                        : 0)
                })
                .ToList();
        }

        private List<RptPayablesAgeingSummary> GetAgeingSummaries(DateTime asOfDate, bool useBillTerms, bool reconciliationReport, bool include0Balances)
        {
            return GetAgeingDetails(asOfDate, useBillTerms, reconciliationReport, include0Balances)
                .GroupBy(d => d.CardId)
                .Select(g =>
                {
                    var card = (PresentationDomain.Reporting.Entities.Cards.RptCardSummary)g.First().Card;
                    return new RptPayablesAgeingSummary
                    {
                        Id = g.Key,
                        CardId = g.Key,
                        CardName = card.CardName,
                        CardIdentifier = card.CardIdentifier,
                        ForeignCurrencyId = card.ForeignCurrencyId,
                        TotalAmountDue = g.Sum(d => d.BalanceDue),
                        Period1 = g.Sum(d => d.Period1),
                        Period2 = g.Sum(d => d.Period2),
                        Period3 = g.Sum(d => d.Period3),
                        Period4 = g.Sum(d => d.Period4),
                        AgeingDetailLines = g.ToList()
                    };
                })
                .OrderBy(s => s.CardName).ThenBy(s => s.CardId)
                .ToList();
        }

        private List<RptPayablesAgeingDetail> GetAgeingDetails(DateTime asOfDate, bool useBillTerms, bool reconciliationReport, bool include0Balances)
        {
            using (var context = CreateEFFlatDataContext())
            {
                var preferences = GetAgeingPreferences(context);
                var bills = GetBillBalances(context, asOfDate, reconciliationReport);
                var cards = GetCards(context, bills.Select(b => b.CardId));
                var details = bills
                    .Where(b => include0Balances || b.BalanceDue != 0)
                    .Select(b => new RptPayablesAgeingDetail
                    {
                        Id = b.Id,
                        CardId = b.CardId,
                        Card = cards[b.CardId].ToRptCardSummary(),
                        PurchaseNo = b.Description,
                        SupplierInvNo = b.ReferenceForCard,
                        Category = b.Category,
                        DateOccurred = b.DateOccurred,
                        DueDate = b.DueDate,
                        ForeignCurrencyId = b.ForeignCurrencyId,
                        OriginalAmount = b.Total,
                        OriginalAmountForeign = b.TotalForeign,
                        TaxAmount = b.TaxAmount,
                        Applied = b.Applied,
                        BalanceDue = b.BalanceDue,
                        BalanceDueForeign = b.BalanceDueForeign
                    })
                    .ToList();
                foreach (var detail in details)
                {
                    AgeingHelper.SetItemPeriod(useBillTerms, detail, asOfDate, preferences);
                }

                return details.OrderBy(d => d.CardId).ThenBy(d => d.DateOccurred).ThenBy(d => d.Id).ToList();
            }
        }

        #endregion

        #region To do list

        /// <summary>
        /// The bills that are open and were due before the as-of date, oldest due date first.
        /// </summary>
        internal IEnumerable<IRptToDoListPayables> GetToDoListPayables(DateTime asOfDate)
        {
            using (var context = CreateEFFlatDataContext())
            {
                var bills = GetBillBalances(context, asOfDate, false)
                    .Where(b => b.BalanceDue != 0 && b.DueDate.Date < asOfDate.Date)
                    .ToList();
                var cardIds = bills.Select(b => b.CardId).Distinct().ToList();
                var cards = context.GetCardWithAddressesQuery().Where(c => cardIds.Contains(c.RecordID)).ToList().ToDictionary(c => c.RecordID);
                return bills
                    .OrderBy(b => b.DueDate).ThenBy(b => b.Id)
                    .Select(b => (IRptToDoListPayables)new RptToDoListPayables
                    {
                        Id = b.Id,
                        EventId = b.Description,
                        DueDate = b.DueDate,
                        OverdueDate = asOfDate,
                        BalanceDue = b.BalanceDue,
                        OriginalAmount = b.Total,
                        AmountPaid = b.Applied,
                        BalanceDueValue = new AmountValue(b.BalanceDue, b.BalanceDueForeign, b.ForeignCurrencyId),
                        OriginalAmountValue = new AmountValue(b.Total, b.TotalForeign, b.ForeignCurrencyId),
                        AmountPaidValue = new AmountValue(b.Applied, b.TotalForeign - b.BalanceDueForeign, b.ForeignCurrencyId),
                        Card = cards[b.CardId].ToRptCardSummary(),
                        Address = cards[b.CardId].CardAddress.FirstOrDefault(a => a.AddressIndex == 1)?.Address.ToRptAddresses(),
                        ReferenceForCard = b.ReferenceForCard
                    })
                    .ToList();
            }
        }

        /// <summary>
        /// The open bills whose terms give a discount for early payment that can still be taken on
        /// the as-of date: the discount runs until the bill date plus the discount days, and that
        /// last day is the row's due date. Soonest to expire first.
        /// </summary>
        internal IEnumerable<IRptToDoListExpiringDiscounts> GetToDoListExpiringDiscounts(DateTime asOfDate)
        {
            using (var context = CreateEFFlatDataContext())
            {
                var bills = GetBillBalances(context, asOfDate, false)
                    .Where(b => b.BalanceDue != 0 && b.DiscountForEarlyPayment > 0 && b.DiscountDate != null && b.DiscountDate.Value.Date >= asOfDate.Date)
                    .ToList();
                var cardIds = bills.Select(b => b.CardId).Distinct().ToList();
                var cards = context.GetCardWithAddressesQuery().Where(c => cardIds.Contains(c.RecordID)).ToList().ToDictionary(c => c.RecordID);
                return bills
                    .OrderBy(b => b.DiscountDate).ThenBy(b => b.Id)
                    .Select(b => (IRptToDoListExpiringDiscounts)new RptToDoListExpiringDiscounts
                    {
                        Id = b.Id,
                        EventId = b.Description,
                        DueDate = b.DiscountDate.Value,
                        BalanceDueValue = new AmountValue(b.BalanceDue, b.BalanceDueForeign, b.ForeignCurrencyId),
                        OriginalAmountValue = new AmountValue(b.Total, b.TotalForeign, b.ForeignCurrencyId),
                        AmountPaidValue = new AmountValue(b.Applied, b.TotalForeign - b.BalanceDueForeign, b.ForeignCurrencyId),
                        Card = cards[b.CardId].ToRptCardSummary(),
                        Address = cards[b.CardId].CardAddress.FirstOrDefault(a => a.AddressIndex == 1)?.Address.ToRptAddresses(),
                        ReferenceForCard = b.ReferenceForCard
                    })
                    .ToList();
            }
        }

        #endregion

        #region Bill balances

        /// <summary>
        /// The bills of the suppliers with what is owed on them. asAtDate false: the open bills
        /// (no closing date) with their current balance, the total with tax less what was paid,
        /// settled or carried from the order. asAtDate true: every bill dated on or before the
        /// as-of date, less the payments and settled returns dated on or before it and what was
        /// carried from the order.
        /// </summary>
        private static List<BillBalance> GetBillBalances(IEFFlatPresentationContext context, DateTime asOfDate, bool asAtDate)
        {
            var lastDay = asOfDate.Date.AddDays(1);
            var bills = context.GetTable<PFBusinessEvent>()
                .Where(b => b.Type == PPurchaseEvent.PPurchaseEvent_TypeId && b.CardId != null &&
                            (asAtDate ? b.DateOccurred < lastDay : b.CachedDateClosed == null))
                .Select(b => new BillBalance
                {
                    Id = b.RecordID,
                    CardId = b.CardId.Value,
                    Description = b.Description,
                    ReferenceForCard = b.ReferenceForCard,
                    Category = b.Category.CategoryNumber,
                    DateOccurred = b.DateOccurred,
                    TermsId = b.TermsId,
                    ForeignCurrencyId = b.ForeignCurrencyId,
                    Total = (b.CachedAmount ?? 0) + (b.CachedTaxAmount ?? 0),
                    TotalForeign = (b.CachedAmountForeign ?? 0) + (b.CachedTaxAmountForeign ?? 0),
                    TaxAmount = b.CachedTaxAmount ?? 0,
                    Applied = (b.AppliedAmount ?? 0) + (b.AllocatedAmount ?? 0),
                    AppliedForeign = (b.AppliedAmountForeign ?? 0) + (b.AllocatedAmountForeign ?? 0),
                    Allocated = b.AllocatedAmount ?? 0,
                    AllocatedForeign = b.AllocatedAmountForeign ?? 0
                })
                .ToList();

            if (asAtDate)
            {
                var billIds = bills.Select(b => b.Id).ToList();
                var lineTypes = new List<int> { PPayBillToPurchaseEventLine.PPayBillToPurchaseEventLine_TypeId, PSettlePurchaseReturnToPurchaseEventLine.PSettlePurchaseReturnToPurchaseEventLine_TypeId };
                var paid = context.GetTable<PFBusinessEventLine>()
                    .Where(l => lineTypes.Contains(l.Type) && l.PurchaseEventId != null && billIds.Contains(l.PurchaseEventId.Value) &&
                                l.BusinessEvent.DateOccurred < lastDay)
                    .GroupBy(l => l.PurchaseEventId.Value)
                    .Select(g => new { BillId = g.Key, Amount = g.Sum(l => l.Amount), AmountForeign = g.Sum(l => l.AmountForeign) })
                    .ToList()
                    .ToDictionary(p => p.BillId);
                foreach (var bill in bills)
                {
                    var payment = paid.GetValueOrDefault(bill.Id);
                    bill.Applied = bill.Allocated + (payment?.Amount ?? 0);
                    bill.AppliedForeign = bill.AllocatedForeign + (payment?.AmountForeign ?? 0);
                }
            }

            var terms = context.GetTable<PFTerm>().ToList().ToDictionary(t => t.RecordID);
            foreach (var bill in bills)
            {
                bill.BalanceDue = bill.Total - bill.Applied;
                bill.BalanceDueForeign = bill.TotalForeign - bill.AppliedForeign;
                var term = bill.TermsId != null ? terms.GetValueOrDefault(bill.TermsId.Value) : null;
                bill.DueDate = term != null
                    ? Services.PresentationPurchasesRepository.GetDueDate((VALNEVIK.Huxley.API.ValueObjects.TermsPaymentType)term.PaymentType, term.NumberOfDaysForBalanceDue, bill.DateOccurred)
                    : bill.DateOccurred;
                bill.DiscountForEarlyPayment = term?.DiscountForEarlyPayment ?? 0;
                bill.DiscountDate = term != null && term.DiscountForEarlyPayment > 0 ? bill.DateOccurred.Date.AddDays(term.NumberOfDaysForDiscount) : (DateTime?)null;
            }

            return bills;
        }

        /// <summary>
        /// The ageing preferences of the company file; 30, 60 and 90 days counted daily when the
        /// file has none.
        /// </summary>
        private static IIntCompanyPreferences GetAgeingPreferences(IEFFlatPresentationContext context)
        {
            var preferences = context.GetTable<PFCompanyPreferences>()
                .Select(p => new AgeingPreferences
                {
                    DaysInFirstAgePeriod = p.DaysInFirstAgePeriod,
                    DaysInSecondAgePeriod = p.DaysInSecondAgePeriod,
                    DaysInThirdAgePeriod = p.DaysInThirdAgePeriod,
                    UseDailyAging = p.UseDailyAging,
                    IdentifyAgeByMonthNumber = p.IdentifyAgeByMonthNumber
                })
                .FirstOrDefault();
            return preferences ?? new AgeingPreferences { DaysInFirstAgePeriod = 30, DaysInSecondAgePeriod = 60, DaysInThirdAgePeriod = 90, UseDailyAging = true };
        }

        /// <summary>The ageing settings of the company preferences.</summary>
        private class AgeingPreferences : IIntCompanyPreferences
        {
            public int DaysInFirstAgePeriod { get; set; }
            public int DaysInSecondAgePeriod { get; set; }
            public int DaysInThirdAgePeriod { get; set; }
            public bool UseDailyAging { get; set; }
            public int IdentifyAgeByMonthNumber { get; set; }
            public bool UseAlphaAccountIdentifier { get; set; }
            public bool DisplayPayee { get; set; }
        }

        /// <summary>A bill with what is owed on it.</summary>
        private class BillBalance
        {
            public int Id { get; set; }
            public int CardId { get; set; }
            public string Description { get; set; }
            public string ReferenceForCard { get; set; }
            public string Category { get; set; }
            public DateTime DateOccurred { get; set; }
            public DateTime DueDate { get; set; }
            public DateTime? DiscountDate { get; set; }
            public double DiscountForEarlyPayment { get; set; }
            public int? TermsId { get; set; }
            public int? ForeignCurrencyId { get; set; }
            public decimal Total { get; set; }
            public decimal TotalForeign { get; set; }
            public decimal TaxAmount { get; set; }
            public decimal Applied { get; set; }
            public decimal AppliedForeign { get; set; }
            public decimal Allocated { get; set; }
            public decimal AllocatedForeign { get; set; }
            public decimal BalanceDue { get; set; }
            public decimal BalanceDueForeign { get; set; }
        }

        #endregion
    }
}
