/*
 * Loads payment rows joined to their lines, account transactions and tax transactions for the tax
 * collected report, and turns them into one RptCreditValue per payment, pay line, item and tax
 * transaction. Both public GetTaxCollectedAmounts overloads start from the caller's translated
 * report filters and add a lower date bound. That bound is the calendar-year start, or the start
 * of a tax-year period when isMonthly is set. The second overload can also add an upper bound.
 * Both pass the buckets to GetTaxTransactions. That method combines them into one predicate, runs
 * a single joined query through the adapter, and collapses the rows in two grouping passes,
 * summing calculated tax at each pass.
 */
#region IMPORTS

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;
using VALNEVIK.Huxley.PresentationDomain.Reporting;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.SBE;
using VALNEVIK.Huxley.Utilities;
using IAPI = VALNEVIK.Huxley.API;
using System.Data;
using SD.LLBLGen.Pro.QuerySpec;
using SD.LLBLGen.Pro.QuerySpec.Adapter;
using SD.LLBLGen.Pro.ORMSupportClasses;
using VALNEVIK.CommonLedger.Utility;

#endregion

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// Gets all the data for reports in SBE related to taxes.
    /// </summary>
    public partial class PresentationSBEReportsRepository
    {
        /// <summary>
        /// Gets the tax collected amounts.
        /// </summary>
        /// <param name="startMonth">The start month.</param>
        /// <param name="date">The end date.</param>
        /// <param name="isMonthly">if set to <c>true</c> [is monthly].</param>
        /// <param name="prefs">Preferences.</param>
        /// <param name="adapter">Data access adapter.</param>
        /// <param name="filter">Filters to be used.</param>
        /// <returns>A list of account transaction cash objects.</returns>
        public IEnumerable<RptCreditValue> GetTaxCollectedAmounts(int startMonth, DateTime date, bool isMonthly, RQPreferences prefs, IDataAccessAdapter adapter, RQReportFilter[] filter)
        {
            // The translated filters come back as a growable list, so the date bound below can be
            // appended. All buckets are later folded into one Where clause, so each added bound
            // narrows the result further.
            var filters = ReportHelper.TranslateFilter(Huxley.PresentationDomain.Reporting.EntityConstants.Payment.FilterConstants.RptPaymentFilters.DateFilter, date, filter);
            if (!isMonthly)
            {
                // Start of the calendar year of date. The year's text minus its first two
                // characters is parsed as a two-digit year with the en-AU culture. For example,
                // 2023 gives "01 Jan 23", which the culture's two-digit year rule reads as 1
                // January 2023 (by default, years up to 2049 map to 20xx).
                DateTime from = DateTime.Parse("01 Jan " + string.Concat(date.Year.AsString().Substring(2)), new CultureInfo("en-au"));
                // The bound is inclusive, so payments dated at midnight on 1 January are kept.
                filters.Add(new RelationPredicateBucket(Huxley.PresentationDomain.Reporting.EntityConstants.Payment.RptPaymentFields.Date >= from));
            }
            else
            {
                // startMonth is a 1-based index into this January to December array, so values
                // outside 1 to 12 throw IndexOutOfRangeException. The chosen entry's text must be
                // integer text for Int32.Parse below, or a FormatException is thrown.
                string[] months = { IAPI.CalendarMonth.January.GetLocalizedString(), IAPI.CalendarMonth.February.GetLocalizedString(), IAPI.CalendarMonth.March.GetLocalizedString(), IAPI.CalendarMonth.April.GetLocalizedString(), IAPI.CalendarMonth.May.GetLocalizedString(), IAPI.CalendarMonth.June.GetLocalizedString(), IAPI.CalendarMonth.July.GetLocalizedString(), IAPI.CalendarMonth.August.GetLocalizedString(), IAPI.CalendarMonth.September.GetLocalizedString(), IAPI.CalendarMonth.October.GetLocalizedString(), IAPI.CalendarMonth.November.GetLocalizedString(), IAPI.CalendarMonth.December.GetLocalizedString() };
                // The parsed number and date pick a tax-year period through
                // GetCurrentTaxYearPeriod. Only that period's StartDate is used, as an inclusive
                // lower bound.
                DateTime from = VALNEVIK.Huxley.PresentationDomain.Reporting.ReportHelper.GetCurrentTaxYearPeriod(Int32.Parse(months[startMonth - 1]), date).StartDate;
                filters.Add(new RelationPredicateBucket(Huxley.PresentationDomain.Reporting.EntityConstants.Payment.RptPaymentFields.Date >= from));
            }
            // No month-end bound is added in this overload, unlike the overload that takes
            // endMonth.
            return this.GetTaxTransactions(filters, adapter, prefs);
        }

        /// <summary>
        /// Gets the tax collected amounts.
        /// </summary>
        /// <param name="startMonth">The start month.</param>
        /// <param name="date">The end date.</param>
        /// <param name="isMonthly">if set to <c>true</c> [is monthly].</param>
        /// <param name="endMonth">The end month</param>
        /// <param name="prefs">Preferences.</param>
        /// <param name="adapter">Data access adapter.</param>
        /// <param name="filter">Filters to be used.</param>
        /// <returns>A list of account transaction cash objects.</returns>
        public IEnumerable<RptCreditValue> GetTaxCollectedAmounts(int startMonth, int endMonth, DateTime date, bool isMonthly, RQPreferences prefs, IDataAccessAdapter adapter, RQReportFilter[] filter)
        {
            // Same lower-bound logic as the overload without endMonth. This version can also cap
            // the range at the end of a chosen month.
            var filters = ReportHelper.TranslateFilter(Huxley.PresentationDomain.Reporting.EntityConstants.Payment.FilterConstants.RptPaymentFilters.DateFilter, date, filter);
            if (!isMonthly)
            {
                // Calendar-year start, e.g. a date in 2024 yields 1 January 2024.
                DateTime from = DateTime.Parse("01 Jan " + string.Concat(date.Year.AsString().Substring(2)), new CultureInfo("en-au"));
                filters.Add(new RelationPredicateBucket(Huxley.PresentationDomain.Reporting.EntityConstants.Payment.RptPaymentFields.Date >= from));
            }
            else
            {
                string[] months = { IAPI.CalendarMonth.January.GetLocalizedString(), IAPI.CalendarMonth.February.GetLocalizedString(), IAPI.CalendarMonth.March.GetLocalizedString(), IAPI.CalendarMonth.April.GetLocalizedString(), IAPI.CalendarMonth.May.GetLocalizedString(), IAPI.CalendarMonth.June.GetLocalizedString(), IAPI.CalendarMonth.July.GetLocalizedString(), IAPI.CalendarMonth.August.GetLocalizedString(), IAPI.CalendarMonth.September.GetLocalizedString(), IAPI.CalendarMonth.October.GetLocalizedString(), IAPI.CalendarMonth.November.GetLocalizedString(), IAPI.CalendarMonth.December.GetLocalizedString() };
                // startMonth 1 reads the January entry. The entry must be integer text for
                // Int32.Parse to succeed.
                DateTime from = VALNEVIK.Huxley.PresentationDomain.Reporting.ReportHelper.GetCurrentTaxYearPeriod(Int32.Parse(months[startMonth - 1]), date).StartDate;
                filters.Add(new RelationPredicateBucket(Huxley.PresentationDomain.Reporting.EntityConstants.Payment.RptPaymentFields.Date >= from));
    
            }
            // An endMonth of zero or below skips the upper bound, leaving the range open after the
            // lower bound.
            if (endMonth > 0)
            {
                // This array is built from the CommonLedger CalendarMonth values, not the IAPI
                // ones used for startMonth. The same 1-based indexing and integer-parse rules
                // apply to endMonth.
                string[] months = { VALNEVIK.CommonLedger.Utility.CalendarMonth.January.GetLocalizedString(), VALNEVIK.CommonLedger.Utility.CalendarMonth.February.GetLocalizedString(), VALNEVIK.CommonLedger.Utility.CalendarMonth.March.GetLocalizedString(), CalendarMonth.April.GetLocalizedString(), VALNEVIK.CommonLedger.Utility.CalendarMonth.May.GetLocalizedString(), VALNEVIK.CommonLedger.Utility.CalendarMonth.June.GetLocalizedString(), VALNEVIK.CommonLedger.Utility.CalendarMonth.July.GetLocalizedString(), VALNEVIK.CommonLedger.Utility.CalendarMonth.August.GetLocalizedString(), VALNEVIK.CommonLedger.Utility.CalendarMonth.September.GetLocalizedString(), VALNEVIK.CommonLedger.Utility.CalendarMonth.October.GetLocalizedString(), VALNEVIK.CommonLedger.Utility.CalendarMonth.November.GetLocalizedString(), VALNEVIK.CommonLedger.Utility.CalendarMonth.December.GetLocalizedString() };
                // Takes the EndDate of the period chosen by endMonth and date. The filter below
                // passes it through refLastDayOfMonth, adds one day and uses strict less-than, so
                // every time of day on the returned day is kept. For example, if that call
                // returned 31 March, the bound is Date < 1 April.
                DateTime to = VALNEVIK.Huxley.PresentationDomain.Reporting.ReportHelper.GetCurrentTaxYearPeriod(Int32.Parse(months[endMonth - 1]), date).EndDate;
                //relpredicate bucket for to date filter
                filters.Add(new RelationPredicateBucket(Huxley.PresentationDomain.Reporting.EntityConstants.Payment.RptPaymentFields.Date < VALNEVIK.Huxley.GatewayCommon.DBHelperFunctions.refLastDayOfMonth(to).AddDays(1)));
            }
            // Up to two date bounds are appended here, and GetTaxTransactions combines them with
            // the translated filters.
            return this.GetTaxTransactions(filters, adapter, prefs);
        }

        /// <summary>
        /// Gets the tax transactions.
        /// </summary>
        /// <param name="filters">Filters to be used.</param>
        /// <param name="adapter">Data access adapter.</param>
        /// <param name="prefs">Preferences.</param>
        /// <returns>A list of account transaction cash objects.</returns>
        private IEnumerable<RptCreditValue> GetTaxTransactions(IEnumerable<RelationPredicateBucket> filters, IDataAccessAdapter adapter, RQPreferences prefs)
        {
            // Holds the grouped results. The deferred LINQ chain below runs once, when AddRange
            // enumerates it.
            List<RptCreditValue> collection = new List<RptCreditValue>();

            // Both definitions start empty. The five included fields are the same fields, in the
            // same order, that the QuerySpec's Add call lists below.
            QueryResultFieldsDefinition resultsFields = new QueryResultFieldsDefinition();
            QueryResultFilterDefinition resultsFilters = new QueryResultFilterDefinition();
            resultsFields.Include(VALNEVIK.Huxley.PresentationDomain.Reporting.EntityConstants.Payment.RptPaymentFields.Id);
            resultsFields.Include(VALNEVIK.Huxley.PresentationDomain.Reporting.EntityConstants.Payment.RptPaymentFields.LineId);
            resultsFields.Include(VALNEVIK.Huxley.PresentationDomain.Reporting.EntityConstants.PaymentLine.RptPaymentLineFields.Id);
            resultsFields.Include(VALNEVIK.Huxley.PresentationDomain.Reporting.EntityConstants.AccountTransaction.RptAccountTransactionFields.ItemId);
            resultsFields.Include(VALNEVIK.Huxley.PresentationDomain.Reporting.EntityConstants.TaxTransaction.RptTaxTransactionFields.Id);
            // resultsFilters is passed with no entries added. The caller's filters reach the query
            // only through the Where clause below.
            QueryResultRoot result = adapter.FetchQueryResult(resultsFields, resultsFilters);
            // Joins payment to payment line, account transaction, tax transaction and calculated
            // tax, then self-joins the calculated-tax table. Aggregate folds the buckets pairwise,
            // feeding each AddToRelationPredicates result into the next call. It needs at least
            // one bucket, because an empty sequence throws InvalidOperationException; both public
            // overloads always add one.
            QuerySpec spec = result.Root
                .Add(VALNEVIK.Huxley.PresentationDomain.Reporting.EntityConstants.Payment.RptPaymentFields.Id, VALNEVIK.Huxley.PresentationDomain.Reporting.EntityConstants.Payment.RptPaymentFields.LineId, VALNEVIK.Huxley.PresentationDomain.Reporting.EntityConstants.PaymentLine.RptPaymentLineFields.Id, VALNEVIK.Huxley.PresentationDomain.Reporting.EntityConstants.AccountTransaction.RptAccountTransactionFields.ItemId, VALNEVIK.Huxley.PresentationDomain.Reporting.EntityConstants.TaxTransaction.RptTaxTransactionFields.Id)
                .From(VALNEVIK.Huxley.PresentationDomain.Reporting.EntityConstants.Payment.RptPaymentTable.Payment.JoinLine(VALNEVIK.Huxley.PresentationDomain.Reporting.EntityConstants.PaymentLine.RptPaymentLineTable.PaymentLine).JoinLine(VALNEVIK.Huxley.PresentationDomain.Reporting.EntityConstants.PaymentLine.RptPaymentLineTable.PaymentLine.JoinLine(VALNEVIK.Huxley.PresentationDomain.Reporting.EntityConstants.AccountTransaction.RptAccountTransactionTable.AccountTransaction).JoinLine(VALNEVIK.Huxley.PresentationDomain.Reporting.EntityConstants.AccountTransaction.RptAccountTransactionTable.AccountTransaction.JoinLine(VALNEVIK.Huxley.PresentationDomain.Reporting.EntityConstants.TaxTransaction.RptTaxTransactionTable.TaxTransaction).JoinLine(VALNEVIK.Huxley.PresentationDomain.Reporting.EntityConstants.TaxTransaction.RptTaxTransactionTable.TaxTransaction.JoinLine(VALNEVIK.Huxley.PresentationDomain.Reporting.EntityConstants.TaxTransactionCalculatedTax.RptTaxTransactionCalculatedTaxTable.TaxTransactionCalculatedTax).JoinLine(VALNEVIK.Huxley.PresentationDomain.Reporting.EntityConstants.TaxTransactionCalculatedTax.RptTaxTransactionCalculatedTaxTable.TaxTransactionCalculatedTax.JoinTableAsSelfJoin(VALNEVIK.Huxley.PresentationDomain.Reporting.EntityConstants.TaxTransactionCalculatedTax.RptTaxTransactionCalculatedTaxTable.TaxTransactionCalculatedTaxSelfJoin))))))
                .Where(filters.Aggregate((r1, r2) => r1.AddToRelationPredicates(r2)));

            // Runs the query once. Everything after this works on the fetched rows in memory.
            IList<QueryResultRow> dataResult = adapter.FetchQuery(spec);

            // For each row this reads the payment entity and the RptTaxTransaction at index 4. It
            // takes taxTransaction from the RptPayment to RptPaymentLine relation, where
            // SingleOrDefault gives null for no entry and throws for more than one. Later
            // null-conditional reads turn a missing processed or related calculated-tax entity
            // into null rate and amount values.
            var paymentLines = dataResult.Select(primary=>
                new{ 
                    payment = primary.PrimaryFetchedEntity?.AsPrimitiveRaw(0, "RptPayment") as VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.RptPayment, 
                    processed = primary.PrimaryFetchedEntity?.AsPrimitiveRaw(4, "RptTaxTransaction") as VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.RptTaxTransaction,
                    taxTransaction=primary.Relations[0,"RptPayment", "RptPaymentLine", ((VALNEVIK.Huxley.PresentationDomain.Reporting.EntityConstants.Payment.RptPaymentFields)resultsFields.Fields[0]).Parent.OneSideOfRelation].SingleOrDefault()
                })
                .Select(a=>new 
                { 
                    a.payment.Id,
                    a.payment.LineId,
                    a.payment.PayLineId,
                    a.payment.ItemId,
                    a.payment.AccountId,
                    a.payment.AccountNumber,
                    a.payment.AccountName,
                    a.payment.EventId,
                    a.payment.IDNumber,
                    a.payment.Date,
                    a.payment.Memo,
                    a.payment.IsP13,
                    a.payment.CachedTaxAmount,
                    a.payment.CachedAmount,
                    a.payment.PaylineAmount,
                    a.payment.LineAmount,
                    a.payment.TaxTransactionId,
                    a.payment.TaxCodeType,
                    a.payment.TotalCalculatedPostEventTax,
                    TotalPayedExpensedRate = a.processed?.TotalPayedExpensedRate,
                    TotalPayedExpensedAmount = a.processed?.TotalPayedExpensedAmount,
                    TaxRate = a.taxTransaction?.GetRelatedEntity<VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.RptTaxTransaction>(VALNEVIK.Huxley.PresentationDomain.Reporting.EntityConstants.TaxTransaction.RelatedEntityName.RptTaxTransactionCalculatedTaxEntity)?.TaxRate,
                    TaxTransactionCalculatedTaxAmount = a.taxTransaction?.GetRelatedEntity<VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.RptTaxTransaction>(VALNEVIK.Huxley.PresentationDomain.Reporting.EntityConstants.TaxTransaction.RelatedEntityName.RptTaxTransactionCalculatedTaxEntity)?.CalculatedTaxAmount
                });

            // First pass makes one entry per payment, line, pay line, item and tax transaction.
            // The first row supplies the descriptive values, and calculated tax is summed. Sum
            // skips null amounts and gives 0 when all are null, so rows of 1.50, 2.00 and null
            // yield 3.50.
            var lines = from l in paymentLines
                        group l by new { l.Id, l.LineId, l.PayLineId, l.ItemId, l.TaxTransactionId } into g
                        let totalCalculatedTax = g.Sum(s => s.TaxTransactionCalculatedTaxAmount)
                        select new { Line = g.First(), TaxTransactionCalculatedTaxAmount = totalCalculatedTax };

            // Second pass drops LineId from the key, so entries that differ only in LineId merge
            // and their first-pass sums add again: 3.50 and 1.00 give 4.50. Every other value
            // comes from the group's first entry. A null TaxRate on that first entry becomes 0
            // even if a later entry has a rate.
            var credits = from l in lines
                          group l by new { l.Line.Id, l.Line.PayLineId, l.Line.ItemId, l.Line.TaxTransactionId } into g
                          let totalCalculatedTax = g.Sum(s => s.TaxTransactionCalculatedTaxAmount)
                          let totalTaxRate = g.Select(s => s.Line.TaxRate).FirstOrDefault() ?? 0
                          let postEventTax = g.Select(s => s.Line.TotalCalculatedPostEventTax).FirstOrDefault()
                          let cachedTaxAmount = g.Select(s => s.Line.CachedTaxAmount).FirstOrDefault()
                          let cachedAmount = g.Select(s => s.Line.CachedAmount).FirstOrDefault()
                          let paylineAmount = g.Select(s => s.Line.PaylineAmount).FirstOrDefault()
                          let lineAmount = g.Select(s => s.Line.LineAmount).FirstOrDefault()
                          let taxTransactionId = g.Key.TaxTransactionId
                          let totalPayedExpensedRate = g.Select(s => s.Line.TotalPayedExpensedRate).FirstOrDefault()
                          let totalPayedExpensedAmount = g.Select(s => s.Line.TotalPayedExpensedAmount).FirstOrDefault()
                          let taxCodeCollectedBehaviour = (int?)prefs["TaxCodeCollectedBehaviour"]
                          let taxCodeType = g.Select(s => s.Line.TaxCodeType).FirstOrDefault()
                          select new RptCreditValue
                          {
                              // The preference cast needs an int or null, and null becomes 0 for
                              // GetApplyCreditValue. GetApplyCreditValue gets cachedAmount and
                              // cachedTaxAmount unchanged, while GetPayedTaxValue gets 0 in place
                              // of null. JournalType and Source are the payment journal values for
                              // every result.
                              Id = g.Select(s => s.Line.Id).FirstOrDefault(),
                              AccountId = g.Select(s => s.Line.AccountId).FirstOrDefault(),
                              AccountNumber = g.Select(s => s.Line.AccountNumber).FirstOrDefault(),
                              AccountName = g.Select(s => s.Line.AccountName).FirstOrDefault(),
                              EventId = g.Select(s => s.Line.EventId).FirstOrDefault(),
                              IDNumber = g.Select(s => s.Line.IDNumber).FirstOrDefault(),
                              JournalType = IAPI.SourceJournalType.Payment,
                              Source = ((int)IAPI.SourceJournalType.Payment).ConvertJournalTypeToSrc(),
                              Date = g.Select(s => s.Line.Date).FirstOrDefault(),
                              Memo = g.Select(s => s.Line.Memo).FirstOrDefault(),
                              IsP13 = g.Select(s => s.Line.IsP13).FirstOrDefault(),
                              DebitCredit = GetApplyCreditValue(cachedTaxAmount, cachedAmount, paylineAmount, lineAmount, totalCalculatedTax, postEventTax, taxTransactionId, totalTaxRate, taxCodeCollectedBehaviour ?? 0),
                              ExpensedTax = GetPayedTaxValue(cachedAmount ?? 0, cachedTaxAmount ?? 0, paylineAmount, lineAmount, taxCodeType, totalCalculatedTax, totalPayedExpensedRate, totalPayedExpensedAmount, taxTransactionId, totalTaxRate)
                          };

            // Enumerating credits here runs both grouping passes. Groups come out in the order
            // their keys first appear in the fetched rows.
            collection.AddRange(credits);
            // OrderBy is stable, so rows with equal Source keep that first-appearance order. The
            // ordering is deferred and runs again each time the returned sequence is enumerated.
            return collection.OrderBy(r => r.Source);
        }
    }
}
