using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Cards
{
    /// <summary>
    /// An address of a card, with the whole address as one block of text and its parts.
    /// </summary>
    [Serializable]
    public class RptAddresses : IRptAddresses
    {
        public string Salutation { get; set; }

        public string ContactName { get; set; }

        /// <summary>The address as it prints, in one block.</summary>
        public string Address { get; set; }

        public string Phone1 { get; set; }

        public string Phone2 { get; set; }

        public string Phone3 { get; set; }

        public string Fax { get; set; }

        public string Email { get; set; }

        public string WebAddress { get; set; }

        public string Street { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string PostalCode { get; set; }

        public string Country { get; set; }
    }
}
