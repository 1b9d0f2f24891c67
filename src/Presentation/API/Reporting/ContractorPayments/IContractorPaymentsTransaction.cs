using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.ContractorPayments
{
    /// <summary>
    /// A supplier's taxable payments over a period: the amounts paid, the tax on them and what was
    /// withheld for want of an ABN.
    /// </summary>
    public interface IContractorPaymentsTransaction
    {
        int BusinessEventId { get; }

        int CardId { get; }

        string SupplierName { get; }

        string SupplierIdentifier { get; }

        IRptAddresses Address { get; }

        string ABN { get; }

        string EventId { get; }

        string Memo { get; }

        DateTime DateOccurred { get; }

        string Source { get; }

        int TaxCodeId { get; }

        int TaxTransactionComponentType { get; }

        decimal PurchaseValueTotal { get; }

        decimal PurchaseTaxTotal { get; }

        decimal PurchaseAdjustedValueTotal { get; }

        decimal PurchaseTaxAdjustedTotal { get; }

        decimal PurchaseNoAbnTotal { get; }
    }
}
