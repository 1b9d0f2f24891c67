using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.GstSalesTax
{
    /// <summary>
    /// A transaction line of the GST report under one tax code and rate: its values with and
    /// without tax, the tax recorded and the tax worked out from the rate.
    /// </summary>
    [Serializable]
    public class RptGSTDetail : IRptGSTDetail
    {
        public int Id { get; set; }

        public int EventId { get; set; }

        public int? LinkedEventId { get; set; }

        public int TaxId { get; set; }

        public string TaxCode { get; set; }

        public Guid? TaxCodeUID { get; set; }

        public string TaxDescription { get; set; }

        public decimal? Rate { get; set; }

        public DateTime Date { get; set; }

        public string IDNumber { get; set; }

        public string GSTName { get; set; }

        public string Memo { get; set; }

        public string Address { get; set; }

        public string InvPONo { get; set; }

        public string SourceJournalType { get; set; }

        public bool IsCredit { get; set; }

        public bool IsSale { get; set; }

        public bool IsCollected { get; set; }

        public bool Is13Period { get; set; }

        /// <summary>The sale value, tax included.</summary>
        public decimal? SaleValue { get; set; }

        /// <summary>The purchase value, tax included.</summary>
        public decimal? PurchaseValue { get; set; }

        public decimal? SaleValueWithoutTax { get; set; }

        public decimal? PurchaseValueWithoutTax { get; set; }

        public decimal? TaxCollected { get; set; }

        public decimal? TaxPaid { get; set; }

        public decimal? TaxCollectedCalculated { get; set; }

        public decimal? TaxPaidCalculated { get; set; }

        public int? CardId { get; set; }

        public string CardName { get; set; }

        public string GstId { get; set; }

        public string ABN { get; set; }

        public int? CategoryId { get; set; }

        public int? ForeignCurrencyId { get; set; }

        public IRptCurrency Currency { get; set; }
    }
}
