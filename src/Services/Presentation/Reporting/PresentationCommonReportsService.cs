/*
 * Gives callers reference lists for reports (currencies, referral sources, shipping methods), one
 * user's report preferences and lists of recurring transactions, all drawn from the company file
 * passed in at construction. Each public method builds a new PresentationCommonReportsRepository
 * over CompanyFile and hands its arguments through unchanged, returning whatever that repository
 * returns. The company file is the only state, so calls are independent and can be made in any
 * order.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.ServiceModel;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    [RegisterProfiledType(typeof(IPresentationCommonReportsService), ProductCode.All)]
    [EndpointContract(typeof(IPresentationCommonReportsService))]
    public class PresentationCommonReportsService : IPresentationCommonReportsService
    {
        public PresentationCommonReportsService(ICompanyFile companyFile)
        {
            // The company file is stored without a null check, and Application dereferences it on
            // every read.
            CompanyFile = companyFile;
        }

        #region IService implementation

        /// <summary>
        /// Application is not stored; it is read through CompanyFile each time.
        /// </summary>
        public IApplication Application { get { return CompanyFile.Application; } }

        public ICompanyFile CompanyFile { get; private set; }

        #endregion IService implementation

        /// <summary>
        /// A fresh repository is created per call and nothing is cached in this service, so each
        /// call goes back to the repository.
        /// </summary>
        public IEnumerable<IRptCurrency> GetCurrencyList()
        {
            return new PresentationCommonReportsRepository(CompanyFile).GetCurrencyList();
        }

        public IEnumerable<IRptReferralSource> GetReferralSourceList()
        {
            return new PresentationCommonReportsRepository(CompanyFile).GetReferralSourceList();
        }

        public IEnumerable<IRptShippingMethod> GetShippingMethodList()
        {
            return new PresentationCommonReportsRepository(CompanyFile).GetShippingMethodList();
        }

        public IRptUserPreferences GetUserPreferences(int userId)
        {
            return new PresentationCommonReportsRepository(CompanyFile).GetUserPreferences(userId);
        }

        /// <summary>
        /// transactionType, statusType and getLayout are passed through as given; this service
        /// applies no filtering of its own.
        /// </summary>
        public IEnumerable<IRptRecurringTransaction> GetRecurringTransactionsList(int transactionType, int statusType, bool getLayout)
        {
            return new PresentationCommonReportsRepository(CompanyFile).GetRecurringTransactionsList(transactionType, statusType, getLayout);
        }

        public IEnumerable<IRptRecurringTransaction> GetToDoRecurringTransactionsList(int transactionType, DateTime asOfDate)
        {
            return new PresentationCommonReportsRepository(CompanyFile).GetToDoRecurringTransactionsList(transactionType, asOfDate);
        }
    }
}
