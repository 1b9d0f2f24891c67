using VALNEVIK.Huxley.Presentation.API.Reporting.ContractorPayments;

namespace Host
{
    /// <summary>
    /// The payer's details for the taxable payments annual report file, given on the command line
    /// as "Name=value;..." (for example "AbnOrWpn=53004085616;FinancialYear=2025;CompanyName=Acme Pty Ltd;Postcode=2000").
    /// </summary>
    public class HostTaxablePaymentSettings : ITaxablePaymentSettings
    {
        public string AbnOrWpn { get; set; }

        public int AbnBranch { get; set; }

        public int FinancialYear { get; set; }

        public string CompanyName { get; set; }

        public string TradingName { get; set; }

        public string StreetAddress1 { get; set; }

        public string StreetAddress2 { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string Postcode { get; set; }

        public string Country { get; set; }

        public string Name { get; set; }

        public string Phone { get; set; }

        public string Fax { get; set; }

        public string Email { get; set; }

        public static HostTaxablePaymentSettings Parse(string value)
        {
            return HostFilterText.Fill(new HostTaxablePaymentSettings(), value);
        }
    }
}
