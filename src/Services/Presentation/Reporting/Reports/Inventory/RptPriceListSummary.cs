// csharpier-ignore-start

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Inventory
{
    using System;
    using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory;

    /// <summary>
    /// Serializable summary row with public setters; unlike RptPriceListDetail it has no Item or
    /// PriceMatrix reference, only the ItemId.
    /// </summary>
    [Serializable]
    public class RptPriceListSummary : IRptPriceListSummary
    {
        public int Id { get; set; }

        public string ItemNumber { get; set; }

        public string ItemName { get; set; }

        /// <summary>
        /// The recorded, tax-inclusive and tax-exclusive prices are stored separately, and nothing
        /// here converts between them.
        /// </summary>
        public decimal CurrentPriceAsRecorded { get; set; }

        public decimal CurrentPriceTaxInclusive { get; set; }

        public decimal CurrentPriceTaxExclusive { get; set; }

        public int ItemId { get; set; }

        public string SellingPriceType { get; set; }

        public double QuantityOnHand { get; set; }

        public double MinimumLevelForReinventoryAlert { get; set; }

        public string SupplierCompanyName { get; set; }

        public string Phone { get; set; }

        public string Fax { get; set; }

        public double DefaultReorderQuantity { get; set; }

        public string BuyingUnitOfMeasure { get; set; }

        public string SellTaxCode { get; set; }

        public string BuyTaxCode { get; set; }

        public string ItemDescription { get; set; }

        /// <summary>
        /// Three custom list values and three custom field values are carried as free text and are
        /// not interpreted by this class.
        /// </summary>
        public string CustomList1 { get; set; }

        public string CustomList2 { get; set; }

        public string CustomList3 { get; set; }

        public string CustomField1 { get; set; }

        public string CustomField2 { get; set; }

        public string CustomField3 { get; set; }
    }
}
// csharpier-ignore-end
