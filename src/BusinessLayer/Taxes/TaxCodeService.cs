/*
 * Lists every tax code of the company file from the flat TaxCode table. The database sorts the
 * rows by code and returns only five columns. The rows are then mapped in memory to TaxCode
 * objects, with the stored type number cast to TaxCodeType. The list is complete before the
 * context closes.
 */
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Services.Entities;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

namespace VALNEVIK.Huxley.BusinessLayer.Taxes
{
    /// <summary>
    /// Reads the tax codes of a company file from its TaxCode records.
    /// </summary>
    [RegisterProfiledType(typeof(ITaxCodeService))]
    public class TaxCodeService : PresentationServiceBase, ITaxCodeService
    {
        public TaxCodeService(ICompanyFile companyFile)
            : base(companyFile)
        {
        }

        /// <summary>Every tax code, in code order.</summary>
        public IEnumerable<ITaxCode> GetAllItems()
        {
            using (var context = DataContextFactory.GetEFFlatContext(CompanyFile))
            {
                IQueryable<PFTaxCode> taxCodes = context.GetTable<PFTaxCode>();
                // The first ToList runs the query inside the using block, so the constructor and
                // the enum cast run in memory rather than in the query. The second ToList returns
                // a finished list rather than a lazy sequence.
                return taxCodes.OrderBy(t => t.Code)
                    .Select(t => new { t.RecordID, t.Code, t.Rate, t.TaxCodeType, t.IncludeInGstReturn })
                    .ToList()
                    .Select(t => (ITaxCode)new TaxCode(t.RecordID, t.Code, t.Rate, (TaxCodeType)t.TaxCodeType, t.IncludeInGstReturn))
                    .ToList();
            }
        }
    }
}
