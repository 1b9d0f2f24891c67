/*
 * Serves banking report data for a company file. Each report method creates a new
 * PresentationBankingReportsRepository for the held CompanyFile and returns that repository's
 * result for the same arguments. The service itself holds no state apart from CompanyFile, which
 * is set once in the constructor. Its class attributes register it as the
 * IPresentationBankingReportsService implementation for the CommonLedger product in every
 * compliance region and expose it as that endpoint contract.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    using System;
    using System.Collections.Generic;
    using VALNEVIK.Huxley.API.Configuration;
    using VALNEVIK.Huxley.API.Core;
    using VALNEVIK.Huxley.API.Enums;
    using VALNEVIK.Huxley.API.Services.Core;
    using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
    using VALNEVIK.Huxley.Presentation.API;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Banking;
    using VALNEVIK.Huxley.ServiceModel;
    using VALNEVIK.Huxley.Services.Presentation.Reporting;

    [RegisterProfiledType(typeof(IPresentationBankingReportsService), ProductCode.CommonLedger, ComplianceRegion.All)]
    [EndpointContract(typeof(IPresentationBankingReportsService))]
    public class PresentationBankingReportsService : IPresentationBankingReportsService
    {
        /// <summary>
        /// The company file is stored as given, with no null check. A null here only fails later,
        /// when Application or a report method reads it.
        /// </summary>
        public PresentationBankingReportsService(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        /// <summary>
        /// Read through CompanyFile on each access, so it always matches the company file's current
        /// Application.
        /// </summary>
        public IApplication Application
        {
            get { return CompanyFile.Application; }
        }

        public ICompanyFile CompanyFile { get; private set; }

        /// <summary>
        /// Each call constructs a fresh repository, so no repository object is reused between
        /// report calls.
        /// </summary>
        public IEnumerable<IRptBankRegister> GetBankRegisterList(DateTime dateFrom, DateTime dateTo)
        {
            return new PresentationBankingReportsRepository(CompanyFile).GetBankRegisterList(dateFrom, dateTo);
        }

        public IEnumerable<IRptBankDepositSlip> GetBankDepositSlip(DateTime DateFrom, DateTime DateTo, Period13Options option)
        {
            return new PresentationBankingReportsRepository(CompanyFile).GetBankDepositSlip(DateFrom, DateTo, option);
        }

        public IEnumerable<IRptUndepositedFunds> GetUndepositedFunds(DateTime asOfDate)
        {
            return new PresentationBankingReportsRepository(CompanyFile).GetUndepositedFunds(asOfDate);
        }

        public IEnumerable<IRptUnprocessedElectronicPayments> GetUnprocessElectronicPayment(DateTime asOfDate)
        {
            return new PresentationBankingReportsRepository(CompanyFile).GetUnprocessElectronicPayment(asOfDate);
        }

        public IEnumerable<IRptElectronicPayments> GetElectronicPayments(DateTime dateFrom, DateTime dateTo)
        {
            return new PresentationBankingReportsRepository(CompanyFile).GetElectronicPayments(dateFrom, dateTo);
        }

        /// <summary>
        /// accountIds and printFromUI are passed through unchanged. What they select or change is
        /// decided by the repository.
        /// </summary>
        public IEnumerable<IRptReconciliation> GetReconciliation(IEnumerable<int> accountIds, DateTime asOfDate, bool printFromUI)
        {
            return new PresentationBankingReportsRepository(CompanyFile).GetReconciliation(accountIds, asOfDate, printFromUI);
        }

        public IEnumerable<IRptMPowerBankAccount> GetMPowerBankAccount()
        {
            return new PresentationBankingReportsRepository(CompanyFile).GetMPowerBankAccount();
        }

        public IEnumerable<IRptStatementOfCashFlow> GetStatementOfCashFlow(DateTime dateFrom, DateTime dateTo, Period13Options p13Option)
        {
            return new PresentationBankingReportsRepository(CompanyFile).GetStatementOfCashFlow(dateFrom, dateTo, p13Option);
        }

        /// <summary>
        /// Forwards a single account id and returns the repository's sequence of dates for that
        /// account.
        /// </summary>
        public IEnumerable<DateTime> GetTransactionDate(int accountId)
        {
            return new PresentationBankingReportsRepository(CompanyFile).GetTransactionDate(accountId);
        }
    }
}
