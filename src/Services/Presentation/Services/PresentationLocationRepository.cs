/*
 * Reads location records from the flat EF presentation context. One method projects every
 * PFLocation row into a list of LocationSummary, and the other reports whether more than one
 * location exists. Each method opens and disposes its own context.
 */
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.Services.Presentation.Core;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public class PresentationLocationRepository
    {
        internal PresentationLocationRepository(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        private ICompanyFile CompanyFile { get; set; }

        /// <summary>
        /// A new context is made on each call; the calling method's using block disposes it.
        /// </summary>
        private IEFFlatPresentationContext CreateEFFlatDataContext()
        {
            return DataContextFactory.GetEFFlatContext(CompanyFile);
        }

        [PLTransformation(PLTransformationComplexity.XS, PLTransformationStatus.Done)]
        public IList<ILocationSummary> GetLocationList()
        {
            using (var dataContext = CreateEFFlatDataContext())
            {
                // ToList runs the query before the using block disposes the context, so the
                // returned list no longer needs it. RecordID maps to Id, Identifier to LocationId,
                // Name to LocationName and IsVisible to IsActive.
                return (from location in dataContext.GetTable<PFLocation>()
                        select new LocationSummary
                        {
                            Id = location.RecordID,
                            LocationId = location.Identifier,
                            LocationName = location.Name,
                            IsActive = location.IsVisible,
                        }
                       ).Cast<ILocationSummary>().ToList();
            }
        }

        [PLTransformation(PLTransformationComplexity.XXS, PLTransformationStatus.Done)]
        public bool IsMultiLocation()
        {
            using (var dataContext = CreateEFFlatDataContext())
            {
                // Counts all location rows: 0 or 1 give false, and 2 or more give true.
                return dataContext.GetTable<PFLocation>().Count() > 1;
            }
        }
    }
}
