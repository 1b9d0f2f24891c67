namespace VALNEVIK.Huxley.Presentation.API.Reporting.ContractorPayments
{
    /// <summary>
    /// The payer's details for the taxable payments annual report file.
    /// </summary>
    public interface ITaxablePaymentSettings
    {
        /// <summary>The payer's ABN, or withholding payer number.</summary>
        string AbnOrWpn { get; }

        int AbnBranch { get; }

        /// <summary>The year in which the financial year ends (on 30 June).</summary>
        int FinancialYear { get; }

        string CompanyName { get; }

        string TradingName { get; }

        string StreetAddress1 { get; }

        string StreetAddress2 { get; }

        string City { get; }

        string State { get; }

        string Postcode { get; }

        string Country { get; }

        /// <summary>The contact person.</summary>
        string Name { get; }

        string Phone { get; }

        string Fax { get; }

        string Email { get; }
    }
}
