using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards
{
    /// <summary>
    /// A card's name, tax registration and default tax codes as a report shows them.
    /// </summary>
    public interface IRptCardTaxSummary : ILookupKey
    {
        bool IsIndividual { get; }

        string Name { get; }

        string Name2 { get; }

        string CompanyName { get; }

        /// <summary>"Name, Name2" for an individual, the company name otherwise.</summary>
        string CardName { get; }

        CardType Type { get; }

        string ABN { get; }

        string ABN_Branch { get; }

        string GST_ID { get; }

        bool UseCardTaxCode { get; }

        int? TaxCodeId { get; }

        string TaxCode { get; }

        int? FreightTaxCodeId { get; }

        string FreightTaxCode { get; }
    }
}
