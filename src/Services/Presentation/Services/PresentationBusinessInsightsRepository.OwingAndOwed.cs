/*
 * Builds receivables and payables summaries by running stored SQL through a fresh EF context and
 * aggregating balances into age buckets. The public query methods each take a stored query text
 * and replace its select keyword with an embedded column fragment. They run the result with
 * FromSqlRaw, passing an event type id, optionally filter by date, and materialize with ToList
 * before the context is disposed. The private ageing helpers take an already-built query or list
 * and sum outstanding balances inside a window measured in days or months from a reference date.
 */
#region Namespaces....
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.DynamicQueries;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using PSaleEvent = VALNEVIK.Huxley.Presentation.Entities.EF.PSaleEvent;
using PPurchaseEvent = VALNEVIK.Huxley.Presentation.Entities.EF.PPurchaseEvent;
using PBusinessEvent = VALNEVIK.Huxley.Presentation.Entities.EF.PBusinessEvent;
using Microsoft.EntityFrameworkCore;
#endregion

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationBusinessInsightsRepository : BasePresentationRepository
    {
        #region Accounts Receivable

        /// <summary>
        /// Gets summaries of all contacts owing money 
        /// </summary>
        /// <returns>List</returns>
        public IEnumerable<IBusinessInsightsCustomersOwingSummary> GetCustomersOwingByDateOccurred(bool useDailyAgeing, DateTime fromDate)
        {
            using (IEFPresentationContext context = CreateEFDataContext())
            {
                // Regex.Replace rewrites every whole-word, case-insensitive "select" in the query,
                // not only the first. The fragment is padded with spaces so it cannot fuse with
                // neighbouring tokens.
                string receivablesSqlText = Regex.Replace(SqlQueries.Init(CompanyFile.Connection).CustomerDateDueQuery,
            @"\bselect\b", " " + SqlEmbeddedQueries.Init(CompanyFile.Connection).Select_Balance_CustomerDataRecordId_ForeignCurrencyId_OverdueDays_As_Zero + " ", RegexOptions.IgnoreCase);

                // The cast to DbSet is needed because FromSqlRaw is defined on DbSet. The sale
                // event type id is supplied as the query's positional parameter.
                var receivablesByOrderBillDate = ((DbSet<BusinessInsightsCustomersOwingSummary>)context.GetQuery<BusinessInsightsCustomersOwingSummary>()).FromSqlRaw(receivablesSqlText,
                    PSaleEvent.PSaleEvent_TypeId);

                // Without daily ageing no date filter is applied, so fromDate has no effect and
                // every row is returned.
                if (useDailyAgeing)
                    receivablesByOrderBillDate = receivablesByOrderBillDate.Where(s => s.DateOccurred < fromDate);

                // ToList executes the query while the context is still open. A deferred query
                // returned from here would run after the using block disposed the context.
                return receivablesByOrderBillDate.ToList();
            }
        }

        /// <summary>
        /// Sums amount plus tax minus applied for sale events whose DateOccurred lies in
        /// [today+ageFromDate, today+ageToDate). Offsets are added, so negative values look back:
        /// monthly ageing from 15 March with -2 and -1 covers 15 January up to, but not including,
        /// 15 February.
        /// </summary>
        private decimal  GetAgedRecievableSummaryByPoDate(bool dailyAgeing , DateTime today ,  IQueryable<PSaleEvent> agedRecievable, int? ageToDate, int ageFromDate)
        {
            DateTime targetFromDate = dailyAgeing ? today.AddDays(ageFromDate) : today.AddMonths(ageFromDate);

            if (ageToDate.HasValue)
            {
                DateTime targetToDate = dailyAgeing ? today.AddDays(ageToDate.Value) : today.AddMonths(ageToDate.Value);
                return agedRecievable.Where(s => s.DateOccurred < targetToDate && s.DateOccurred >= targetFromDate).Sum(s => s.CachedAmount + s.CachedTaxAmount - s.AppliedAmount);
            }
            // A null ageToDate gives an open-ended bucket of everything older than the from date.
            return agedRecievable.Where(s => s.DateOccurred < targetFromDate).Sum(s => s.CachedAmount + s.CachedTaxAmount - s.AppliedAmount);
        }

        /// <summary>
        /// Ages by DueDate and Balance rather than DateOccurred. It works on an in-memory sequence,
        /// so all filtering happens in memory.
        /// </summary>
        private decimal GetAgedRecievableSummaryBySaleTerms(ReceivablesAgingMethod recievablesAgingMethod, bool dailyAgeing, DateTime today, IEnumerable<IBusinessInsightsCustomersOwingSummary> agedRecievables, int? ageToDate, int ageFromDate, string customerName)
        {
            // filter the recievables by customer name first
            if (customerName != null)
            {
                // The match is an exact string comparison, and a null name keeps every customer.
                agedRecievables = agedRecievables.Where(s => s.CustomerName == customerName);
            }
            DateTime targetFromDate = dailyAgeing ? today.AddDays(ageFromDate) : today.AddMonths(ageFromDate);
            // A zero ageToDate with any method other than CustomerPO takes this branch. It applies
            // the same half-open window as the general case below.
            if (ageToDate == 0 && recievablesAgingMethod != ReceivablesAgingMethod.CustomerPO)
            {
                DateTime targetToDate = dailyAgeing ? today.AddDays(ageToDate.Value) : today.AddMonths(ageToDate.Value);
                return agedRecievables.Where(s => s.DueDate < targetToDate && s.DueDate >= targetFromDate).Sum(s => s.Balance);
            }

            if (ageToDate.HasValue)
            {
                DateTime targetToDate = dailyAgeing ? today.AddDays(ageToDate.Value) : today.AddMonths(ageToDate.Value);
                return agedRecievables.Where(s => s.DueDate < targetToDate && s.DueDate >= targetFromDate).Sum(s => s.Balance);
            }
            // This is the oldest bucket, covering all balances due before the from date.
            return agedRecievables.Where(s => s.DueDate < targetFromDate).Sum(s => s.Balance);

        }
        #endregion
        #region Suppliers Owed

        /// <summary>
        /// Gets summaries of all contacts being Supplied money 
        /// </summary>
        /// <returns>List</returns>
        public IEnumerable<IBusinessInsightsSuppliersOwedSummary> GetSuppliersOwed(DateTime fromDate)
        {
            using (IEFPresentationContext context = CreateEFDataContext())
            {
                string paymentsSqlText = Regex.Replace(SqlQueries.Init(CompanyFile.Connection).SupplierDateDueQuery,
                    @"\bselect\b", " " + SqlEmbeddedQueries.Init(CompanyFile.Connection).Select_OverdueDays_SupplierDataRecordId_As_Zero + " ", RegexOptions.IgnoreCase);

                // The DueDate filter is sent to the database. The first ToList ends the query, so
                // the OverdueDays ordering, largest first, is done in memory.
                return ((DbSet<BusinessInsightsSuppliersOwedSummary>)context.GetQuery<BusinessInsightsSuppliersOwedSummary>()).FromSqlRaw(paymentsSqlText, PPurchaseEvent.PPurchaseEvent_TypeId)
                    .Where(s => s.DueDate < fromDate)
                    .ToList()
                    .OrderByDescending(s => s.OverdueDays)
                    .ToList();
            }
        }

        /// <summary>
        /// Gets summaries of all contacts being Supplied money 
        /// </summary>
        /// <returns>List</returns>
        public IEnumerable<IBusinessInsightsSuppliersOwedSummary> GetSuppliersOwedByDateOccurred(bool useDailyAgeing, DateTime fromDate)
        {
            using (IEFPresentationContext context = CreateEFDataContext())
            {
                string paymentsSqlText = Regex.Replace(SqlQueries.Init(CompanyFile.Connection).SupplierDateDueQuery,
                    @"\bselect\b", " " + SqlEmbeddedQueries.Init(CompanyFile.Connection).Select_OverdueDays_SupplierDataRecordId_As_Zero + " ", RegexOptions.IgnoreCase);

                var paymentsByOrderBillDate = ((DbSet<BusinessInsightsSuppliersOwedSummary>)context.GetQuery<BusinessInsightsSuppliersOwedSummary>()).FromSqlRaw(paymentsSqlText, PPurchaseEvent.PPurchaseEvent_TypeId);

                // As with receivables, the DateOccurred cutoff applies only under daily ageing.
                if (useDailyAgeing)
                    paymentsByOrderBillDate = paymentsByOrderBillDate.Where(s => s.DateOccurred < fromDate);

                return paymentsByOrderBillDate.ToList();
            }
        }

        /// <summary>
        /// Gets total of supplied amounts
        /// </summary>
        /// <returns>Total</returns>
        public decimal GetSuppliersOwedAmountTotal()
        {
            using (IEFPresentationContext context = CreateEFDataContext())
            {
                // Reads purchase events directly rather than through stored SQL, summing amount
                // plus tax minus applied across all of them with no date limit.
                return context.GetTable<PBusinessEvent>().OfType<PPurchaseEvent>().Sum(s => s.CachedAmount + s.CachedTaxAmount - s.AppliedAmount);
            }
        }


        #endregion
    }
}
