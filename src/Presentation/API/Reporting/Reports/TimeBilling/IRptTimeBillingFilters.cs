using System;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling
{
    /// <summary>
    /// The filters of a time billing report: dates, slip status, activity kind, amounts, slip ids, notes, identifiers, jobs, activities and cards, and how to subtotal.
    /// </summary>
    public interface IRptTimeBillingFilters
    {
        DateTime FromDate { get; }

        DateTime ToDate { get; }

        SlipStatus ActivitySlipStatus { get; }

        ActivityType ActivityType { get; }

        SubtotalBy SubTotalType { get; }

        decimal FromAmount { get; }

        decimal ToAmount { get; }

        string FromId { get; }

        string ToId { get; }

        string Notes { get; }

        string Identifiers { get; }

        IList<int> JobId { get; set; }

        IList<int> ActivityId { get; set; }

        IList<int> CardId { get; set; }
    }
}
