/*
 * Serializable header for a card transactions report implementing IRptCardTransactionsHeader,
 * holding a card's identifiers and names. Ctype is a raw int while Type is a CardType. The class
 * neither keeps the two in step nor builds CardName from the name fields.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards
{
    [Serializable]
    public class RptCardTransactionsHeader : IRptCardTransactionsHeader
    {
        #region Constructors

        public RptCardTransactionsHeader() { }
        #endregion

        #region IRptCardTransactionsHeader Members

        public string Identifier { get; set; }

        public int Ctype { get; set; }

        public string Name { get; set; }

        public string Name2 { get; set; }

        public string CardIdentifier { get; set; }

        public string CompanyName { get; set; }

        public string CardName { get; set; }

        public CardType Type { get; set; }

        public int Id { get; set; }

        #endregion
    }
}
