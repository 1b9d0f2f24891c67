/*
 * Builds three balance sheet views for the company file: balances as at one date, a cash-basis
 * version of those balances, and a 13-period spreadsheet. The as-at list joins balance sheet
 * accounts from the presentation context with balances from ReportAccountBalanceHelper, totals
 * headers and applies the profit split. The cash version reuses that list and adjusts it with
 * accrual-minus-cash figures read from the flat context. The spreadsheet turns monthly account
 * registers into per-period arrays, fills the earnings accounts from profit and loss rows, totals
 * headers and returns only balance sheet accounts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using SD.LLBLGen.Pro.ORMSupportClasses;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.ARLive.CommonLedger;
using VALNEVIK.ARLive.CommonLedger.Utility;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;
using VALNEVIK.Huxley.Services.Presentation.Helper;


using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Reporting.ProfitAndLoss;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;


namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationAccountsReportsRepository
    {
        /// <summary>
        /// Returns one row per balance sheet account that has an entry in the helper's as-at
        /// balances, with header rows holding totals and the profit split already applied.
        /// </summary>
        public IEnumerable<IRptBalanceSheet> GetBalanceSheetList(DateTime asAt, Period13Options option)
        {
            var balanceHelper = new ReportAccountBalanceHelper(_companyFile);
            IReadOnlyList<AccountBalanceTotalSummary> balances = balanceHelper.GetAccountAsOfBalances(asAt, option);

            using (IEFPresentationContext entities = this.CreateEFDataContext())
            {
                // The accounts are loaded with ToList first because they are joined to the
                // in-memory balance list. This is an inner join, so an account with no matching
                // balance Id gets no row.
                var rows = entities.GetTable<PAccount>()
                    .Where(_ => BalanceSheetAccountTypeNumbers.Contains(_.AcctType))
                    .ToList()
                    .Join(balances, a => a.RecordID, b => b.Id, (a, b) => new RptBalanceSheet
                    {
                        Id = a.RecordID,
                        Identifier = a.Identifier,
                        AccountName = a.AccountName,
                        AccountType = (Huxley.API.Entities.AccountType)a.AcctType,
                        SubType = (SubAccountType)a.SubAcctType,
                        Level = a.ChartLevel,
                        IsHeader = a.IsHeader,
                        IsVisible = a.IsVisible,
                        ParentId = a.ParentPtr,
                        ShowReportSubTotal = false,
                        Balance = b.Amount,
                    }).ToList();

                // Headers are taken deepest level first. Each header's balance becomes the sum of
                // its direct children that are not headers, and replaces any balance it had from
                // the join.
                foreach (var header in rows.Where(_ => _.IsHeader).OrderByDescending(_ => _.Level))
                {
                    header.Balance = rows.Where(_ => _.ParentId == header.Id && !_.IsHeader).Sum(_ => _.Balance);
                }

                // The date comes from the end-of-financial-year day for the current fiscal year
                // and last fiscal month. An asAt later than that day selects OnlyCurrentYear for
                // the split; any other asAt selects CurrentYearPlusPreviousBfwd.
                var firstDayOfCurrentFiscalYear = DateUtility.GetEndOfFinancialYearDay(this.AccountingProperties.CurrentFiscalYear, this.AccountingProperties.LastFiscalMonth);
                rows.ApplyProfitSplit(this._companyFile, null, asAt, asAt > firstDayOfCurrentFiscalYear ? ProfitSplitOptions.OnlyCurrentYear : ProfitSplitOptions.CurrentYearPlusPreviousBfwd);

                return rows;
            }
        }

        /// <summary>
        /// Cash-basis balance sheet. The accrual rows from GetBalanceSheetList are passed to
        /// CalculateBalanceSheetCash with accrual-minus-cash figures taken at two dates.
        /// </summary>
        public IEnumerable<IRptBalanceSheet> GetBalanceSheetCashList(DateTime asAt, Period13Options option)
        {
            var helper = new ReportAccountBalanceHelper(_companyFile);
            var firstDayOfFinancialYear = helper.FirstDayOfFinancialYear(asAt);
            IEnumerable<AccountPaid> accountsMinusCashAtStartOfFiscalYear;
            IEnumerable<AccountPaid> accountsMinusCashAtPeriod;
            using (IEFFlatPresentationContext entities = this.CreateEFFlatDataContext())
            {
                IEFCoreDataSource<PFAccount> accounts = entities.GetTable<PFAccount>();
                var accountsList = accounts.Select(account => new Account { AccountId = account.RecordID, AcctType = account.AcctType }).ToList();
                var groupJournalLines = SumJournalLinesByTransactionIdAndAccountId(entities, asAt, option);
                // One second before the first day of the financial year gives the last moment of
                // the previous year, so this set is the position brought into the year. The next
                // call uses the same grouped journal lines at asAt.
                accountsMinusCashAtStartOfFiscalYear = GetAccountsAccrualMinusCash(entities, groupJournalLines, firstDayOfFinancialYear.AddSeconds(-1), option, accountsList);
                accountsMinusCashAtPeriod = GetAccountsAccrualMinusCash(entities, groupJournalLines, asAt, option, accountsList);
            }
            // The flat context is closed by this point. The Cast works because GetBalanceSheetList
            // creates RptBalanceSheet instances.
            var resultAccrual = GetBalanceSheetList(asAt, option);
            return CalculateBalanceSheetCash(resultAccrual.Cast<RptBalanceSheet>().ToList(), accountsMinusCashAtPeriod, accountsMinusCashAtStartOfFiscalYear);
        }

        /// <summary>
        /// Builds 13 period balances for each balance sheet account in the fiscal year that
        /// contains toDate, using fiscalPeriod and fiscalYear from the helper.
        /// </summary>
        public IEnumerable<IRptBalanceSheetMultiPeriodSpreadsheet> GetBalanceSheetMultiPeriodSpreadsheetList(DateTime toDate)
        {
            int fiscalPeriod, fiscalYear;
            var helper = new ReportAccountBalanceHelper(_companyFile);
            helper.GetFiscalPeriod(toDate, false, out fiscalYear, out fiscalPeriod);
            var profitAndLossHelper = new ProfitAndLossReportHelper(_companyFile, helper);

            using (IEFPresentationContext entities = this.CreateEFDataContext())
            {
                var firstDayOfFiscalYear = this.AccountingProperties.GetFiscalYearStart(fiscalYear);
                // When the fiscal year starts on or after the conversion date, balance sheet
                // registers are read from the month before conversion. Otherwise DateTime.MinValue
                // lets them be read from the start of history.
                var fromDateForBalanceSheets = firstDayOfFiscalYear >= this.AccountingProperties.ConvertDate.Date
                    ? this.AccountingProperties.ConvertDate.Date.AddMonths(-1)
                    : DateTime.MinValue;
                var lastDayOfFiscalYear = firstDayOfFiscalYear.AddYears(1).AddDays(-1);
                // Months are compared as year*100+month keys, so March 2024 is 202403. Balance
                // sheet accounts keep every register from the start month on. Other accounts keep
                // only the fiscal year's months, for example 202407 to 202506 for a year that
                // starts on 1 July 2024. GroupJoin below keeps every account, even one with no
                // registers.
                var accountRegisters = entities.GetTable<PAccountRegister>().Where(_ =>
                    (BalanceSheetAccountTypeNumbers.Contains(_.Account.AcctType) && (_.Year * 100 + _.Month) >= (fromDateForBalanceSheets.Year * 100 + fromDateForBalanceSheets.Month))
                    || (!BalanceSheetAccountTypeNumbers.Contains(_.Account.AcctType) && (_.Year * 100 + _.Month) >= (firstDayOfFiscalYear.Year * 100 + firstDayOfFiscalYear.Month) && (_.Year * 100 + _.Month) <= (lastDayOfFiscalYear.Year * 100 + lastDayOfFiscalYear.Month))
                ).ToList();

                // get account tpe balances for each period fiscalMonth up to the current period
                var accounts = entities.GetTable<PAccount>().ToList().GroupJoin(accountRegisters,
                    account => account.RecordID,
                    register => register.AccountId,
                    (account, registers) =>
                        new
                        {
                            Id = account.RecordID,
                            Identifier = account.Identifier,
                            AccountName = account.AccountName,
                            AccountType = (Huxley.API.Entities.AccountType)account.AcctType,
                            SubType = (Huxley.API.Entities.SubAccountType)account.SubAcctType,
                            Level = account.ChartLevel,
                            IsHeader = account.IsHeader,
                            IsVisible = account.IsVisible,
                            ParentId = account.ParentPtr,
                            ShowReportSubTotal = account.ReportSubtotal,
                            Periods =
                            helper.IsCurrentEarningAccount(account.RecordID)
                                ? new decimal[13]
                                : ReportAccountBalanceHelper.IsBalanceSheetAccount((Huxley.API.Entities.AccountType)account.AcctType)
                                    ? helper.GetBalanceSheetMultiPeriodSpreadsheetBalance(account, registers, fiscalPeriod, fiscalYear)
                                    : profitAndLossHelper.GetMultiPeriodSpreadsheetBalance(account, registers, fiscalPeriod, fiscalYear)
                        }).ToList();

                // SingleOrDefault throws if more than one account is the current earnings account.
                // Its Periods array was created as zeros, and because arrays can be changed,
                // writing into it changes the row that is returned.
                var accountCYEarning = accounts.SingleOrDefault(a => helper.IsCurrentEarningAccount(a.Id));
                if (accountCYEarning != null)
                {
                    var sumPLAccountPeriodBalances = 0m;
                    var profitAndLossAccounts = accounts.Where(a => !ReportAccountBalanceHelper.IsBalanceSheetAccount(a.AccountType) && !a.IsHeader).ToList();
                    // Only profit and loss rows that are not headers are summed, so header totals
                    // are not counted twice.
                    for (int period = 0, _ = 13; period < _; period++)
                    {
                        // The running total is reset at period 12, so the thirteenth period holds
                        // only its own net result. For example, income of 100 and expenses of 30
                        // in period 0, then income of 50 in period 1, give 70 and then 120.
                        if (period == 12)
                        {
                            sumPLAccountPeriodBalances = 0;
                        }
                        // Income and other income balances add to current earnings while every other
                        // profit and loss type is subtracted, so the current earnings row carries
                        // a cumulative year-to-date net profit for periods 0 to 11.
                        sumPLAccountPeriodBalances += profitAndLossAccounts.Sum(a => new[] { Huxley.API.Entities.AccountType.Income, Huxley.API.Entities.AccountType.OtherIncome }.Contains(a.AccountType) ? a.Periods[period] : -a.Periods[period]);
                        accountCYEarning.Periods[period] = sumPLAccountPeriodBalances;
                    }

                }
                // This applies only when the requested fiscal year is later than the helper's
                // current financial year. Then the earnings of the current year have not been
                // closed into retained earnings.
                if (helper.HelperFiscalPeriod.CurrentFinancialYear < fiscalYear)
                {
                    var accountPYEarning = accounts.SingleOrDefault(a => helper.IsRetainedEarningAccount(a.Id));
                    if (accountPYEarning != null)
                    {
                        // One second before the anniversary of the first day of the current fiscal
                        // year is the last moment of that year. Earnings as of that moment are
                        // added to retained earnings.
                        var firstDayOfFinancialYear = helper.FirstDayOfCurrentFiscalYear.Date.AddYears(1).AddSeconds(-1);
                        var pYearEarningBalances = helper.GetCurrentYearEarningsAsOfBalance(firstDayOfFinancialYear, Period13Options.This12And13Year, false);
                        // Only periods 0 to 11 get the brought-forward earnings; period 12 is left
                        // unchanged.
                        for (int i = 0; i < 12; i++)
                        {
                            accountPYEarning.Periods[i] += pYearEarningBalances;
                        }
                    }
                }

                // Headers are taken deepest first. Each period of a header becomes the sum of the
                // same period across its direct children that are not headers, and overwrites the
                // value the helpers computed.
                foreach (var header in accounts.Where(_ => _.IsHeader).OrderByDescending(_ => _.Level))
                {
                    for (int period = 0, _ = header.Periods.Length; period < _; period++)
                    {
                        header.Periods[period] = accounts.Where(a => a.ParentId == header.Id && !a.IsHeader).Sum(a => a.Periods[period]);
                    }
                }

                // Profit and loss rows are left out here. They were needed only to build the
                // current earnings figures, and the Periods arrays are passed on as they are.
                return accounts.Where(_ => ReportAccountBalanceHelper.IsBalanceSheetAccount(_.AccountType))
                            .Select(a => new RptBalanceSheetMultiPeriodSpreadsheet
                            {
                                Id = a.Id,
                                Identifier = a.Identifier,
                                AccountName = a.AccountName,
                                AccountType = a.AccountType,
                                SubType = a.SubType,
                                Level = a.Level,
                                IsHeader = a.IsHeader,
                                IsVisible = a.IsVisible,
                                ParentId = a.ParentId,
                                ShowReportSubTotal = a.ShowReportSubTotal,
                                Periods = a.Periods
                            }).ToList();
            }
        }
    }
}
