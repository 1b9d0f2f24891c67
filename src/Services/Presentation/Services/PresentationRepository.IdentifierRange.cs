using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// Selection of rows by a range of transaction identifiers.
    /// </summary>
    public partial class PresentationRepository
    {
        /// <summary>
        /// The rows whose identifier lies from idFrom to idTo, both bounds included and either one
        /// left open when empty, ordered by identifier. Two identifiers that are both whole
        /// numbers compare as numbers ("9" before "10"); others compare as text, ignoring case.
        /// </summary>
        public static IEnumerable<T> FilterByIDRange<T>(IEnumerable<T> rows, string idFrom, string idTo) where T : IEventIdentifierSearchable
        {
            bool hasFrom = !string.IsNullOrEmpty(idFrom);
            bool hasTo = !string.IsNullOrEmpty(idTo);
            return rows
                .Where(row => (!hasFrom || CompareIdentifiers(row.EventIdentifier, idFrom) >= 0)
                              && (!hasTo || CompareIdentifiers(row.EventIdentifier, idTo) <= 0))
                .OrderBy(row => row.EventIdentifier, Comparer<string>.Create(CompareIdentifiers))
                .ToList();
        }

        private static int CompareIdentifiers(string left, string right)
        {
            left = (left ?? string.Empty).Trim();
            right = (right ?? string.Empty).Trim();
            if (decimal.TryParse(left, out decimal leftNumber) && decimal.TryParse(right, out decimal rightNumber)
                && left.All(char.IsDigit) && right.All(char.IsDigit))
            {
                return leftNumber.CompareTo(rightNumber);
            }

            return string.Compare(left, right, StringComparison.OrdinalIgnoreCase);
        }
    }
}
