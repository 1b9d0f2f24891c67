/*
 * Exposes account summary queries as a service endpoint. Each call creates a new repository on the
 * service's company file and returns its result unchanged. The attributes tie the class to the
 * IPresentationAccountsService contract.
 */
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.ServiceModel;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    [RegisterProfiledType(typeof(IPresentationAccountsService))]
    [EndpointContract(typeof(IPresentationAccountsService))]
    public class PresentationAccountsService : IPresentationAccountsService
    {
        public PresentationAccountsService(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        /// <summary>
        /// Read through the company file on each access rather than stored.
        /// </summary>
        public IApplication Application => CompanyFile.Application;
        public ICompanyFile CompanyFile { get; private set; }

        public IEnumerable<IAccountsSummary> GetAccountsSummary(AccountType type)
        {
            // A fresh repository per call means no state is held between calls; each repository
            // method opens and disposes its own data context.
            return new PresentationAccountsRepository(CompanyFile).GetAccountsSummary(type);
        }

        public IEnumerable<IAccountsSummary> GetProfitAndLossAccountsSummary()
        {
            return new PresentationAccountsRepository(CompanyFile).GetProfitAndLossAccountsSummary();
        }

        public IEnumerable<IAccountsSummary> GetBalanceSheetAccountsSummary()
        {
            return new PresentationAccountsRepository(CompanyFile).GetBalanceSheetAccountsSummary();
        }

        public IEnumerable<IAccountWizardSummary> GetAccountWizardSummary(AccountType type)
        {
            return new PresentationAccountsRepository(CompanyFile).GetAccountWizardSummary(type);
        }
    }
}
