using System;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Utilities
{
    /// <summary>
    /// Reading dictionaries with a value for keys that they do not hold.
    /// </summary>
    public static class DictionaryExtensions
    {
        /// <summary>The value of the key, or the default of the value type when the key is not there.</summary>
        public static TValue GetValueElseDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
        {
            return dictionary.TryGetValue(key, out TValue value) ? value : default(TValue);
        }

        /// <summary>The value of the key, or the given value when the key is not there.</summary>
        public static TValue GetValueOr<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue)
        {
            return dictionary.TryGetValue(key, out TValue value) ? value : defaultValue;
        }

        /// <summary>The value of the key, or a value made only when the key is not there.</summary>
        public static TValue GetValueOr<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<TValue> makeValue)
        {
            return dictionary.TryGetValue(key, out TValue value) ? value : makeValue();
        }
    }
}
