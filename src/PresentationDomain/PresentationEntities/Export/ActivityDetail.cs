/*
 * Lists one activity's export fields as settable properties, with its flags held as strings and
 * its unit type and rate nullable.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export
{
    /// <summary>
    /// One activity as the export writes it.
    /// </summary>
    public class ActivityDetail : IActivityDetail
    {
        public string ActivityId { get; set; }

        public string ActivityName { get; set; }

        public string Description { get; set; }

        public string UseDescriptionOnSales { get; set; }

        public string IsChargeable { get; set; }

        public string IsInactive { get; set; }

        public string UnitOfMeasure { get; set; }

        /// <summary>
        /// Null when no unit type is set.
        /// </summary>
        public int? UnitType { get; set; }

        /// <summary>
        /// RateToUse is a non-nullable int that reads 0 when unset, while Rate beside it may be
        /// null.
        /// </summary>
        public int RateToUse { get; set; }

        public decimal? Rate { get; set; }

        public string IncomeAccountId { get; set; }

        public string TaxCode { get; set; }
    }
}
