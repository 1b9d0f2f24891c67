/*
 * Supplies contact log entries for export, all of them or filtered by date range and tags. Each
 * call opens an EF presentation context (not the flat one used for cash transactions), hands it to
 * PresentationExportRepository.GetContactLogs, and turns the result into a List before the using
 * block disposes the context. GetItems reads the same positional criteria as the slip and
 * timesheet exports: inclusive bounds on ContactDate, then one TagsList match per character of the
 * third criterion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Export;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.ServiceModel;
namespace VALNEVIK.Huxley.Services.Presentation.Services.Export
{
    [RegisterProfiledType(typeof(IContactLogPresentationExportService))]
    [EndpointContract(typeof(IContactLogPresentationExportService))]
    public class ContactLogPresentationExportService : PresentationExportService<IContactLogDetail>, IContactLogPresentationExportService
    {
        public ContactLogPresentationExportService(ICompanyFile companyFile) : base(companyFile) { }

        /// <summary>
        /// A new context per call, owned and disposed by the calling method.
        /// </summary>
        private IEFPresentationContext CreateEFDataContext()
        {
            return DataContextFactory.GetEFContext(CompanyFile);
        }

        public override IEnumerable<IContactLogDetail> GetAllItems()
        {
            using (var repo = CreateEFDataContext())
            {
                var repoStuff = new PresentationExportRepository(CompanyFile).GetContactLogs(repo);
                // ToList must run before the context is disposed at the end of the using block, or
                // later enumeration would happen after disposal.
                return repoStuff.ToList();
            }            
        }

        /// <summary>
        /// Index 0 is the earliest ContactDate, index 1 the latest, and index 2 a string of tag
        /// characters. A missing, null or unparseable entry adds no filter.
        /// </summary>
        public override IEnumerable<IContactLogDetail> GetItems(object[] criterias)
        {
            using (var repo = CreateEFDataContext())
            {
                IEnumerable<IContactLogDetail> items = new PresentationExportRepository(CompanyFile).GetContactLogs(repo);
                if (criterias.Count() > 0 && criterias[0] != null)
                {
                    DateTime from;
                    if (DateTime.TryParse(criterias[0].ToString(), out from))
                    {
                        // Both bounds are inclusive, so an entry dated exactly on a bound is kept.
                        items = items.Where(j => j.ContactDate >= from);
                    }
                }
                if (criterias.Count() > 1 && criterias[1] != null)
                {
                    DateTime to;
                    if (DateTime.TryParse(criterias[1].ToString(), out to))
                    {
                        items = items.Where(j => j.ContactDate <= to);
                    }
                }

                if (criterias.Count() > 2 && criterias[2] != null)
                {
                    if (criterias[2].ToString() != "N/A") //Don't try and filter for N/A (don't every do this before this point)
                    {

                        string criteria = criterias[2].ToString();
                        foreach (char chr in criteria)
                        {
                            // Filters stack, so criterion "XY" keeps only entries whose TagsList
                            // contains both "X" and "Y"; each lambda keeps its own chr because
                            // foreach makes a new variable per iteration.
                            items = items.Where(j => j.TagsList.Contains(chr.ToString()));
                        }

                    }
                }
                // All stacked filters execute here, inside the context's lifetime.
                return items.ToList();
            }
        }
    }
}
