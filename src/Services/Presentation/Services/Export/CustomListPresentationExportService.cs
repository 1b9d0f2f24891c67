/*
 * Passes the company file's custom list straight from the export repository for export, with no
 * data context, filtering or formatting. Only GetAllItems is overridden, so criteria-based
 * retrieval is whatever the base class provides.
 */
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Export;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;
using VALNEVIK.Huxley.Presentation.Core;
using System.Collections.Generic;
using VALNEVIK.Huxley.ServiceModel;

namespace VALNEVIK.Huxley.Services.Presentation.Services.Export
{
    [RegisterProfiledType(typeof(ICustomListPresentationExportService), VALNEVIK.Huxley.API.Configuration.ProductCode.Global, VALNEVIK.Huxley.API.Configuration.ComplianceRegion.Global)]
    [EndpointContract(typeof(ICustomListPresentationExportService))]
    public class CustomListPresentationExportService : PresentationExportService<ICustomListDetails>, ICustomListPresentationExportService
    {
        public CustomListPresentationExportService(ICompanyFile companyFile) :base(companyFile)
        {
            
        }

        public override IEnumerable<ICustomListDetails> GetAllItems()
        {
            // Returns the repository result as given, without copying it into a list.
            return new PresentationExportRepository(CompanyFile).GetCustomList();
        }
    }
}
