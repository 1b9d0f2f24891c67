// csharpier-ignore-start

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Inventory
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory;
    using VALNEVIK.Huxley.Presentation.Entities.EF;

    /// <summary>
    /// Flattens a sold item's price matrix lines into fixed properties: the list is read as groups
    /// of six lines, one group per quantity break, with the lines of a group giving price levels A
    /// to F in order, for up to five breaks and thirty lines.
    /// </summary>
    [Serializable]
    public class RptPriceMatrix : IRptPriceMatrix
    {
        /// <summary>
        /// Taken from the first line's SoldItemId whenever a list is assigned; otherwise it keeps
        /// whatever was set directly.
        /// </summary>
        public int ItemId { get; set; }

        /// <summary>
        /// A null break, together with null prices for it, means the list had no group for that
        /// break.
        /// </summary>
        public double? QuantityBreak1 { get; set; }

        public double? QuantityBreak2 { get; set; }

        public double? QuantityBreak3 { get; set; }

        public double? QuantityBreak4 { get; set; }

        public double? QuantityBreak5 { get; set; }

        public decimal? PriceLevelABreak1 { get; set; }

        public decimal? PriceLevelBBreak1 { get; set; }

        public decimal? PriceLevelCBreak1 { get; set; }

        public decimal? PriceLevelDBreak1 { get; set; }

        public decimal? PriceLevelEBreak1 { get; set; }

        public decimal? PriceLevelFBreak1 { get; set; }

        public decimal? PriceLevelABreak2 { get; set; }

        public decimal? PriceLevelBBreak2 { get; set; }

        public decimal? PriceLevelCBreak2 { get; set; }

        public decimal? PriceLevelDBreak2 { get; set; }

        public decimal? PriceLevelEBreak2 { get; set; }

        public decimal? PriceLevelFBreak2 { get; set; }

        public decimal? PriceLevelABreak3 { get; set; }

        public decimal? PriceLevelBBreak3 { get; set; }

        public decimal? PriceLevelCBreak3 { get; set; }

        public decimal? PriceLevelDBreak3 { get; set; }

        public decimal? PriceLevelEBreak3 { get; set; }

        public decimal? PriceLevelFBreak3 { get; set; }

        public decimal? PriceLevelABreak4 { get; set; }

        public decimal? PriceLevelBBreak4 { get; set; }

        public decimal? PriceLevelCBreak4 { get; set; }

        public decimal? PriceLevelDBreak4 { get; set; }

        public decimal? PriceLevelEBreak4 { get; set; }

        public decimal? PriceLevelFBreak4 { get; set; }

        public decimal? PriceLevelABreak5 { get; set; }

        public decimal? PriceLevelBBreak5 { get; set; }

        public decimal? PriceLevelCBreak5 { get; set; }

        public decimal? PriceLevelDBreak5 { get; set; }

        public decimal? PriceLevelEBreak5 { get; set; }

        public decimal? PriceLevelFBreak5 { get; set; }

        /// <summary>
        /// Backing field for SoldItemPriceMatrix; the properties are computed once at assignment,
        /// so later changes to the list's contents are not reflected until the list is assigned
        /// again.
        /// </summary>
        IList<PSoldItemPriceMatrixLine> _priceMatrix;

        /// <summary>
        /// Assigning the list at once recomputes ItemId and every break and price, overwriting any
        /// values set directly before it.
        /// </summary>
        internal IList<PSoldItemPriceMatrixLine> SoldItemPriceMatrix
        {
            get
            {
                return this._priceMatrix;
            }
            set
            {
                this._priceMatrix = value;
                this.GetSoldItemPriceMatrix();
            }
        }

        /// <summary>
        /// Needs at least six lines, since indices 0 to 5 are always read, and the length must be
        /// 6, 12, 18, 24 or 30; a length in between, such as 13, makes QuantityBreak3 non-null and
        /// then reading index 13 throws, while lines past index 29 are ignored.
        /// </summary>
        void GetSoldItemPriceMatrix()
        {
            // Assigning null returns here and leaves every flattened property with its previous
            // value.
            if (this.SoldItemPriceMatrix == null)
            {
                return;
            }

            this.ItemId = this.SoldItemPriceMatrix[0].SoldItemId;

            var priceMatrix = this.SoldItemPriceMatrix;

            // Break 1 takes the smallest quantity across all lines, not only the first group,
            // while breaks 2 to 5 read the quantity of the first line of their own group.
            this.QuantityBreak1 = priceMatrix.Min(x => x.Quantity);
            // Break n exists when the list has more than 6(n-1) lines; for example 18 lines give
            // breaks 1 to 3 and leave breaks 4 and 5 null.
            this.QuantityBreak2 = priceMatrix.Count > 6 ? priceMatrix[6].Quantity : (double?)null;
            this.QuantityBreak3 = priceMatrix.Count > 12 ? priceMatrix[12].Quantity : (double?)null;
            this.QuantityBreak4 = priceMatrix.Count > 18 ? priceMatrix[18].Quantity : (double?)null;
            this.QuantityBreak5 = priceMatrix.Count > 24 ? priceMatrix[24].Quantity : (double?)null;

            // The first six prices are read without any check, indices 0 to 5 for levels A to F.
            this.PriceLevelABreak1 = priceMatrix[0].PriceForQuantity;
            this.PriceLevelBBreak1 = priceMatrix[1].PriceForQuantity;
            this.PriceLevelCBreak1 = priceMatrix[2].PriceForQuantity;
            this.PriceLevelDBreak1 = priceMatrix[3].PriceForQuantity;
            this.PriceLevelEBreak1 = priceMatrix[4].PriceForQuantity;
            this.PriceLevelFBreak1 = priceMatrix[5].PriceForQuantity;

            // Each later group is read only when its break quantity was set above, at indices 6k
            // to 6k+5 for break k+1; break 2 therefore uses indices 6 to 11.
            this.PriceLevelABreak2 = this.QuantityBreak2.HasValue ? priceMatrix[6].PriceForQuantity : (decimal?)null;
            this.PriceLevelBBreak2 = this.QuantityBreak2.HasValue ? priceMatrix[7].PriceForQuantity : (decimal?)null;
            this.PriceLevelCBreak2 = this.QuantityBreak2.HasValue ? priceMatrix[8].PriceForQuantity : (decimal?)null;
            this.PriceLevelDBreak2 = this.QuantityBreak2.HasValue ? priceMatrix[9].PriceForQuantity : (decimal?)null;
            this.PriceLevelEBreak2 = this.QuantityBreak2.HasValue ? priceMatrix[10].PriceForQuantity : (decimal?)null;
            this.PriceLevelFBreak2 = this.QuantityBreak2.HasValue ? priceMatrix[11].PriceForQuantity : (decimal?)null;

            this.PriceLevelABreak3 = this.QuantityBreak3.HasValue ? priceMatrix[12].PriceForQuantity : (decimal?)null;
            this.PriceLevelBBreak3 = this.QuantityBreak3.HasValue ? priceMatrix[13].PriceForQuantity : (decimal?)null;
            this.PriceLevelCBreak3 = this.QuantityBreak3.HasValue ? priceMatrix[14].PriceForQuantity : (decimal?)null;
            this.PriceLevelDBreak3 = this.QuantityBreak3.HasValue ? priceMatrix[15].PriceForQuantity : (decimal?)null;
            this.PriceLevelEBreak3 = this.QuantityBreak3.HasValue ? priceMatrix[16].PriceForQuantity : (decimal?)null;
            this.PriceLevelFBreak3 = this.QuantityBreak3.HasValue ? priceMatrix[17].PriceForQuantity : (decimal?)null;

            this.PriceLevelABreak4 = this.QuantityBreak4.HasValue ? priceMatrix[18].PriceForQuantity : (decimal?)null;
            this.PriceLevelBBreak4 = this.QuantityBreak4.HasValue ? priceMatrix[19].PriceForQuantity : (decimal?)null;
            this.PriceLevelCBreak4 = this.QuantityBreak4.HasValue ? priceMatrix[20].PriceForQuantity : (decimal?)null;
            this.PriceLevelDBreak4 = this.QuantityBreak4.HasValue ? priceMatrix[21].PriceForQuantity : (decimal?)null;
            this.PriceLevelEBreak4 = this.QuantityBreak4.HasValue ? priceMatrix[22].PriceForQuantity : (decimal?)null;
            this.PriceLevelFBreak4 = this.QuantityBreak4.HasValue ? priceMatrix[23].PriceForQuantity : (decimal?)null;

            // For break 5 this is indices 24 to 29, the last lines the class reads.
            this.PriceLevelABreak5 = this.QuantityBreak5.HasValue ? priceMatrix[24].PriceForQuantity : (decimal?)null;
            this.PriceLevelBBreak5 = this.QuantityBreak5.HasValue ? priceMatrix[25].PriceForQuantity : (decimal?)null;
            this.PriceLevelCBreak5 = this.QuantityBreak5.HasValue ? priceMatrix[26].PriceForQuantity : (decimal?)null;
            this.PriceLevelDBreak5 = this.QuantityBreak5.HasValue ? priceMatrix[27].PriceForQuantity : (decimal?)null;
            this.PriceLevelEBreak5 = this.QuantityBreak5.HasValue ? priceMatrix[28].PriceForQuantity : (decimal?)null;
            this.PriceLevelFBreak5 = this.QuantityBreak5.HasValue ? priceMatrix[29].PriceForQuantity : (decimal?)null;
        }
    }
}
// csharpier-ignore-end
