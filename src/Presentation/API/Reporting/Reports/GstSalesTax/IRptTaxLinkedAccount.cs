/*
 * Pairs a tax code with one of its linked accounts. IsTaxCollectedAccount and IsTaxPaidAccount
 * tell which link the row stands for.
 */
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax
{
    /// <summary>
    /// A tax code joined to one of its linked accounts.
    /// </summary>
    public interface IRptTaxLinkedAccount
    {
        int Id { get; }

        string Code { get; }

        string Description { get; }

        double Rate { get; }

        TaxCodeType CodeType { get; }

        bool IsConsolidated { get; }

        /// <summary>
        /// AccountRecordId is nullable while TaxCodeId is not, so a row can name a code without an
        /// account record.
        /// </summary>
        int? AccountRecordId { get; }

        string AccountIdentifier { get; }

        AccountType AccountType { get; }

        string AccountName { get; }

        int TaxCodeId { get; }

        string AccountDescription { get; }

        bool IsTaxCollectedAccount { get; }

        bool IsTaxPaidAccount { get; }
    }
}
