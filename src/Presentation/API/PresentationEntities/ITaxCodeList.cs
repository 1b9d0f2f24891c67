/*
 * Declares a read-only tax code row that adds the name of its linked card to the code's stored
 * settings.
 */
namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A tax code with the name of its linked card.
    /// </summary>
    public interface ITaxCodeList
    {
        int Id { get; }

        double Rate { get; }

        decimal Threshold { get; }

        /// <summary>
        /// Nullable, so a tax code may have no linked card.
        /// </summary>
        int? CardRecordID { get; }

        short TaxCodeType { get; }

        string Code { get; }

        string Description { get; }

        bool IncludeInGstReturn { get; }

        int? CollectedAccountId { get; }

        int? PayedBehaviour { get; }

        string CalculatedMethod { get; }

        string RoundingMethod { get; }

        string LinkCardName { get; }
    }
}
