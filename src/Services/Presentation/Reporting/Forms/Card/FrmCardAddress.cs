using System;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Card
{
    /// <summary>
    /// One address of a card as a printed form shows it. A missing address gives empty lines.
    /// </summary>
    [Serializable]
    public class FrmCardAddress
    {
        public FrmCardAddress(PFAddress address)
        {
            if (address == null)
            {
                return;
            }

            Salutation = address.Salutation;
            ContactName = address.ContactName;
            Street = address.Street;
            City = address.City;
            State = address.State;
            PostalCode = address.PostalCode;
            Country = address.Country;
        }

        public string Salutation { get; set; }

        public string ContactName { get; set; }

        public string Street { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string PostalCode { get; set; }

        public string Country { get; set; }
    }
}
