/*
 * Reads the chart of accounts as report rows. Each account is left-joined to its bank details
 * where there are any, the current earnings account is flagged, and the profit split is applied to
 * the list after the query has run.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts;
using VALNEVIK.ARLive.CommonLedger;
using VALNEVIK.Huxley.API.Entities;
using Microsoft.EntityFrameworkCore;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationAccountsReportsRepository
    {
        /// <summary>
        /// Returns one summary row per account and bank detail pair. Because the join is a left
        /// join, an account with no bank detail still gets one row with its bank fields null, and
        /// an account with several detail rows yields one row for each.
        /// </summary>
        public IEnumerable<IRptAccountSummary> GetAccountList()
        {
            // The current earnings account id is read before the data context opens. Inside the
            // query it is only compared against each record id.
            var currentEarningAccountId = new ReportAccountBalanceHelper(_companyFile).CurrentEarningAccountId;

            using (var efDataContext = CreateEFDataContext())
            {
                var pAccountQueryable = efDataContext.GetTable<PAccount>();
                var pAccountBankDetailQueryable = efDataContext.GetTable<PAccountBankDetail>();

                // The into/DefaultIfEmpty pair makes this a left outer join. That is why every
                // bank field below checks the detail for null before it reads from it.
                var rptAccountSummaries = (from account in pAccountQueryable
             join accountBankDetail in pAccountBankDetailQueryable
             on account.RecordID equals accountBankDetail.AccountRecordId into accountBankDetailTemp
             from accountBankDetail in accountBankDetailTemp.DefaultIfEmpty()
             select new RptAccountSummary
             {
                 Id = account.RecordID,
                 Identifier = account.Identifier,
                 AccountName = account.AccountName,
                 AccountDescription = account.AccountDescription,
                 SubType = (SubAccountType)account.SubAcctType,
                 AccountType = (AccountType)account.AcctType,
                 IsHeader = account.IsHeader,
                 IsPostable = !account.IsHeader && !account.PostingDisabled,
                 CurrentBalance = account.AccountBalance.CurrentBalance,
                 Level = (int)account.ChartLevel, // 21134
                 TaxCodeId = account.TaxCode.RecordID,
                 TaxCode = account.TaxCode.Code,
                 TaxDescription = account.TaxCode.Description,
                 IsVisible = account.IsVisible,
                 ClassificationForStatementOfCashFlow = (CashFlowClassification)account.ClassificationForStatementOfCashFlow,
                 AccountantLinkCode = account.AccountantLinkCode,
                 BankNumber = accountBankDetail != null ? accountBankDetail.BankingDetails.BankNumber : null, // 20184
                 BankAccountNumber = accountBankDetail != null ? (accountBankDetail.CreateBankFile ? accountBankDetail.BankingDetails.ABAAccountNumber : accountBankDetail.BankingDetails.AccountNumber) : null,
                 BankAccountName = accountBankDetail != null ? accountBankDetail.BankingDetails.AccountName : null,
                 CompanyTradingName = accountBankDetail != null ? accountBankDetail.CompanyTradingName : null,
                 BankCode = accountBankDetail != null ? accountBankDetail.BankCode : null,
                 DirectEntryUserId = accountBankDetail != null ? accountBankDetail.DirectEntryUserId : null,
                 ParentId = account.ParentPtr,
                 IsCurrentYearEarning = account.RecordID == currentEarningAccountId // 18404
             }).ToList();

            // ApplyProfitSplit runs on the list already loaded into memory. The list is returned
            // from inside the using block, but it no longer needs the context.
            rptAccountSummaries.ApplyProfitSplit(_companyFile);
            return rptAccountSummaries;
            }
        }
    }
}
