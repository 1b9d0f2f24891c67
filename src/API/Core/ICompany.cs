namespace VALNEVIK.Huxley.API.Core
{
    /// <summary>
    /// The business that a company file belongs to, as forms print it.
    /// </summary>
    public interface ICompany
    {
        string CompanyName { get; }

        string Address { get; }

        string PhoneNumber { get; }

        string FaxNumber { get; }

        string Email { get; }

        string ABN { get; }

        string ABNBranch { get; }

        /// <summary>The company number.</summary>
        string ACN { get; }

        string SalesTaxNO { get; }
    }
}
