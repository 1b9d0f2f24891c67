/*
 * Flattens a tax code for the tax code list report. It holds the code's rate, threshold and type,
 * then the paid account fields prefixed P and the collected account fields prefixed C, and then
 * the linked card's names.
 */
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax
{
    /// <summary>
    /// A tax code with its linked card and its paid and collected accounts.
    /// </summary>
    public interface IRptTaxCodeList
    {
        int Id { get; }

        /// <summary>
        /// Rate is a double and Threshold a decimal, so arithmetic that mixes them needs an
        /// explicit conversion.
        /// </summary>
        double Rate { get; }

        decimal Threshold { get; }

        /// <summary>
        /// This raw short sits beside CodeType, which holds the TaxCodeType enum.
        /// </summary>
        short TaxCodeType { get; }

        string Code { get; }

        string Description { get; }

        bool IncludeInGstReturn { get; }

        int? CollectedAccountId { get; }

        int? CardRecordID { get; }

        int? PayedBehaviour { get; }

        string CalculatedMethod { get; }

        string RoundingMethod { get; }

        int? PAccType { get; }

        string PIdentifier { get; }

        string PAccName { get; }

        int? CAccType { get; }

        string CIdentifier { get; }

        string CAccName { get; }

        int? PAcctRecordId { get; }

        int? CAcctRecordId { get; }

        string LinkCardName { get; }

        string CompanyName { get; }

        string LastName { get; }

        bool IsIndivitual { get; }

        TaxCodeType CodeType { get; }

        bool IsConsolidated { get; }
    }
}
