using System;
using System.Collections.Generic;
using System.Linq;

namespace VALNEVIK.Huxley.Utilities
{
    /// <summary>
    /// Helpers for dictionaries.
    /// </summary>
    public static class DictionaryExtensions
    {
        /// <summary>The value under the key, or the default when the key is missing.</summary>
        public static TValue GetValueOr<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue)
        {
            return dictionary.TryGetValue(key, out var value) ? value : defaultValue;
        }

        /// <summary>The value under the key, or a new default made only when the key is missing.</summary>
        public static TValue GetValueOr<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<TValue> defaultValue)
        {
            return dictionary.TryGetValue(key, out var value) ? value : defaultValue();
        }

        /// <summary>
        /// The value under the key; a missing key gets a new default, which is also stored under
        /// the key when addIfMissing is set.
        /// </summary>
        public static TValue GetValue<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<TValue> defaultValue, bool addIfMissing)
        {
            if (dictionary.TryGetValue(key, out var value))
            {
                return value;
            }

            value = defaultValue();
            if (addIfMissing)
            {
                dictionary.Add(key, value);
            }

            return value;
        }

        /// <summary>The items grouped by key, each key with its values in the order of the items.</summary>
        public static Dictionary<TKey, List<TValue>> ToMultiValueDictionary<T, TKey, TValue>(this IEnumerable<T> source, Func<T, TKey> keySelector, Func<T, TValue> valueSelector)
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

        /// <summary>The value of the key, or the default of the value type when the key is not there.</summary>
        public static TValue GetValueElseDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
        {
            return dictionary.TryGetValue(key, out TValue value) ? value : default(TValue);
        }
    }
}
