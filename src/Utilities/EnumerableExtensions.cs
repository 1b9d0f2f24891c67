using System;
using System.Collections.Generic;
using System.Linq;

namespace VALNEVIK.Huxley.Utilities
{
    /// <summary>
    /// Helpers for sequences.
    /// </summary>
    public static class EnumerableExtensions
    {
        /// <summary>The items as a list; null stays null.</summary>
        public static List<T> ToListWithCheck<T>(this IEnumerable<T> source)
        {
            return source == null ? null : source.ToList();
        }

        /// <summary>
        /// Adds each item under its key, summing nothing: an item whose key is already in the
        /// dictionary replaces the value there.
        /// </summary>
        public static void AddToDictionary<T, TKey, TValue>(this IEnumerable<T> source, IDictionary<TKey, TValue> dictionary, Func<T, TKey> keySelector, Func<T, TValue> valueSelector)
        {
            foreach (var item in source)
            {
                dictionary[keySelector(item)] = valueSelector(item);
            }
        }

        /// <summary>Runs the action on each element, in order.</summary>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (T element in source)
            {
                action(element);
            }
        }

        /// <summary>Adds the items to the collection in order.</summary>
        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                collection.Add(item);
            }
        }

        /// <summary>True when the sequence has no element.</summary>
        public static bool IsEmpty<T>(this IEnumerable<T> source)
        {
            return !source.Any();
        }

        /// <summary>True when the value is one of the values given.</summary>
        public static bool In<T>(this T value, IEnumerable<T> values)
        {
            return values.Contains(value);
        }

        /// <summary>The elements as text, separated by commas.</summary>
        public static string ToCsv<T>(this IEnumerable<T> source)
        {
            return string.Join(",", source);
        }
    }
}
