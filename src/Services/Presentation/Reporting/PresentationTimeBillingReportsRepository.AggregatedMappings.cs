/*
 * Builds one string from the mapping values whose key matches the card id, sorted and concatenated
 * with no separator.
 */
using System.Collections.Generic;
using System.Linq;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationTimeBillingReportsRepository
    {
        private string GetAggregatedMappings(int? cardId, IEnumerable<KeyValuePair<int, string>> mapping)
        {
            // A null card id or no matching key gives an empty string; values "b" and "a" for the
            // card give "ab".
            return cardId == null ? string.Empty : mapping.Where(s => s.Key == cardId).Select(tag => tag.Value).OrderBy(a => a).Aggregate(string.Empty, (current, s) => current + s);
        }
    }
}
