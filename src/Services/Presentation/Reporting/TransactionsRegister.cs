/*
 * Accumulates decimal values against keys in insertion order and allows repeated keys. Totals and
 * non-zero checks per key are answered by scanning every entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// A utility collection to cumulate amounts and taxes for a collection of business event ids 
    /// </summary>
    [Serializable]
    internal class TransactionsRegister<T> where T : IEquatable<T>
    {
        /// <summary>
        /// A list rather than a dictionary, so the same key can be added many times and each lookup
        /// is a linear scan.
        /// </summary>
        private readonly IList<KeyValuePair<T, decimal>> _storage;

        public TransactionsRegister()
        {
            _storage = new List<KeyValuePair<T, decimal>>();
        }

        public void Add(T key, decimal value)
        {
            _storage.Add(new KeyValuePair<T, decimal>(key, value));
        }

        public decimal GetTotalValue(T key)
        {
            // Example: after Add(7, 10) and Add(7, -4), GetTotalValue(7) is 6, and a key never
            // added gives 0.
            return _storage.Where(t => t.Key.Equals(key)).Sum(t => t.Value);
        }

        public bool HasNonZeroAmountsByKey(T key)
        {
            // Checks individual entries, not the total: after Add(7, 10) and Add(7, -10) the total
            // is 0, yet this returns true.
            return _storage.Any(t => t.Key.Equals(key) && t.Value != 0.0m);
        }

        public IEnumerable<KeyValuePair<T, decimal>> GetAllItems()
        {
            // Returns the live list itself, so later Add calls show through it.
            return _storage;
        }

        /// <summary>
        /// Both properties build a new list on each access, and ValuesInOrder sorts it ascending.
        /// </summary>
        public IEnumerable<decimal> Values => GetAllItems().Select(a => a.Value).ToList();
        public IEnumerable<decimal> ValuesInOrder => Values.OrderBy(a => a).ToList();
    }
}
