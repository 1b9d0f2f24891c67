/*
 * Describes a taxed transaction line of the tax amount variance report: the tax code with its rate
 * and type, the account posted to, the source transaction and its card, and the tax basis with
 * both the posted and the calculated tax, beside a Threshold and an IsCollected flag.
 */
using System;
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax
{
    /// <summary>
    /// A taxed transaction whose posted tax differs from the tax worked out from its tax code.
    /// </summary>
    public interface IRptTaxAmountVariance
    {
        int Id { get; }

        string Code { get; }

        string Description { get; }

        /// <summary>
        /// A double, while TaxBasis and the tax amounts are decimal. Multiplying it by a decimal
        /// needs an explicit cast, because C# does not convert between double and decimal
        /// implicitly.
        /// </summary>
        double Rate { get; }

        TaxCodeType CodeType { get; }

        bool IsConsolidated { get; }

        int? AccountRecordID { get; }

        string AccountIdentifier { get; }

        AccountType AccountType { get; }

        string AccountName { get; }

        int TaxCodeID { get; }

        DateTime DateOccurred { get; }

        bool DateOccurredIs13Period { get; }

        string Source { get; }

        string CardName { get; }

        string TransactionReferenceCode { get; }

        decimal TaxBasis { get; }

        decimal PostedTax { get; }

        decimal CalculatedTax { get; }

        BusinessEventType EventType { get; }

        int WindowID { get; }

        decimal Threshold { get; }

        bool IsCollected { get; }
    }
}
