/*
 * Builds an activity filter for a customer time-billing summary by appending embedded query
 * snippets for activity type, amount bounds and slip status, then passes it with the date range to
 * GetTimeBillingSummary.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using VALNEVIK.Huxley.Services.Presentation.DynamicQueries;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationTimeBillingReportsRepository
    {
        internal IEnumerable<IRptTimeBillingSummary> GetCustomerDetails(DateTime fromDate, DateTime toDate, decimal fromAmount, decimal toAmount, SlipStatus activitySlipStatus, ActivityType activityType)
        {
            string activityFilter = string.Empty;
            var embeddedQueries = SqlEmbeddedQueries.Init(this.CompanyFile.Connection);

            if (activityType != ActivityType.All)
            {
                activityFilter = activityFilter + embeddedQueries.And_ActUnitType_Is + activityType.GetHashCode().ToString();
            }

            // A zero amount leaves that side unbounded, so 0 cannot be used as an actual limit.
            if (fromAmount != 0)
            {
                // InvariantCulture writes the number with a period, e.g. 12.5 rather than 12,5,
                // whatever the thread culture is.
                activityFilter = activityFilter + embeddedQueries.And_AsRate_Multi_AsUnitCount_Above + fromAmount.ToString(CultureInfo.InvariantCulture);
            }

            if (toAmount != 0)
            {
                activityFilter = activityFilter + embeddedQueries.And_AsRate_Multi_AsUnitCount_Below + toAmount.ToString(CultureInfo.InvariantCulture);
            }

            // AlreadyBilled has its own snippet, every other status except All shares the
            // chargeable snippet, and All adds nothing.
            if (activitySlipStatus == SlipStatus.AlreadyBilled)
            {
                activityFilter += embeddedQueries.And_When_SlipStatus_Is_AlreadyBilled;
            }
            else if (activitySlipStatus != SlipStatus.All)
            {
                activityFilter += embeddedQueries.And_When_SlipStatus_Not_All_And_ActChargeable_Is_One;
            }

            // With all defaults the filter stays empty.
            return GetTimeBillingSummary(fromDate, toDate, activityFilter);
        }
    }
}
