using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Cards
{
    /// <summary>
    /// A card as the reports show it: its name, identifiers and custom lists and fields.
    /// </summary>
    [Serializable]
    public class RptCardSummary : IRptCardSummary
    {
        public int Id { get; set; }

        public string CardIdentifier { get; set; }

        public bool IsIndividual { get; set; }

        public string Name { get; set; }

        public string Name2 { get; set; }

        public string CompanyName { get; set; }

        public string Identifier { get; set; }

        public string CustomList1 { get; set; }

        public string CustomList2 { get; set; }

        public string CustomList3 { get; set; }

        public string CustomField1 { get; set; }

        public string CustomField2 { get; set; }

        public string CustomField3 { get; set; }

        public CardType Type { get; set; }

        /// <summary>The CardType column as it is stored.</summary>
        public int Ctype { get; set; }

        public bool IsVisible { get; set; }

        /// <summary>True for an active (visible) card.</summary>
        public bool Status { get; set; }

        public string Notes { get; set; }

        public int? ForeignCurrencyId { get; set; }

        public string TaxFileNumber { get; set; }

        public IAmount CurrentBalanceValue { get; set; }
    }
}
