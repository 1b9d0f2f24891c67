using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax
{
    /// <summary>
    /// A tax code and its linked account with the tax collected and paid against the account's balance.
    /// </summary>
    public interface IRptTaxInformationReconciliation
    {
        int Id { get; }

        string Code { get; }

        string Description { get; }

        double Rate { get; }

        TaxCodeType CodeType { get; }

        bool IsConsolidated { get; }

        decimal TaxCollected { get; }

        decimal TaxPaid { get; }

        decimal TotalTax { get; }

        decimal ActualAccountBalance { get; }

        int? AccountRecordID { get; }

        string AccountIdentifier { get; }

        AccountType AccountType { get; }

        string AccountName { get; }

        string AccountDescription { get; }

        int TaxCodeID { get; }
    }
}
