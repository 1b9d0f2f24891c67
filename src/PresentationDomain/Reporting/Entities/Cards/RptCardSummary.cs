using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Cards
{
    /// <summary>
    /// A card as a report shows it.
    /// </summary>
    [Serializable]
    public class RptCardSummary : IRptCardSummary
    {
        public int Id { get; set; }

        public CardType Type { get; set; }

        /// <summary>The card type as its stored number.</summary>
        public int Ctype { get; set; }

        public string CardIdentifier { get; set; }

        public string Name { get; set; }

        public string Name2 { get; set; }

        public string CompanyName { get; set; }

        public bool IsIndividual { get; set; }

        /// <summary>
        /// An individual as "Name, Name2" (the last name first), anything else by its company
        /// name.
        /// </summary>
        public string CardName
        {
            get
            {
                if (!IsIndividual)
                {
                    return CompanyName;
                }

                return string.IsNullOrEmpty(Name2) ? Name : Name + ", " + Name2;
            }
        }

        public bool IsVisible { get; set; }

        /// <summary>Active (true) or inactive.</summary>
        public bool Status { get; set; }

        public string Notes { get; set; }

        public int? ForeignCurrencyId { get; set; }

        /// <summary>The identifier letters of the card, in order.</summary>
        public string Identifier { get; set; }

        public string TaxFileNumber { get; set; }

        public IAmount CurrentBalanceValue { get; set; }

        public string CustomField1 { get; set; }

        public string CustomField2 { get; set; }

        public string CustomField3 { get; set; }

        public string CustomList1 { get; set; }

        public string CustomList2 { get; set; }

        public string CustomList3 { get; set; }

        public string Phone { get; set; }

        public IList<int> Addresses { get; set; }

        public IList<int> ContactLogs { get; set; }
    }
}
