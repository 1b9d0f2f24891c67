/*
 * Orders business events newest first by DateOccurred for the standard pay details data.
 */
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using System.Data.Common;
using System.Linq;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    internal static class PFBusinessEventRFStandardPayDetailsSortExtension
    {
        internal static IOrderedQueryable<PFBusinessEvent> SortForRFStandardPayDetails(this IQueryable<PFBusinessEvent> data, bool isSqlCe)
        {
            // Ties on DateOccurred break by RecordID descending when isSqlCe is true and ascending
            // otherwise, so events on the same date come back in opposite orders on the two back
            // ends.
            return isSqlCe ? data.OrderByDescending(x => x.DateOccurred).ThenByDescending(x => x.RecordID)
                           : data.OrderByDescending(x => x.DateOccurred).ThenBy(x => x.RecordID);
        }
    }
}
