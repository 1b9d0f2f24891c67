/*
 * Holds the choices that a time billing report is filtered by: date and amount bounds, identifier
 * bounds, status and type selections, a subtotal grouping, free text, and lists of job, activity
 * and card ids. The properties are plain settable values with no checks or defaults of their own.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.TimeBilling
{
    /// <summary>
    /// The filters of a time billing report.
    /// </summary>
    [Serializable]
    public class RptTimeBillingFilters : IRptTimeBillingFilters
    {
        public DateTime FromDate { get; set; }

        public DateTime ToDate { get; set; }

        public SlipStatus ActivitySlipStatus { get; set; }

        public ActivityType ActivityType { get; set; }

        public SubtotalBy SubTotalType { get; set; }

        public decimal FromAmount { get; set; }

        public decimal ToAmount { get; set; }

        public string FromId { get; set; }

        public string ToId { get; set; }

        public string Notes { get; set; }

        public string Identifiers { get; set; }

        /// <summary>
        /// Nothing here sets these lists, so each id list is null until a caller assigns one.
        /// </summary>
        public IList<int> JobId { get; set; }

        public IList<int> ActivityId { get; set; }

        public IList<int> CardId { get; set; }
    }
}
