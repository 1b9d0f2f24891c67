/*
 * Gives a report a card's tax details in read-only form: its names, business and GST numbers, and
 * the tax codes it uses for items and freight, each as a nullable record id and a code string.
 */
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards
{
    /// <summary>
    /// A card with its tax details as a report shows it.
    /// </summary>
    public interface IRptCardTaxSummary
    {

        bool IsIndividual { get; }

        string Name { get; }

        CardType Type { get; }

        string CardName { get; }

        string CompanyName { get; }

        string Name2 { get; }

        string ABN { get; }

        string ABN_Branch { get; }

        string GST_ID { get; }

        bool UseCardTaxCode { get; }

        int? TaxCodeId { get; }

        string TaxCode { get; }

        int? FreightTaxCodeId { get; }

        string FreightTaxCode { get; }

        int Id { get; }
    }
}
