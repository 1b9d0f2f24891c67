/*
 * Totals tax amounts per transaction id, so entries sharing an id collapse into one key. For
 * example, 2.50 and 1.00 for id 7 give 7 → 3.50; empty input gives an empty dictionary.
 */
using System.Collections.Generic;
using System.Linq;

namespace VALNEVIK.Huxley.Services.Presentation.Helper
{
    internal static class TaxTransactionHelper
    {
        public static IDictionary<int, decimal> CreateTaxTransactionDictionary(IEnumerable<TaxTransactionComponentHelper> taxTransactions)
        {
            var groupedTransactions = taxTransactions.GroupBy(t => t.TransactionId);

            return groupedTransactions.ToDictionary(g => g.Key, g => g.Sum(t => t.Amount));
        }
    }
}
