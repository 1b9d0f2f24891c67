using System;
using System.Collections;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Utilities.Collections
{
    /// <summary>
    /// A read-only map filled once from the given entries (a copy is kept, so later changes to the
    /// source do not show through).
    /// </summary>
    public class ImmutableDictionary<TKey, TValue> : IReadOnlyDictionary<TKey, TValue>
    {
        private readonly Dictionary<TKey, TValue> _items;

        public ImmutableDictionary(IDictionary<TKey, TValue> items)
        {
            if (items == null)
            {
                throw new ArgumentNullException(nameof(items));
            }

            _items = new Dictionary<TKey, TValue>(items);
        }

        public TValue this[TKey key] => _items[key];

        public IEnumerable<TKey> Keys => _items.Keys;

        public IEnumerable<TValue> Values => _items.Values;

        public int Count => _items.Count;

        public bool ContainsKey(TKey key) => _items.ContainsKey(key);

        public bool TryGetValue(TKey key, out TValue value) => _items.TryGetValue(key, out value);

        /// <summary>
        /// The value of the key; for a missing key the fallback's value, or an exception when
        /// throwIfMissing is set.
        /// </summary>
        public TValue GetValue(TKey key, Func<TValue> fallback, bool throwIfMissing)
        {
            if (_items.TryGetValue(key, out var value))
            {
                return value;
            }

            if (throwIfMissing)
            {
                throw new KeyNotFoundException($"The key {key} is not in the map.");
            }

            return fallback();
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() => _items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
