/*
 * Builds a multi-period profit and loss spreadsheet for the fiscal year that contains the end
 * date. Profit and loss accounts, and their register rows for that year's months, are loaded into
 * memory and joined by account id. The profit and loss helper turns each account's rows into
 * period balances. Header accounts are then overwritten with the sums of their direct children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Services.Presentation.Reporting.ProfitAndLoss;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting;

public partial class PresentationAccountsReportsRepository
{
    public IEnumerable<IRptProfitAndLossMultiPeriodSpreadsheet> GetProfitAndLossMultiPeriodSpreadsheetList(DateTime from, DateTime to)
    {
        var reportAccountBalanceHelper = new ReportAccountBalanceHelper(_companyFile);
        var profitAndLossHelper = new ProfitAndLossReportHelper(_companyFile, reportAccountBalanceHelper);
        // The fiscal year and period are taken from `to` alone.
        reportAccountBalanceHelper.GetFiscalPeriod(to, false, out var fiscalYear, out var fiscalPeriod);
        var firstDayOfFiscalYear = reportAccountBalanceHelper.FirstDayOfFinancialYear(fiscalYear);
        // One year after the first day, minus one day, gives the last day of the same fiscal year.
        var lastDayOfFiscalYear = firstDayOfFiscalYear.AddYears(1).AddDays(-1);
        using (IEFPresentationContext eFDataContext = CreateEFDataContext())
        {
            
            var entityQuery = eFDataContext.GetTable<PAccount>()
                .Where(_ => ProfitAndLossAccountTypeNumbers.Contains((int)_.AcctType)).ToList();

            // Year times 100 plus month turns each month into one ordered number. This lets the
            // range check span months across the calendar-year boundary.
            var entityRegisterQuery = eFDataContext.GetTable<PAccountRegister>()
                .Where(_ => 
                    ProfitAndLossAccountTypeNumbers.Contains((int) _.Account.AcctType) 
                    && firstDayOfFiscalYear.Year * 100 + firstDayOfFiscalYear.Month <= _.Year * 100 + _.Month 
                    && lastDayOfFiscalYear.Year * 100 + lastDayOfFiscalYear.Month >= _.Year * 100 + _.Month).ToList();
            
            // GroupJoin keeps accounts that have no register rows; they get an empty set of
            // registers.
            var accounts = entityQuery.GroupJoin(entityRegisterQuery, 
                      a => a.RecordID, 
                      a => a.AccountId, (account, registers) => new RptProfitAndLossMultiPeriodSpreadsheet()
                      {
                            Id = account.RecordID,
                            Identifier = account.Identifier,
                            AccountName = account.AccountName,
                            AccountType = (AccountType)account.AcctType,
                            SubType = (SubAccountType)account.SubAcctType,
                            Level = account.ChartLevel,
                            IsHeader = account.IsHeader,
                            IsVisible = account.IsVisible,
                            ParentId = account.ParentPtr,
                            ShowReportSubTotal = account.ReportSubtotal,
                            Periods = profitAndLossHelper.GetMultiPeriodSpreadsheetBalance(account, registers, fiscalPeriod, fiscalYear)
                      }).ToList();
            
            // Deepest headers are summed first. That way a nested header already holds its totals
            // when its parent header adds it.
            var headers = accounts.Where(a => a.IsHeader).OrderByDescending(a => a.Level);
            foreach (var header in headers)
            {
                // Any balances the helper gave a header are discarded and replaced by 13 slots.
                header.Periods = new decimal[13];
                // Only direct children by ParentId are summed. Deeper levels arrive through their
                // own headers.
                var childrenAccounts = accounts.Where(a => a.ParentId == header.Id).ToList();
                for(int i = 0; i < header.Periods.Length; i++)
                {
                    // A child with null Periods counts as zero.
                    header.Periods[i] = childrenAccounts.Sum(a => a.Periods?[i] ?? 0);
                }
            }
            return accounts;
        }

    }

}
