/*
 * Exposes the account register queries as IPresentationAccountRegisterService for one company
 * file, registered under the profile and region named in its attributes and published as an
 * endpoint contract. Each method builds a fresh PresentationAccountRegisterRepository from
 * CompanyFile and returns its result unchanged. Apart from the company file, no state is kept
 * between calls.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.ServiceModel;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    [RegisterProfiledType(typeof(IPresentationAccountRegisterService), ProductCode.Lightning, ComplianceRegion.AUNZ)]
    [EndpointContract(typeof(IPresentationAccountRegisterService))]
    public class PresentationAccountRegisterService : IPresentationAccountRegisterService
    {
        public PresentationAccountRegisterService(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        public IApplication Application
        {
            // Read from the company file on every access rather than stored.
            get { return CompanyFile.Application; }
        }

        public ICompanyFile CompanyFile { get; private set; }

        public decimal GetTotalValueBetweenConversionDateAndDate(int accountId, int yearTo, int monthTo)
        {
            return new PresentationAccountRegisterRepository(CompanyFile).GetTotalValueBetweenConversionDateAndDate(accountId, yearTo, monthTo);
        }

        public decimal GetTotalValueBetweenDateRange(int accountId, int yearFrom, int monthFrom, int yearTo, int monthTo)
        {
            return new PresentationAccountRegisterRepository(CompanyFile).GetTotalValueBetweenDateRange(accountId, yearFrom, monthFrom, yearTo, monthTo);
        }

        /// <summary>
        /// Yields twelve monthly rows and one Period13 row for each account found; the repository
        /// handles how balance-sheet balances accumulate.
        /// </summary>
        public IList<IAccountRegisterMonthlySummary> GetMonthlySummaryForOneYear(IEnumerable<int> accountIds, int startYear, int startMonth)
        {
            return new PresentationAccountRegisterRepository(CompanyFile).GetMonthlySummaryForOneYear(accountIds, startYear, startMonth);
        }
    }
}
