using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Cards
{
    /// <summary>
    /// An address of a card as a report shows it.
    /// </summary>
    [Serializable]
    public class RptAddresses : IRptAddresses
    {
        /// <summary>The whole address as one text: street, then city, state and postcode, then country.</summary>
        public string Address { get; set; }

        public string Street { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string PostalCode { get; set; }

        public string Country { get; set; }

        public string Phone1 { get; set; }

        public string Phone2 { get; set; }

        public string Phone3 { get; set; }

        public string Fax { get; set; }

        public string Email { get; set; }

        public string WebAddress { get; set; }

        public string Salutation { get; set; }

        public string ContactName { get; set; }
    }
}
