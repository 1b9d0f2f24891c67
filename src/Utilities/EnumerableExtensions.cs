using System;
using System.Collections.Generic;
using System.Linq;

namespace VALNEVIK.Huxley.Utilities
{
    /// <summary>
    /// Materialising and grouping helpers for sequences and queries.
    /// </summary>
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Runs the sequence into a list, so that no open query leaves the service. A null sequence
        /// gives null; a sequence that already is a list is returned as it is.
        /// </summary>
        public static List<T> ToListWithCheck<T>(this IEnumerable<T> source)
        {
            if (source == null)
            {
                return null;
            }

            return source as List<T> ?? source.ToList();
        }

        /// <summary>
        /// Adds each element to the dictionary under its key; a key that is already there gets the
        /// later value.
        /// </summary>
        public static IDictionary<TKey, TValue> AddToDictionary<T, TKey, TValue>(this IEnumerable<T> source, IDictionary<TKey, TValue> dictionary,
            Func<T, TKey> keySelector, Func<T, TValue> valueSelector)
        {
            foreach (T element in source)
            {
                dictionary[keySelector(element)] = valueSelector(element);
            }

            return dictionary;
        }

        /// <summary>
        /// Groups the elements by key, each key with the values of its elements in the order read.
        /// </summary>
        public static IDictionary<TKey, IList<TValue>> ToMultiValueDictionary<T, TKey, TValue>(this IEnumerable<T> source,
            Func<T, TKey> keySelector, Func<T, TValue> valueSelector)
        {
            var dictionary = new Dictionary<TKey, IList<TValue>>();
            foreach (T element in source)
            {
                TKey key = keySelector(element);
                if (!dictionary.TryGetValue(key, out IList<TValue> values))
                {
                    values = new List<TValue>();
                    dictionary.Add(key, values);
                }

                values.Add(valueSelector(element));
            }

            return dictionary;
        }

        /// <summary>Runs the action on each element, in order.</summary>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (T element in source)
            {
                action(element);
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
