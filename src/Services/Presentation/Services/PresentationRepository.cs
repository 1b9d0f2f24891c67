using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// Queries and filters that several presentation repositories share.
    /// </summary>
    public static class PresentationRepository
    {
        /// <summary>
        /// The items whose number lies between the two bounds, both included; an empty bound leaves
        /// that end open. Numbers that are both whole numbers compare by value ("99" before
        /// "100"), others by their text, ignoring case.
        /// </summary>
        public static IEnumerable<T> FilterByIDRange<T>(IEnumerable<T> items, string fromId, string toId) where T : IEventIdentifierSearchable
        {
            return items.Where(item =>
                (string.IsNullOrEmpty(fromId) || CompareIdentifiers(item.EventIdentifier, fromId) >= 0) &&
                (string.IsNullOrEmpty(toId) || CompareIdentifiers(item.EventIdentifier, toId) <= 0));
        }

        private static int CompareIdentifiers(string identifier, string bound)
        {
            identifier = (identifier ?? string.Empty).Trim();
            bound = bound.Trim();
            if (long.TryParse(identifier, out var number) && long.TryParse(bound, out var boundNumber))
            {
                return number.CompareTo(boundNumber);
            }

            return string.Compare(identifier, bound, StringComparison.OrdinalIgnoreCase);
        }
    }
}
