using System;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Card
{
    /// <summary>
    /// An address of a card as the forms print it; a missing address gives empty parts.
    /// </summary>
    [Serializable]
    public class FrmCardAddress
    {
        public FrmCardAddress(PFAddress address)
        {
            if (address != null)
            {
                ContactName = address.ContactName;
                Street = address.Street;
                City = address.City;
                State = address.State;
                PostalCode = address.PostalCode;
                Country = address.Country;
                Phone1 = address.Phone01;
                Email = address.Email;
            }
        }

        public string ContactName { get; set; }

        public string Street { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string PostalCode { get; set; }

        public string Country { get; set; }

        public string Phone1 { get; set; }

        public string Email { get; set; }
    }
}
