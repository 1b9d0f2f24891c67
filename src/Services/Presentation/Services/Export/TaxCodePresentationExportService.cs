/*
 * Serves a company's tax code details for export. Retrieval by criteria is left to the base class,
 * which throws NotSupportedException.
 */
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Export;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Entities;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.ServiceModel;
using System.Collections.Generic;
using VALNEVIK.Huxley.Services.Presentation.Services.Export;

namespace VALNEVIK.Huxley.Services.Presentation.Services.Export
{
    [RegisterProfiledTypeAttribute(typeof(ITaxCodePresentationExportService))]
    [EndpointContractAttribute(typeof(ITaxCodePresentationExportService))]
    public class TaxCodePresentationExportService : PresentationExportService<ITaxCodeDetail>, ITaxCodePresentationExportService
    {
        public TaxCodePresentationExportService(ICompanyFile companyFile) : base(companyFile) { }

        public override IEnumerable<ITaxCodeDetail> GetAllItems()
        {
            // Each call builds a new repository for the stored company file and returns its
            // GetTaxCodes result unchanged, and no repository is kept between calls.
            return new PresentationExportRepository(CompanyFile).GetTaxCodes();
        }
    }
}
