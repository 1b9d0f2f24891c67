// csharpier-ignore-start

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.GstSalesTax
{
    using System;

    using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax;

    [Serializable]
    public class RptTaxInfo : IRptTaxInfo
    {
        /// <summary>
        /// The parameterless constructor leaves Rate and the four totals null, Id 0 and both
        /// strings null.
        /// </summary>
        public RptTaxInfo()
        {
        }

        public RptTaxInfo(int id, string code, string description, decimal? rate)
        {
            // Divides the given rate by 100, so 12.5 is stored as 0.125; a null rate stays null
            // because division on decimal? is lifted.
            int divisor = 100;
            this.Id = id;
            this.TaxCode = code;
            this.TaxDescription = description;
            this.Rate = rate / divisor;
        }

        /// <summary>
        /// Two instances are equal when both Id and Rate match; two null rates count as equal, and
        /// a null argument or any other type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is RptTaxInfo))
            {
                return false;
            }

            return this.Id == (obj as RptTaxInfo).Id && this.Rate == (obj as RptTaxInfo).Rate;
        }

        /// <summary>
        /// Hashes on Id alone, which stays consistent with Equals because equal instances always
        /// share an Id; rows that differ only in Rate get the same hash.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Id;
        }

        public string TaxCode { get; internal set; }

        public string TaxDescription { get; internal set; }

        public decimal? Rate { get; internal set; }

        /// <summary>
        /// The four totals have public setters and are left null by both constructors, to be filled
        /// in afterwards.
        /// </summary>
        public decimal? SaleValue { get; set; }

        public decimal? PurchaseValue { get; set; }

        public decimal? TaxCollected { get; set; }

        public decimal? TaxPaid { get; set; }

        public int Id { get; internal set; }
    }
}
// csharpier-ignore-end
