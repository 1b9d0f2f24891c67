/*
 * Describes a card as the card reports read it, as get-only properties: names, identifiers, status
 * flags, custom list and field texts, a balance and two integer lists. IRptGISCard extends it with
 * two address objects, and IRptCardDetail adds a currency on top of that.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards
{
    /// <summary>
    /// A card as a report shows it.
    /// </summary>
    public interface IRptCardSummary
    {
        string CardName { get; }

        int Id { get; }

        CardType Type { get; }

        int Ctype { get; }

        string CardIdentifier { get; }

        string Identifier { get; }

        string Name { get; }

        string Name2 { get; }

        string CompanyName { get; }

        bool IsIndividual { get; }

        bool IsVisible { get; }

        bool Status { get; }

        string Notes { get; }

        int? ForeignCurrencyId { get; }

        string Phone { get; }

        string CustomList1 { get; }

        string CustomList2 { get; }

        string CustomList3 { get; }

        string CustomField1 { get; }

        string CustomField2 { get; }

        string CustomField3 { get; }

        string TaxFileNumber { get; }

        IAmount CurrentBalanceValue { get; }

        /// <summary>
        /// Holds integers, not IRptAddresses objects; IRptGISCard adds Address1 and Address2 as
        /// objects.
        /// </summary>
        IList<int> Addresses { get; }

        IList<int> ContactLogs { get; }
    }
}
