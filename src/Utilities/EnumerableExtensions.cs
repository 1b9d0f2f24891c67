using System;
using System.Collections.Generic;
using System.Linq;

namespace VALNEVIK.Huxley.Utilities
{
    /// <summary>
    /// Helpers over sequences.
    /// </summary>
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Runs the sequence into a list; a null sequence gives an empty list.
        /// </summary>
        public static List<T> ToListWithCheck<T>(this IEnumerable<T> source)
        {
            return source == null ? new List<T>() : source.ToList();
        }

        /// <summary>The items grouped by key, each key with the values of its items in order.</summary>
        public static IDictionary<TKey, List<TValue>> ToMultiValueDictionary<T, TKey, TValue>(this IEnumerable<T> source, Func<T, TKey> keySelector, Func<T, TValue> valueSelector)
        {
            var result = new Dictionary<TKey, List<TValue>>();
            foreach (var item in source)
            {
                var key = keySelector(item);
                if (!result.TryGetValue(key, out var values))
                {
                    values = new List<TValue>();
                    result.Add(key, values);
                }

                values.Add(valueSelector(item));
            }

            return result;
        }

        /// <summary>Adds every item to the dictionary; a key that is already there takes the later value.</summary>
        public static void AddToDictionary<T, TKey, TValue>(this IEnumerable<T> source, IDictionary<TKey, TValue> dictionary, Func<T, TKey> keySelector, Func<T, TValue> valueSelector)
        {
            foreach (var item in source)
            {
                dictionary[keySelector(item)] = valueSelector(item);
            }
        }

        /// <summary>Runs the action on every item.</summary>
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
            {
                action(item);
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
    }
}
