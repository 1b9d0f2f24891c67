/*
 * Yes/no values such as IsChargeable and IsInactive are strings, and the income account and tax
 * code are referred to by string ids.
 */
namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export
{
    /// <summary>
    /// One activity as the export writes it.
    /// </summary>
    public interface IActivityDetail
    {
        string ActivityId { get; set; }

        string ActivityName { get; set; }

        string Description { get; set; }

        string UseDescriptionOnSales { get; set; }

        string IsChargeable { get; set; }

        string IsInactive { get; set; }

        string UnitOfMeasure { get; set; }

        /// <summary>
        /// Nullable, while RateToUse is a plain int; Rate is nullable too.
        /// </summary>
        int? UnitType { get; set; }

        int RateToUse { get; set; }

        decimal? Rate { get; set; }

        string IncomeAccountId { get; set; }

        string TaxCode { get; set; }
    }
}
