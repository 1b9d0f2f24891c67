/*
 * Supplies inventory item details for export by returning the export repository's item list
 * unchanged. Only GetAllItems is overridden, so criteria-based retrieval falls to the base class.
 * No data context is opened here.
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
    [RegisterProfiledType(typeof(IItemPresentationExportService), VALNEVIK.Huxley.API.Configuration.ProductCode.Global, VALNEVIK.Huxley.API.Configuration.ComplianceRegion.Global)]
    [EndpointContract(typeof(IItemPresentationExportService))]
    public class ItemPresentationExportService : PresentationExportService<IItemDetail>, IItemPresentationExportService
    {
        public ItemPresentationExportService(ICompanyFile companyFile) :base(companyFile)
        {
            
        }

        public override IEnumerable<IItemDetail> GetAllItems()
        {
            // The repository sequence is returned as given, with no identifier formatting or list
            // copy.
            return new PresentationExportRepository(CompanyFile).GetItems();
        }    
    }
}
