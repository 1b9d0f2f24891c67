/*
 * Reads the company record once, in the constructor, through a short-lived EF flat context, and
 * copies its fields into get-only properties, so later changes in the database are not seen by an
 * instance. With no record, every property stays null.
 */
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

namespace Host
{
    /// <summary>
    /// The company of a company file, read from its CompanyInfo record when the company file is
    /// first asked for it.
    /// </summary>
    public class HostCompany : ICompany
    {
        public HostCompany(ICompanyFile companyFile)
        {
            using (var context = DataContextFactory.GetEFFlatContext(companyFile))
            {
                // Ordering by RecordID makes the choice stable when the table holds more than one
                // record: the lowest id wins.
                var info = context.GetTable<PFCompanyInfo>().OrderBy(i => i.RecordID).FirstOrDefault();
                if (info == null)
                {
                    // Returning inside the using still disposes the context.
                    return;
                }

                CompanyName = info.CompanyName;
                Address = info.Address;
                PhoneNumber = info.Phone;
                FaxNumber = info.Fax;
                Email = info.Email;
                ABN = info.ABN;
                ABNBranch = info.ABNBranch;
                // The record's CompanyNumber, TaxNumber and MPSPayeeNumber fields fill ACN,
                // SalesTaxNO and PayeeNumber, whose names differ from the record's.
                ACN = info.CompanyNumber;
                SalesTaxNO = info.TaxNumber;
                PayeeNumber = info.MPSPayeeNumber;
            }
        }

        public string CompanyName { get; }

        public string Address { get; }

        public string PhoneNumber { get; }

        public string FaxNumber { get; }

        public string Email { get; }

        public string ABN { get; }

        public string ABNBranch { get; }

        public string ACN { get; }

        public string SalesTaxNO { get; }

        public string PayeeNumber { get; }
    }
}
