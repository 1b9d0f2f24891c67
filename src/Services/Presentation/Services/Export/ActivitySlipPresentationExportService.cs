/*
 * Supplies activity slips for export, either all of them or narrowed by positional criteria. Both
 * paths load the slips through a new PresentationExportRepository for the company file. GetItems
 * then stacks deferred Where filters for an inclusive date range and for tag characters over the
 * sequence the repository returns, and runs them all with ToList only at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API.Export;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.ServiceModel;
namespace VALNEVIK.Huxley.Services.Presentation.Services.Export
{
    [RegisterProfiledType(typeof(IActivitySlipPresentationExportService))]
    [EndpointContract(typeof(IActivitySlipPresentationExportService))]
    public class ActivitySlipPresentationExportService : PresentationExportService<IActivitySlipDetail>, IActivitySlipPresentationExportService
    {
        public ActivitySlipPresentationExportService(ICompanyFile companyFile) : base(companyFile) { }
        public override IEnumerable<IActivitySlipDetail> GetAllItems()
        {
            var repo = new PresentationExportRepository(CompanyFile);
            return repo.GetActivitySlips();
        }


        /// <summary>
        /// The criteria are read by position: index 0 is the lower date bound, 1 the upper bound
        /// and 2 a string of tag characters. A missing, null or unparseable entry adds no filter,
        /// so an empty array returns every slip.
        /// </summary>
        public override IEnumerable<IActivitySlipDetail> GetItems(object[] criterias)
        {
            var repo = new PresentationExportRepository(CompanyFile);
            IEnumerable<IActivitySlipDetail> items = repo.GetActivitySlips();
            if (criterias.Count() > 0 && criterias[0] != null)
            {
                DateTime from;
                // Each bound goes through ToString and DateTime.TryParse, so it may arrive either
                // as a DateTime or as text.
                if (DateTime.TryParse(criterias[0].ToString(), out from))
                {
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
                        // Every character must be found in the slip's TagsList, so criterion "AB"
                        // keeps only slips whose tags contain both "A" and "B", and an empty
                        // string adds no filter. Each lambda captures its own chr because foreach
                        // declares a fresh variable per iteration.
                        items = items.Where(j => j.TagsList.Contains(chr.ToString()));
                    }

                }
            }
            // ToList evaluates the stacked filters once here, so the caller gets a finished list
            // rather than a deferred query.
            return items.ToList();
        }
    }
}
