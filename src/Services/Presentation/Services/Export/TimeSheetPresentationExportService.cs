/*
 * Supplies timesheet details for export, all of them or narrowed by positional criteria. Each call
 * opens an EF presentation context, passes it to PresentationExportRepository.GetTimesheets, and
 * materializes the result with ToList before the using block disposes the context. GetItems chains
 * deferred filters: an inclusive lower and upper bound on Date from criteria 0 and 1, then a
 * TagsList match for every character of criterion 2 unless it is "N/A".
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
    [RegisterProfiledType(typeof(ITimeSheetPresentationExportService))]
    [EndpointContract(typeof(ITimeSheetPresentationExportService))]
    public class TimeSheetPresentationExportService : PresentationExportService<ITimeSheetDetail>, ITimeSheetPresentationExportService
    {
        public TimeSheetPresentationExportService(ICompanyFile companyFile) : base(companyFile) { }

        /// <summary>
        /// The context is created fresh on every call and disposed by the using block of the method
        /// that asked for it.
        /// </summary>
        private IEFPresentationContext CreateEFDataContext()
        {
            return DataContextFactory.GetEFContext(CompanyFile);
        }

        public override IEnumerable<ITimeSheetDetail> GetAllItems()
        {
            using (var repo = CreateEFDataContext())
            {
                var repoStuff = new PresentationExportRepository(CompanyFile).GetTimesheets(repo);
                // ToList reads the timesheets while the context is still open.
                return repoStuff.ToList();
            }
        }

        /// <summary>
        /// An empty criteria array or null entries leave the timesheets unfiltered; a bound that
        /// fails to parse is likewise skipped.
        /// </summary>
        public override IEnumerable<ITimeSheetDetail> GetItems(object[] criterias)
        {
            using (var repo = CreateEFDataContext())
            {
                var repoStuff = new PresentationExportRepository(CompanyFile).GetTimesheets(repo);
                IEnumerable<ITimeSheetDetail> items = repoStuff;
                if (criterias.Count() > 0 && criterias[0] != null)
                {
                    DateTime from;
                    if (DateTime.TryParse(criterias[0].ToString(), out from))
                    {
                        // Entries on the bound itself are kept because both comparisons are
                        // inclusive.
                        items = items.Where(j => j.Date >= from);
                    }
                }
                if (criterias.Count() > 1 && criterias[1] != null)
                {
                    DateTime to;
                    if (DateTime.TryParse(criterias[1].ToString(), out to))
                    {
                        items = items.Where(j => j.Date <= to);
                    }
                }

                if (criterias.Count() > 2 && criterias[2] != null)
                {
                    if (criterias[2].ToString() != "N/A") //Don't try and filter for N/A (don't every do this before this point)
                    {

                        string criteria = criterias[2].ToString();
                        foreach (char chr in criteria)
                        {
                            // Each character adds its own Where, so every character must appear in
                            // TagsList: "PQ" keeps timesheets tagged with both "P" and "Q", while
                            // an empty string adds no filter.
                            items = items.Where(j => j.TagsList.Contains(chr.ToString()));
                        }

                    }
                }
                // The chained filters run once here, before the context is disposed.
                return items.ToList();
            }
        }
    }
}
