/*
 * Supplies job details for export by returning the export repository's job records unchanged. Only
 * the full list is overridden, so criteria-based retrieval is left to the base class. No data
 * context is created in this service.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Export;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.ServiceModel;

namespace VALNEVIK.Huxley.Services.Presentation.Services.Export
{
    [RegisterProfiledType(typeof(IJobPresentationExportService), VALNEVIK.Huxley.API.Configuration.ProductCode.Global, VALNEVIK.Huxley.API.Configuration.ComplianceRegion.Global)]
    [EndpointContract(typeof(IJobPresentationExportService))]
    public class JobPresentationExportService : PresentationExportService<IJobDetail>, VALNEVIK.Huxley.Presentation.API.Export.IJobPresentationExportService
    {
        public JobPresentationExportService(ICompanyFile companyFile) :base(companyFile)
        {
            
        }

        /// <summary>
        /// Get all items for export
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IJobDetail> GetAllItems()
        {
            // The repository result is returned directly; no fields are reformatted and no copy is
            // made here.
            return new PresentationExportRepository(CompanyFile).GetJob();
        }
    }
}
