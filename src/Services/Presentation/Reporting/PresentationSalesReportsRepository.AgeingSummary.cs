/*
 * Builds the receivables ageing summary, with one row per card holding a total due and four period
 * amounts, each in local and foreign values. GetAgeingSummary loads the card rows and then fills
 * their amounts in one of two ways. For a reconciliation report it sums the per-card ageing detail
 * rows; otherwise it calls GetSummaryData, which computes three period boundary dates and matches
 * per-card balance lists to each card. GetFreightAmount gathers freight line amounts keyed by
 * parent sale event, querying the sale ids in batches of 1000.
 */
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.DataAccessLayer;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Sales;
using VALNEVIK.Huxley.Services.API;
using VALNEVIK.Huxley.Services.Presentation.Core;
using VALNEVIK.Huxley.Utilities;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationSalesReportsRepository
    {
        [PLTransformation(PLTransformationComplexity.M, PLTransformationStatus.Done)]
        public IEnumerable<IRptReceivablesAgeingSummary> GetAgeingSummary(DateTime asOfDate, bool useInvoiceTerms,
            bool reconciliationReport, bool show0balances, IEnumerable<int> cardIdsToFilter = null)
        {
            // The flat data context lives only for this call, so the card query and GetSummaryData
            // both run inside this block.
            using (var dataContext = CreateEFFlatDataContext())
            {
                // Preferences are only read by GetSummaryData, for the age period lengths and the
                // daily-ageing flag.
                var preferences = (IIntCompanyPreferences)this.CompanyFile.Application
                    .CreateService<ICompanyPreferencesService>(this.CompanyFile).GetPreferences();
                List<RptReceivablesAgeingSummary> cards = GetCardSummaries(dataContext, reconciliationReport,
                       useInvoiceTerms, asOfDate, show0balances, cardIdsToFilter);

                if (reconciliationReport)
                {
                    // Detail is fetched without cardIdsToFilter and then matched to cards by
                    // CardId. ToList runs it once, so the repeated Where calls below scan memory
                    // instead of re-running the query.
                    var dets = this.GetAgeingDetail(asOfDate, useInvoiceTerms, reconciliationReport, show0balances).ToList();
                    foreach (var card in cards)
                    {
                        // Each sum keeps only the detail rows of this card. A card with no detail
                        // rows gets zero for both local and foreign totals, tagged with the card's
                        // own currency.
                        card.TotalAmountDue = new AmountValue(dets.Where(l => l.CardId == card.CardId)
                            .Sum(l => l.TotalAmountDue.ValueInLocalCurrency), dets.Where(l => l.CardId == card.CardId)
                            .Sum(l => l.TotalAmountDue.Value), card.ForeignCurrencyId);
                        // Period amounts come from each detail row's AgeingDetailInvoiceLines and
                        // are summed per card in the same local/foreign pairs.
                        card.Period1 = new AmountValue(dets.Where(l => l.CardId == card.CardId).Sum(l => l.AgeingDetailInvoiceLines.Period1.ValueInLocalCurrency),
                       dets.Where(l => l.CardId == card.CardId).Sum(l => l.AgeingDetailInvoiceLines.Period1.Value), card.ForeignCurrencyId);
                        card.Period2 = new AmountValue(dets.Where(l => l.CardId == card.CardId).Sum(l => l.AgeingDetailInvoiceLines.Period2.ValueInLocalCurrency),
                       dets.Where(l => l.CardId == card.CardId).Sum(l => l.AgeingDetailInvoiceLines.Period2.Value), card.ForeignCurrencyId);
                        card.Period3 = new AmountValue(dets.Where(l => l.CardId == card.CardId).Sum(l => l.AgeingDetailInvoiceLines.Period3.ValueInLocalCurrency),
                      dets.Where(l => l.CardId == card.CardId).Sum(l => l.AgeingDetailInvoiceLines.Period3.Value), card.ForeignCurrencyId);
                        card.Period4 = new AmountValue(dets.Where(l => l.CardId == card.CardId).Sum(l => l.AgeingDetailInvoiceLines.Period4.ValueInLocalCurrency),
                      dets.Where(l => l.CardId == card.CardId).Sum(l => l.AgeingDetailInvoiceLines.Period4.Value), card.ForeignCurrencyId);
                    }
                }
                else
                {
                    // Fills the amounts of the same card objects in place; nothing is returned.
                    this.GetSummaryData(dataContext, asOfDate, preferences, useInvoiceTerms, cards, show0balances, reconciliationReport, cardIdsToFilter);
                }

                // Returns a new list holding the same card objects.
                return cards.ToList();
            }
        }

        private static Dictionary<int, (decimal Amount, decimal AmountForeign)> GetFreightAmount(
            IEFFlatPresentationContext dataContext, List<int> saleIds)
        {
            // This query is only composed here and runs once per batch below.
            var freights = (from freightLine in dataContext.GetTable<PFBusinessEventLine>()
                            where freightLine.Type == PSaleEventFreightLine.PSaleEventFreightLine_TypeId
                            select new
                            {
                                ParentBusinessEventId = freightLine.ParentBusinessEventId.Value,
                                freightLine.Amount,
                                freightLine.AmountForeign
                            });
            // Integer division plus one, so 2500 ids give 3 batches (1000, 1000, 500). 2000 ids
            // also give 3 batches, the last one empty, and 0 ids give a single empty batch.
            var batches = saleIds.Count / 1000 + 1;
            Dictionary<int, (decimal Amount, decimal AmountForeign)> FreightTotalById =
                new Dictionary<int, (decimal Amount, decimal AmountForeign)>();
            for (int i = 0; i < batches; i++)
            {
                var batchids = saleIds.Skip(i * 1000).Take(1000);
                // A null Amount or AmountForeign is stored as 0.
                freights.
                Where(f => batchids.Contains(f.ParentBusinessEventId)).
                AddToDictionary(FreightTotalById, x => x.ParentBusinessEventId,
                    x => (x.Amount ?? 0, x.AmountForeign ?? 0));
            }
            return FreightTotalById;
        }

        private void GetSummaryData(IEFFlatPresentationContext dataContext,
           DateTime asOfDate, IIntCompanyPreferences preferences,
           bool useInvoiceTerms, List<RptReceivablesAgeingSummary> cards,
           bool include0balancecards, bool reconciliationReport, IEnumerable<int> cardIdsToFilter = null)
        {
            IEnumerable<BalancesForPeriod> p1CardsList;
            IEnumerable<BalancesForPeriod> p2CardsList;
            IEnumerable<BalancesForPeriod> p3CardsList;
            IEnumerable<BalancesForPeriod> p4CardsList;

            // With invoice terms the boundaries start at asOfDate itself; otherwise each shifts
            // one period back. For example, with first and second periods of 30 and 60 days,
            // invoice terms give asOfDate, −30 and −60 days. Without invoice terms they give −30,
            // −60 and minus DaysInThirdAgePeriod.
            var p1toDate = useInvoiceTerms ? asOfDate.Date : asOfDate.AddDays(-preferences.DaysInFirstAgePeriod).Date;
            var p2toDate = useInvoiceTerms ? asOfDate.AddDays(-preferences.DaysInFirstAgePeriod).Date : asOfDate.AddDays(-preferences.DaysInSecondAgePeriod).Date;
            var p3toDate = useInvoiceTerms ? asOfDate.AddDays(-preferences.DaysInSecondAgePeriod).Date : asOfDate.AddDays(-preferences.DaysInThirdAgePeriod).Date;
            // Monthly ageing replaces all three boundaries, whatever useInvoiceTerms is. They
            // become DateUtility.GetFirstDayOfThisMonth for asOfDate, then one and two months
            // before that.
            if (!preferences.UseDailyAging)
            {
                p1toDate = DateUtility.GetFirstDayOfThisMonth(asOfDate);
                p2toDate = p1toDate.AddMonths(-1);
                p3toDate = p1toDate.AddMonths(-2);
            }

            // Only a reconciliation report passes an upper date bound. GetAgeingSummary calls this
            // method only when reconciliationReport is false, so from there toDate is null.
            var toDate = reconciliationReport ? (DateTime?)asOfDate : null;
            // Returns the per-card totals and, through the out parameters, one balance list per
            // period.
            var totalAmtCardsList = GetTotalSummaryAmounts(useInvoiceTerms, toDate, p1toDate,
                include0balancecards, dataContext, p2toDate, p3toDate, out p1CardsList, out p2CardsList, out p3CardsList, out p4CardsList, cardIdsToFilter);
            cards
                .ForEach(
                    card =>
                    {
                        var cardId = card.CardId;
                        var foreignCurrencyId = card.ForeignCurrencyId;
                        // Each lookup scans the list for the first row with this card's id. A card
                        // with no row gets zero amounts with the default currency id rather than
                        // the card's currency.
                        Func<IEnumerable<BalancesForPeriod>, IAmount> getAmountFromBalancesTupples = (IEnumerable<BalancesForPeriod> balancesForPeriods) =>
                          {
                              var balance = balancesForPeriods.FirstOrDefault(s => s.CardId == cardId);
                              if (balance is null)
                                  return new AmountValue(0, 0, default);
                              return new AmountValue(balance.PeriodBalance, balance.PeriodBalanceForeign, foreignCurrencyId);
                          };
                        card.TotalAmountDue = getAmountFromBalancesTupples(totalAmtCardsList);
                        card.Period1 = getAmountFromBalancesTupples(p1CardsList);
                        card.Period2 = getAmountFromBalancesTupples(p2CardsList);
                        card.Period3 = getAmountFromBalancesTupples(p3CardsList);
                        card.Period4 = getAmountFromBalancesTupples(p4CardsList);
                    });
        }
    }
}
