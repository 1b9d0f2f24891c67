/*
 * Serializable row of an overdue contacts to-do report implementing IRptToDoListOverdueContacts.
 * It carries the card name and type, the contact dates and notes, and up to five addresses.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards
{
    [Serializable]
    public class RptToDoListOverdueContacts : IRptToDoListOverdueContacts
    {
        #region Constructors

        public RptToDoListOverdueContacts() { }
        #endregion

        #region IRptToDoListOverdueContacts Members

        public int Id { get; set; }

        public string CardName { get; set; }

        public CardType Type { get; set; }

        public DateTime ContactDate { get; set; }

        /// <summary>
        /// May be null, while ContactDate always holds a value.
        /// </summary>
        public DateTime? NextContactDate { get; set; }

        public string ContactName { get; set; }

        public string Notes { get; set; }

        /// <summary>
        /// Five address slots, each an IRptAddresses that stays null unless assigned. Nothing here
        /// requires them to be filled in order.
        /// </summary>
        public IRptAddresses Address1 { get; set; }

        public IRptAddresses Address2 { get; set; }

        public IRptAddresses Address3 { get; set; }

        public IRptAddresses Address4 { get; set; }

        public IRptAddresses Address5 { get; set; }

        public int CardRecID { get; set; }
        #endregion
    }
}
