
/*
 * Amount tagged with a transaction id; TaxTransactionHelper sums these per id.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Helper
{
    internal class TaxTransactionComponentHelper
    {
        public int TransactionId { get; set; }
        public decimal Amount { get; set; }
    }
}
