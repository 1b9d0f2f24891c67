// csharpier-ignore-start

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Inventory
{
    using System;

    using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Locations;
    using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

    /// <summary>
    /// Serializable item row whose private setters mean the constructors are the only places values
    /// are set.
    /// </summary>
    [Serializable]
    public class RptItemDetail : IRptItemDetail
    {
        /// <summary>
        /// Protected, so only derived classes can create an instance without source records; all
        /// properties then keep their defaults.
        /// </summary>
        protected RptItemDetail()
        {
        }

        /// <summary>
        /// item must not be null because its RecordID is read first; soldItem and purchaseedItem
        /// may each be null.
        /// </summary>
        public RptItemDetail(PFItem item, PFSoldItem soldItem, PFPurchasedItem purchaseedItem)
        {
            this.Id = item.RecordID;

            // Without a sold record the four selling fields stay null.
            if (soldItem != null)
            {
                this.BaseSellingPrice = soldItem.BaseSellingPrice;
                this.SellTaxCodeId = soldItem.SellTaxCodeId;
                this.SellingUnitOfMeasure = soldItem.SellingUnitOfMeasure;

                this.NumberItemsPerSellingUnit = soldItem.NumberItemsPerSellingUnit;
            }

            // Without a purchase record StandardCost stays 0, which cannot be told apart from a
            // recorded zero cost.
            if (purchaseedItem != null)
            {
                this.StandardCost = purchaseedItem.StandardCost;
            }
        }

        public int Id { get; private set; }

        /// <summary>
        /// No constructor assigns ItemSummary, so it stays null on every instance built here.
        /// </summary>
        public IRptItemSummary ItemSummary { get; private set; }

        public decimal? BaseSellingPrice { get; private set; }

        public int? SellTaxCodeId { get; private set; }

        public string SellingUnitOfMeasure { get; private set; }

        public double? NumberItemsPerSellingUnit { get; private set; }

        public decimal StandardCost { get; private set; }
    }
}
// csharpier-ignore-end
