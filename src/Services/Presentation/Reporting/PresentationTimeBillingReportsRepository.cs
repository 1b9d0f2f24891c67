/*
 * Reads time billing report data for one company file: an activity list through an EF context, and
 * activity log details through a SQL filter string that is built up step by step. The detail path
 * turns the filter arguments into a condition through GetTimeBillingFilter, appends status and
 * notes clauses, then passes it with the date range to GetTimeBillingSummary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Services.Presentation.DynamicQueries;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.TimeBilling;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationTimeBillingReportsRepository
    {
        /// <summary>
        /// The company file supplies both the EF context and the connection used to select the
        /// embedded SQL fragments.
        /// </summary>
        internal PresentationTimeBillingReportsRepository(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        private ICompanyFile CompanyFile { get; set; }

        private VALNEVIK.Huxley.Presentation.API.IEFPresentationContext CreateEfDataContext()
        {
            return DataContextFactory.GetEFContext(CompanyFile);
        }

        public IEnumerable<IRptActivitySummary> GetActivityList()
        {
            // ToList runs the query before the using block disposes the context, so callers
            // receive an in-memory list.
            using (var dcc = CreateEfDataContext())

                return dcc.GetTable<VALNEVIK.Huxley.Presentation.Entities.EF.PActivity>()
                    .OrderBy(activity => activity.Identifier)
                    .Select(activity => new RptActivitySummary(activity))
                    .ToList<IRptActivitySummary>();
        }
        
        internal IEnumerable<IRptTimeBillingSummary> GetActivityLogDetails(DateTime fromDate, DateTime toDate,
            IEnumerable<int> cardIdsToFilter, IEnumerable<int> jobIdsToFilter, IEnumerable<int> activityIdsToFilter,
            ActivityType activityType, decimal fromAmount, decimal toAmount, ActivityStatus activityStatus,
            string notes)
        {
            // Null filter lists become empty lists, so GetTimeBillingFilter receives a sequence
            // for each of the three.
            activityIdsToFilter = activityIdsToFilter ?? new List<int>();
            jobIdsToFilter = jobIdsToFilter ?? new List<int>();
            cardIdsToFilter = cardIdsToFilter ?? new List<int>();

            var sqlString = GetTimeBillingFilter(cardIdsToFilter, jobIdsToFilter, activityIdsToFilter, activityType,
                fromAmount, toAmount);

            var sql = SqlEmbeddedQueries.Init(CompanyFile.Connection);
            // Any status other than Chargeable or NonChargeable adds no clause.
            if (activityStatus == ActivityStatus.Chargeable)
                sqlString += sql.And_ActChargeable_Is_One;
            else if (activityStatus == ActivityStatus.NonChargeable)
                sqlString += sql.And_ActChargeable_Is_Zero;

            // Single quotes are doubled before the note is formatted into the fragment, so a note
            // of it's becomes it''s.
            if (!string.IsNullOrEmpty(notes))
                sqlString += string.Format(sql.And_AsNotes_NotNull_And_CHARINDEX_Above_Zero,
                    notes.Replace("'", "''"));

            return GetTimeBillingSummary(fromDate, toDate, sqlString);
        }
    }
}
