namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// The company that a company file keeps the books of, as its forms print it.
    /// </summary>
    public interface ICompany
    {
        string CompanyName { get; }

        /// <summary>The whole address as one text.</summary>
        string Address { get; }

        string PhoneNumber { get; }

        string FaxNumber { get; }

        string Email { get; }

        string ABN { get; }

        string ABNBranch { get; }

        string ACN { get; }

        string SalesTaxNO { get; }

        /// <summary>The number that the company's payers quote.</summary>
        string PayeeNumber { get; }
    }
}
