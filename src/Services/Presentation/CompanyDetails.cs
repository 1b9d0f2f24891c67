using VALNEVIK.Huxley.API.Core;

namespace VALNEVIK.Huxley.Services.Presentation
{
    /// <summary>
    /// The business of a company file as its CompanyInfo row holds it.
    /// </summary>
    public class CompanyDetails : ICompany
    {
        public string CompanyName { get; set; }

        public string Address { get; set; }

        public string PhoneNumber { get; set; }

        public string FaxNumber { get; set; }

        public string Email { get; set; }

        public string ABN { get; set; }

        public string ABNBranch { get; set; }

        public string ACN { get; set; }

        public string SalesTaxNO { get; set; }
    }
}
