using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax
{
    /// <summary>
    /// A tax code with the tax collected and paid over a period and the balance of its linked account.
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
