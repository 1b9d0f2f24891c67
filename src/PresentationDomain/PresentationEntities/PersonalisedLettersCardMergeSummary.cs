/*
 * Holds, for one card, the text that a personalised letter merges in: names, salutation, contact,
 * the first address with its phone, fax and email, and six custom values. Each value is a plain
 * settable property with no checks, so a null stays null when it is merged.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// The merge fields of a personalised letter to one card: its names, first address and custom values.
    /// </summary>
    public class PersonalisedLettersCardMergeSummary : IPersonalisedLettersCardMergeSummary
    {
        /// <summary>
        /// The record number, an int, kept apart from the string CardID below.
        /// </summary>
        public int Id { get; set; }

        public string CardID { get; set; }

        public string CardName { get; set; }

        public string Name { get; set; }

        public string Name2 { get; set; }

        public string CompanyName { get; set; }

        public string Salutation { get; set; }

        public string ContactName { get; set; }

        public string Street { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string PostalCode { get; set; }

        public string Country { get; set; }

        /// <summary>
        /// Only one phone number is carried, next to a fax and an email.
        /// </summary>
        public string Phone01 { get; set; }

        public string Fax { get; set; }

        public string Email { get; set; }

        /// <summary>
        /// Three custom list values and three custom field values follow, each held as text.
        /// </summary>
        public string CustomList1 { get; set; }

        public string CustomList2 { get; set; }

        public string CustomList3 { get; set; }

        public string CustomField1 { get; set; }

        public string CustomField2 { get; set; }

        public string CustomField3 { get; set; }
    }
}
