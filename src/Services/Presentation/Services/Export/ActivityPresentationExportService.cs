/*
 * Supplies activity details for export by closing the generic export base over IActivityDetail.
 * GetAllItems fetches the activities from a PresentationExportRepository bound to the service's
 * company file. GetItems is not overridden here, so any criteria handling comes from the base
 * class.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API.Export;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.ServiceModel;
namespace VALNEVIK.Huxley.Services.Presentation.Services.Export
{
    [RegisterProfiledType(typeof(IActivityPresentationExportService))]
    [EndpointContract(typeof(IActivityPresentationExportService))]
    public class ActivityPresentationExportService : PresentationExportService<IActivityDetail>, IActivityPresentationExportService
    {
        public ActivityPresentationExportService(ICompanyFile companyFile) : base(companyFile) { }
        public override IEnumerable<IActivityDetail> GetAllItems()
        {
            // A new repository is built on every call, so nothing is kept between exports.
            var repo = new PresentationExportRepository(CompanyFile);
            return repo.GetActivities();
        }
    }
}
