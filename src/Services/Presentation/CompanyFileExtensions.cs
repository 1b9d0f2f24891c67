using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation
{
    /// <summary>
    /// What the presentation services read about an open company file.
    /// </summary>
    public static class CompanyFileExtensions
    {
        extension(ICompanyFile companyFile)
        {
            /// <summary>
            /// The company's details, read from the CompanyInfo row on each use; empty details when
            /// the company file has no such row.
            /// </summary>
            public ICompany Company
            {
                get
                {
                    using (var context = companyFile.GetEFFlatContext())
                    {
                        var info = context.GetTable<PFCompanyInfo>().OrderBy(c => c.RecordID).FirstOrDefault();
                        return info == null
                            ? new CompanyDetails()
                            : new CompanyDetails
                            {
                                CompanyName = info.CompanyName,
                                Address = info.Address,
                                PhoneNumber = info.Phone,
                                FaxNumber = info.Fax,
                                Email = info.Email,
                                ABN = info.ABN,
                                ABNBranch = info.ABNBranch,
                                ACN = info.CompanyNumber,
                                SalesTaxNO = info.TaxNumber
                            };
                    }
                }
            }
        }
    }
}
