/*
 * Converts address entities of two types, PAddress and PFAddress, into report address objects, and
 * can also wrap a PFAddress as a card form address. Each ToRptAddresses overload forwards to one
 * of two InitAdd methods with identical bodies, one per source type, and chooses the two layout
 * flags. InitAdd copies the contact, phone, email, web and individual address fields across. It
 * also builds one combined Address text in one of three layouts: multi-line short street,
 * single-line short, or full with the country after a line break. A null source gives an empty
 * RptAddresses, except through ToRptAddressessOrNull.
 */
using System.Text;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Card;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Cards;
using System.Text.RegularExpressions;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards
{
    internal static class PAddressExtensions
    {
        /// <summary>
        /// Passes the flat address straight to the FrmCardAddress constructor with no null check
        /// here.
        /// </summary>
        internal static FrmCardAddress ToFrmCardAddress(this VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFAddress address)
        {
            return new FrmCardAddress(address);
        }

        /// <summary>
        /// Full layout with both flags off. A null address yields an empty RptAddresses, not null.
        /// </summary>
        internal static RptAddresses ToRptAddresses(this VALNEVIK.Huxley.Presentation.Entities.EF.PAddress address)
        {
            return InitAdd(address, false, false);
        }

        /// <summary>
        /// Same as the default overload but returns null for a null address, so a missing address
        /// can be told apart from an empty one.
        /// </summary>
        internal static RptAddresses ToRptAddressessOrNull(this VALNEVIK.Huxley.Presentation.Entities.EF.PAddress address)
        {
            return address == null ? null : InitAdd(address, false, false);
        }

        /// <summary>
        /// shotAddress is passed as the shortAddress flag. Setting both flags gives the street
        /// lines and the city line with no country.
        /// </summary>
        internal static RptAddresses ToRptAddresses(this VALNEVIK.Huxley.Presentation.Entities.EF.PAddress address, bool shortStreetAddress, bool shotAddress)
        {
            return InitAdd(address, shortStreetAddress, shotAddress);
        }

        /// <summary>
        /// Flat-entity counterpart of the default overload, with both layout flags off.
        /// </summary>
        internal static RptAddresses ToRptAddresses(this VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFAddress address)
        {
            return InitAdd(address, false, false);
        }

        /// <summary>
        /// Only the short street flag can be chosen here. With it on, the country line is kept when
        /// present; with it off, the full layout is used.
        /// </summary>
        internal static RptAddresses ToRptAddresses(this VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFAddress address, bool shortStreetAddress)
        {
            return InitAdd(address, shortStreetAddress, false);
        }

        /// <summary>
        /// The multi-line layout applies only when shortStreetAddress is set and Street is not
        /// null. A null Street falls through to the single-string layouts.
        /// </summary>
        private static RptAddresses InitAdd(VALNEVIK.Huxley.Presentation.Entities.EF.PAddress address, bool shortStreetAddress, bool shortAddress)
        {
            var addresses = new RptAddresses();

            // Null input returns an object with every field left null.
            if (address == null) return addresses;

            // Salutation and ContactName
            addresses.Salutation = address.Salutation;
            addresses.ContactName = address.ContactName;

            // Address
            if (shortStreetAddress && address.Street != null)
            {
                // Splits only on the exact "\r\n" pair, so a bare "\n" stays inside a line.
                string[] streetLines = Regex.Split(address.Street, "\r\n");
                int streetLineCount = 0;
                var stringBuilder = new StringBuilder();

                foreach (var streetLine in streetLines)
                {
                    // Keeps at most four non-blank street lines. For example, six lines with one
                    // blank among the first four give the first four non-blank lines and drop the
                    // rest.
                    if (streetLineCount == 4)
                    {
                        break;
                    }

                    // Whitespace-only lines are skipped and do not count toward the four.
                    if (streetLine.Trim().Length > 0)
                    {
                        stringBuilder.AppendLine(streetLine);
                        streetLineCount++;
                    }
                }

                // When City, State and PostalCode are all null, this is two spaces, which the Trim
                // check drops. A single missing part leaves a doubled space inside the line.
                string cityLine = address.City + " " + address.State + " " + address.PostalCode;

                if (cityLine.Trim().Length > 0)
                {
                    stringBuilder.AppendLine(cityLine);
                }

                // The country line is added only when the short street layout runs without the
                // short flag.
                if (!shortAddress)
                {
                    var countryLine = address.Country ?? string.Empty;

                    if (countryLine.Trim().Length > 0)
                    {
                        stringBuilder.AppendLine(countryLine);
                    }
                }

                // AppendLine leaves a trailing Environment.NewLine after the last line.
                addresses.Address = stringBuilder.ToString();
            }
            else if (shortAddress)
            {
                // Single line with no country, and null parts leave extra spaces. For example,
                // Street "1 Main", City null, State "NSW" and PostalCode "2000" give "1 Main  NSW
                // 2000".
                addresses.Address = address.Street + " " + address.City + " " + address.State + " " + address.PostalCode;
            }
            else
            {
                // Street is used whole, so any CRLFs inside it stay. The country follows a CRLF
                // even when Country is null, which leaves a trailing break.
                addresses.Address = address.Street + " " + address.City + " " + address.State + " " + address.PostalCode + "\r\n" + address.Country;
            }

            // Phone 1 - 3, Fax, Email, Web Site 
            addresses.Phone1 = address.Phone01;
            addresses.Phone2 = address.Phone02;
            addresses.Phone3 = address.Phone03;
            addresses.Fax = address.Fax;
            addresses.Email = address.Email;
            addresses.WebAddress = address.WebAddress;

            // Street, State, City, PostalCode, Country
            addresses.Street = address.Street;
            addresses.State = address.State;
            addresses.City = address.City;
            addresses.PostalCode = address.PostalCode;
            addresses.Country = address.Country;

            return addresses;
        }

        /// <summary>
        /// Same logic as the PAddress version, applied to PFAddress. A layout change to one needs
        /// the same change here so both sources print alike.
        /// </summary>
        private static RptAddresses InitAdd(VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFAddress address, bool shortStreetAddress, bool shortAddress)
        {
            var addresses = new RptAddresses();

            if (address == null) return addresses;

            // Salutation and ContactName
            addresses.Salutation = address.Salutation;
            addresses.ContactName = address.ContactName;

            // Address
            if (shortStreetAddress && address.Street != null)
            {
                // Same CRLF split and four-line limit as the PAddress version.
                string[] streetLines = Regex.Split(address.Street, "\r\n");
                int streetLineCount = 0;
                var stringBuilder = new StringBuilder();

                foreach (var streetLine in streetLines)
                {
                    if (streetLineCount == 4)
                    {
                        break;
                    }

                    if (streetLine.Trim().Length > 0)
                    {
                        stringBuilder.AppendLine(streetLine);
                        streetLineCount++;
                    }
                }

                string cityLine = address.City + " " + address.State + " " + address.PostalCode;

                if (cityLine.Trim().Length > 0)
                {
                    stringBuilder.AppendLine(cityLine);
                }

                if (!shortAddress)
                {
                    var countryLine = address.Country ?? string.Empty;

                    if (countryLine.Trim().Length > 0)
                    {
                        stringBuilder.AppendLine(countryLine);
                    }
                }

                addresses.Address = stringBuilder.ToString();
            }
            else if (shortAddress)
            {
                addresses.Address = address.Street + " " + address.City + " " + address.State + " " + address.PostalCode;
            }
            else
            {
                addresses.Address = address.Street + " " + address.City + " " + address.State + " " + address.PostalCode + "\r\n" + address.Country;
            }

            // Phone 1 - 3, Fax, Email, Web Site 
            addresses.Phone1 = address.Phone01;
            addresses.Phone2 = address.Phone02;
            addresses.Phone3 = address.Phone03;
            addresses.Fax = address.Fax;
            addresses.Email = address.Email;
            addresses.WebAddress = address.WebAddress;

            // Street, State, City, PostalCode, Country
            addresses.Street = address.Street;
            addresses.State = address.State;
            addresses.City = address.City;
            addresses.PostalCode = address.PostalCode;
            addresses.Country = address.Country;

            return addresses;
        }
    }
}
