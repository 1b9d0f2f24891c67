/*
 * Turns a card address, taken from either of two address entity types, into the text fields that a
 * printed card form reads. Both public constructors pass the same thirteen values to the private
 * constructor, and a null address passes nulls. The private constructor replaces every null with
 * an empty string. Address then builds the printed block from the stored fields.
 */
using System;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Card;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Card
{
    /// <summary>
    /// An address of a card as a printed form shows it. A missing address gives empty fields.
    /// </summary>
    [Serializable]
    public class FrmCardAddress : IFrmCardAddress
    {
        /// <summary>
        /// Both constructors read the same fields from their own entity type, so a field added to
        /// the form has to be read in both.
        /// </summary>
        public FrmCardAddress(PAddress address)
            : this(address?.Street, address?.City, address?.State, address?.PostalCode, address?.Country,
                address?.Phone01, address?.Phone02, address?.Phone03, address?.Fax, address?.Email,
                address?.WebAddress, address?.Salutation, address?.ContactName)
        {
        }

        public FrmCardAddress(PFAddress address)
            : this(address?.Street, address?.City, address?.State, address?.PostalCode, address?.Country,
                address?.Phone01, address?.Phone02, address?.Phone03, address?.Fax, address?.Email,
                address?.WebAddress, address?.Salutation, address?.ContactName)
        {
        }

        private FrmCardAddress(string street, string city, string state, string postalCode, string country,
            string phone1, string phone2, string phone3, string fax, string email, string webAddress,
            string salutation, string contactName)
        {
            // Every field is non-null once construction ends, and the Length tests in Address rely
            // on that.
            Street = street ?? string.Empty;
            City = city ?? string.Empty;
            State = state ?? string.Empty;
            PostalCode = postalCode ?? string.Empty;
            Country = country ?? string.Empty;
            Phone1 = phone1 ?? string.Empty;
            Phone2 = phone2 ?? string.Empty;
            Phone3 = phone3 ?? string.Empty;
            Fax = fax ?? string.Empty;
            Email = email ?? string.Empty;
            WWW = webAddress ?? string.Empty;
            Salutation = salutation ?? string.Empty;
            ContactName = contactName ?? string.Empty;
        }

        /// <summary>
        /// The street, then "City State PostalCode", then the country, one a line; empty parts
        /// are left out.
        /// </summary>
        public string Address
        {
            get
            {
                // With City "Town", an empty State and PostalCode "1234", the city line is "Town
                // 1234". With an empty Street and Country "Land", the result is that line with
                // "Land" on the next line. When every part is empty, the result is an empty
                // string.
                var cityLine = string.Join(" ", new[] { City, State, PostalCode }.Where(p => p.Length > 0));
                return string.Join(Environment.NewLine, new[] { Street, cityLine, Country }.Where(p => p.Length > 0));
            }
        }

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

        public string WWW { get; set; }

        public string Salutation { get; set; }

        public string ContactName { get; set; }
    }
}
