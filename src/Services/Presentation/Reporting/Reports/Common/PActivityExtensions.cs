/*
 * Maps a flat activity record to the report entity RptActivity. The second overload reuses the
 * first, then replaces the rate with one the caller supplies.
 */
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Common;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Common
{
   internal static class PActivityExtensions
    {
       
       /// <summary>
        /// Map to RptActivity
        /// </summary>
        /// <param name="activity">An activity</param>
        /// <returns>Report entity: RptActivity</returns>
        public static RptActivity ToRptActivity(this PFActivity activity)
        {
            // A null activity gives a null result instead of throwing.
            if (activity == null)
            {
                return null;
            }

            var result = new RptActivity(activity.RecordID, activity.Identifier, activity.Name)
                             {
                                 Description = activity.Description
                             };

            // Rate is copied only when UnitType is 1. For any other unit type, this method leaves
            // it unset.
            if (activity.UnitType == 1)
            {
                result.Rate = activity.Rate;
            }

            result.UnitDescription = activity.UnitDescription;

            return result;
        }

        /// <summary>
        /// Map to RptActivity
        /// </summary>
        /// <param name="activity">An activity</param>
        /// <param name="rate">Rate</param>
        /// <returns>Report entity: RptActivity</returns>
        public static RptActivity ToRptActivity(this PFActivity activity, decimal? rate)
        {
            var result = activity.ToRptActivity();
            if (result != null)
            {
                // The supplied rate overwrites whatever the first overload set, even when it is
                // null and whatever the UnitType. For example, UnitType 2 with rate 5 still gives
                // Rate 5.
                result.Rate = rate;
            }
            return result;
        }

    }
}
