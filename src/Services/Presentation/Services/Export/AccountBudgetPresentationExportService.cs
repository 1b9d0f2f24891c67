/*
 * Serves account budget details for export by asking the presentation export repository, built on
 * the current company file, for every budget; only the full-list query is overridden here, and the
 * other export members come from the generic base service.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Export;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.ServiceModel;

namespace VALNEVIK.Huxley.Services.Presentation.Services.Export
{
    [RegisterProfiledType(typeof(IAccountBudgetPresentationExportService))]
    [EndpointContract(typeof(IAccountBudgetPresentationExportService))]
    public class AccountBudgetPresentationExportService : PresentationExportService<IAccountBudgetDetails>, IAccountBudgetPresentationExportService
    {
        public AccountBudgetPresentationExportService(ICompanyFile companyFile)
            : base(companyFile)
        {
        }

        public override IEnumerable<IAccountBudgetDetails> GetAllItems()
        {
            // A new repository is created on each call, and unlike the sale and journal services
            // no flat data context is opened or passed to it.
            return new PresentationExportRepository(CompanyFile).GetAccountBudgets();
        }
    }
}
