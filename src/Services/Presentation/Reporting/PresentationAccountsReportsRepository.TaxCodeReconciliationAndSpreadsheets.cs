/*
 * Builds tax-code reconciliation exception reports and multi-period balance sheet spreadsheets for
 * a partial repository class. The parents method asks the reconciliation helper for linked
 * accounts, groups them by account record, and compares the expected balance summed from the rows
 * with the actual balance at the end date. The children method rebuilds those parents, keeps the
 * one requested account, and turns its linked rows into debit or credit lines. The combo report
 * sorts the parents, picks the selected one, loads and sorts its children, then reorders the
 * parents and recalculates the selected parent's out-of-balance amount. The two spreadsheet
 * methods return one array of period values per account, keyed by AccountKey: one built from
 * actual balances and the other from budgets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Reports;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Services.Presentation.Reporting.ProfitAndLoss;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Services.Presentation.Services;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationAccountsReportsRepository
    {
        /// <summary>
        /// Returns one parent row per account record. Actual balances are read once at toDate. The
        /// expected balance is the sum over that account's linked rows, and the out-of-balance
        /// amount is expected minus actual.
        /// </summary>
        private IList<RptExceptionsTaxCodeReconciliationParent> GetExceptionsTaxCodeReconciliationParents(DateTime fromDate, DateTime toDate, string searchValue, bool historical, Period13Options option, bool is13PeriodOnly = true)
        {
            var accountBalances = this.GetExpectedAccountBalance(toDate, option, historical);
            var businessEventTypes = this.GetPJournalTypeMapping();
            var validJournalTypeList = this.GetPositiveAndNegativeJournalTypeMapping();
            // The summary and details methods are passed to the helper as delegates, together with
            // the journal type mappings and the entity's active or historical tax balance list.
            // The query fixes the sort to date ascending, whatever the caller later does.
            var linkedAccounts = ExceptionTaxCodeReconciliationReportHelper.LinkedAccountsInvolvedInAdjustments(
                new GetTaxReconciliationDataQuery()
                {
                    FromDate = fromDate,
                    ToDate = toDate,
                    SearchValue = searchValue,
                    SortColumn = ReportSortColumn.Date,
                    SortDirection = ReportOrder.Ascending,
                    Historical = historical,
                    Option = option,
                    BusinessEventTypes = businessEventTypes,
                    ValidJournalTypeList = validJournalTypeList,
                    TaxBalanceActiveHistoricalList = BusinessHelper.GetTaxBalanceActiveHistoricalList((int)SessionContext.Access.Entity.ID),
                },
                PresentationGetTaxReconciliationDataSummary,
                PresentationGetTaxReconciliationDataDetails,
                this.helper);

            return linkedAccounts
                .GroupBy(a => a.AccountRecordId)
                .Select(gr =>
                {
                    // Every row in a group shares the same AccountRecordId, so the first row
                    // supplies the name, description, identifier and type for the whole group.
                    var a = gr.First();
                    // A null record id is looked up as 0 in the actual balances. The parent's
                    // AccountRecordID still takes the group key unchanged.
                    var accountRecordid = a.AccountRecordId ?? 0;

                    decimal actualAccountBalanceAmount = accountBalances[accountRecordid];
                    decimal expectedAccountBalanceAmount = gr.Sum(aaa => GetExpectedAccountBalanceAmount(fromDate, toDate, aaa, option, helper));
                    // For example, an expected balance of 1,250 against an actual balance of 1,000
                    // gives an out-of-balance of 250. The "Possible Causes Of Exceptions" header
                    // is filled only when this difference is non-zero.
                    decimal outsideBalanceAmount = expectedAccountBalanceAmount - actualAccountBalanceAmount;
                    return new RptExceptionsTaxCodeReconciliationParent
                    {
                        AccountRecordID = gr.Key,
                        AccountDescription = a.AccountDescription,
                        AccountName = a.AccountName,
                        Identifier = a.AccountIdentifier,
                        AccountType = a.AccountType,
                        EndDate = toDate,
                        ActualAccountBalanceAmount = actualAccountBalanceAmount,
                        ExpectedAccountBalanceAmount = expectedAccountBalanceAmount,
                        OutOfBalanceAmount = outsideBalanceAmount,
                        PossibleExceptionsHeader = outsideBalanceAmount != default(decimal) ? "Possible Causes Of Exceptions" : string.Empty,
                    };
                })
                .ToList();
        }

        /// <summary>
        /// Returns the detail rows for a single account. It first runs the full parents pass with
        /// the same arguments so that each row can carry its parent's balances and descriptive
        /// fields. It then queries the linked accounts a second time and keeps only the rows for
        /// that account.
        /// </summary>
        public IList<RptExceptionsTaxCodeReconciliation> GetExceptionsTaxCodeReconciliationChildren(int accountId, DateTime fromDate, DateTime toDate, string searchValue, bool historical, Period13Options option, bool is13PeriodOnly = true)
        {
            var taxCodeTypes = this.GetPTaxCodeTypesMapping();
            var businessEventTypes = this.GetPJournalTypeMapping();
            var validJournalTypeList = this.GetPositiveAndNegativeJournalTypeMapping();
            var taxDict = this.ConvertTaxType();

            var accounts = new Dictionary<int, IRptExceptionsTaxCodeReconciliationParent>();
            // This call builds every parent, including a second helper query and a balance lookup,
            // only to pick out one account.
            foreach (var parent in this.GetExceptionsTaxCodeReconciliationParents(fromDate, toDate, searchValue, historical, option, is13PeriodOnly))
            {
                if (parent.AccountRecordID == accountId)
                {
                    // The parents are grouped by record id, so at most one parent can match here
                    // and Add never meets a duplicate key.
                    accounts.Add(accountId, parent);
                }
            }

            var linkedAccounts = ExceptionTaxCodeReconciliationReportHelper.LinkedAccountsInvolvedInAdjustments(
                new GetTaxReconciliationDataQuery()
                {
                    FromDate = fromDate,
                    ToDate = toDate,
                    SearchValue = searchValue,
                    SortColumn = ReportSortColumn.Date,
                    SortDirection = ReportOrder.Ascending,
                    Historical = historical,
                    Option = option,
                    BusinessEventTypes = businessEventTypes,
                    ValidJournalTypeList = validJournalTypeList,
                    TaxBalanceActiveHistoricalList = BusinessHelper.GetTaxBalanceActiveHistoricalList((int)SessionContext.Access.Entity.ID),
                },
                PresentationGetTaxReconciliationDataSummary,
                PresentationGetTaxReconciliationDataDetails,
                helper);

            // Rows are matched on AccountId, while the parents were grouped on AccountRecordId. A
            // row survives only if its AccountId equals the requested account's record id.
            var result = linkedAccounts
                .Where(a => accounts.ContainsKey(a.AccountId))
                .Select(a =>
                {
                    var parentData = accounts[a.AccountId];

                    // A row is a credit when it is flagged credit with a non-negative amount, or
                    // flagged debit with a negative amount. For example, a debit-flagged -40
                    // becomes a credit of 40. A null amount fails both comparisons and lands as a
                    // debit of 0.
                    bool isCredit = a.IsCredit && a.Amount >= 0 || !a.IsCredit && a.Amount < 0;
                    var amount = Math.Abs(a.Amount ?? 0);
                    // Exactly one of Debit or Credit gets the absolute amount and the other stays
                    // null. The parent object is attached by reference, so every row of this
                    // account shares it.
                    return new RptExceptionsTaxCodeReconciliation()
                    {
                        ID = a.Id,
                        IdNumber = a.Description,
                        SourceType = a.JournalType,
                        Source = ReportHelper.ConvertJournalTypeToSrc(a.JournalType),
                        Date = a.DateOccurred,
                        Memo = a.Memo,
                        Debit = isCredit ? default(decimal?) : amount,
                        Credit = isCredit ? amount : default(decimal?),
                        JobNumber = a.JobNumber,
                        Is13Period = a.Is13Period,
                        ModifiedDate = this.FiscalPeriodDateAsString(a.Date, a.Is13Period),
                        parentData = parentData,
                        AccountRecordID = parentData.AccountRecordID,
                        Identifier = parentData.Identifier,
                        AccountName = parentData.AccountName,
                        AccountDescription = parentData.AccountDescription,
                        AccountType = parentData.AccountType
                    };
                })
                .ToList();

            return result;
        }

        /// <summary>
        /// Produces per-period balances for every account. A current earnings account gets zeros.
        /// Balance sheet accounts use the balance sheet helper and all other accounts use the
        /// profit and loss helper. Current earnings are then folded into retained earnings, the
        /// current earnings account is removed, and header totals are rebuilt from their children.
        /// </summary>
        public IDictionary<AccountKey, decimal[]> GetBalanceSheetMultiPeriodSpreadsheet(bool includeCurrency)
        {
            var fiscalPeriod = AccountingProperties.FiscalPeriod;
            var fiscalYear = AccountingProperties.FiscalYear;
            var profitAndLossHelper = new ProfitAndLossReportHelper(
                                         fiscalPeriod,
                                         fiscalYear,
                                         _persistReportService);

            // The anonymous type's properties are read-only, but each Periods array can still be
            // changed in place. The retained earnings and header steps below depend on that.
            var accounts =
                _persistentAccountService.GetMultiple<PAccount>().Select(
                    account => new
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
                        Periods =
                            helper.IsCurrentEarningAccount(account.RecordID)
                                ? new decimal[13]
                                : ReportAccountBalanceHelper
                                    .IsBalanceSheetAccount((AccountType)account.AcctType)
                                    ? helper.GetBalanceSheetMultiPeriodSpreadsheetBalance(
                                        account,
                                        account.PAccountRegistersCollection,
                                        fiscalPeriod,
                                        fiscalYear)
                                    : profitAndLossHelper.GetMultiPeriodSpreadsheetBalance(
                                        account,
                                        account.PAccountRegistersCollection,
                                        fiscalPeriod,
                                        fiscalYear)
                    }).ToList();

            // Roll the current earnings into the retained earnings, so that the balance is included
            // on the spreadsheet even if the current earnings account isn't displayed.
            var retainedEarningsAccount = accounts.FirstOrDefault(a => helper.IsRetainedEarningAccount(a.Id));
            if (retainedEarningsAccount != null)
            {
                // The loop runs once per slot of the retained earnings array. The sum inside is
                // recomputed over all accounts for each slot.
                for (var i = 0; i < retainedEarningsAccount.Periods.Length; i++)
                {
                    // Header accounts are left out so that their totals are not counted twice.
                    // Income and OtherIncome add and every other profit and loss account
                    // subtracts. For example, income of 500 and expenses of 200 in a period add
                    // 300 to retained earnings for that period.
                    retainedEarningsAccount.Periods[i] += accounts
                        .Where(a => !a.IsHeader && !ReportAccountBalanceHelper.IsBalanceSheetAccount(a.AccountType))
                        .Sum(a => new[] { AccountType.Income, AccountType.OtherIncome }.Contains(a.AccountType) ? a.Periods[i] : -a.Periods[i]);
                }
            }

            // The current earnings account is removed only after the fold, so its row does not
            // reach the header sums or the returned dictionary.
            accounts.RemoveAll(a => helper.IsCurrentEarningAccount(a.Id));

            // Headers with higher Level values are processed first, so a nested header already
            // holds its total before its own parent sums it. Each header's array is overwritten
            // with the sum of its direct children, not added to.
            foreach (var header in accounts.Where(a => a.IsHeader).OrderByDescending(a => a.Level))
            {
                for (var i = 0; i < header.Periods.Length; i++)
                {
                    header.Periods[i] = accounts.Where(a => a.ParentId == header.Id).Sum(a => a.Periods[i]);
                }
            }

            // Each remaining account's period array becomes the value for a key made from its id,
            // name and type.
            return accounts.ToDictionary(acct => new AccountKey(acct.Id, acct.AccountName, acct.AccountType), acct => acct.Periods);
        }

        /// <summary>
        /// Builds per-period budget figures for the fiscal year that starts in the given year.
        /// Budgets are left-joined to the accounts and grouped per account. The budget amounts are
        /// laid over 13 monthly slots and folded through Rollup.
        /// </summary>
        public IDictionary<AccountKey, decimal[]> GetBalanceSheetMultiPeriodBudgetSpreadsheet(int year, bool includeCurrentFyBudgets, bool includeCurrency)
        {
            var calendarMonthId = presentationHelper.GetCalendarMonthId(AccountingProperties.FiscalPeriod, year);
            var startOfFy = presentationHelper.GetCalendarMonth(calendarMonthId).MonthDateTime;
            // A year that starts on the first of month M ends on the last day of month M+11.
            var endOfFy = startOfFy.AddMonths(12).AddDays(-1);

            // The current fiscal year is taken from today's UTC year. It bounds the opening
            // balances and the optional current-year budgets, separately from the requested year.
            var currentCalendarMonthId = presentationHelper.GetCalendarMonthId(AccountingProperties.FiscalPeriod, DateUtility.CurrentUtc().Year);
            var startOfCurrentFy = presentationHelper.GetCalendarMonth(currentCalendarMonthId).MonthDateTime;
            var endOfCurrentFy = startOfCurrentFy.AddMonths(12).AddDays(-1);

            // The current earnings account is dropped here. Its profit and loss balances reach
            // retained earnings through the opening balance sum instead.
            var openingBalances = presentationHelper.GetOpeningBalances(startOfCurrentFy, endOfCurrentFy)
                                .Where(a => a.Id != helper.CurrentEarningAccountId).ToList();
            // Budget rows with an AccountID of 0 or below are discarded before the join.
            var accountsBudget = this._persistentAccountService.GetMultiple(a => a.AccountBudgetsCollection, true).SelectMany(a => a.AccountBudgetsCollection).Where(j => j.AccountID > 0).ToArray();

            // Under the Mutable ledger version, accounts marked IgnoreForReporting are dropped
            // unless their id is in the helper's IgnoredAccountIds. Under other versions every
            // account is kept.
            var accounts = this._persistentAccountService.GetMultiple(a => a.ParentAccountCollection.AccountBudgetsCollection, true)
                                .Where(a => SessionContext.GeneralLedgerVersion != GeneralLedgerVersions.Mutable || !a.IgnoreForReporting || this.helper.IgnoredAccountIds.Contains(a.RecordID)).ToList();

            // The left join keeps accounts that have no budgets, giving them a single null entry.
            // That is why every later filter checks b != null.
            var budgetResults = (from account in accounts
                                 join accountBudget in accountsBudget on account.RecordID equals accountBudget.AccountID into tmpBudgets
                                 from budget in tmpBudgets.DefaultIfEmpty()
                                 group budget by new
                                 {
                                     Id = account.RecordID,
                                     account.Identifier,
                                     account.AccountName,
                                     AccountType = (AccountType)account.AcctType,
                                     SubType = (SubAccountType)account.SubAcctType,
                                     Level = account.ChartLevel,
                                     account.IsHeader,
                                     account.IsVisible,
                                     ParentId = account.ParentPtr,
                                     ShowReportSubTotal = account.ReportSubtotal,
                                     account.OpeningBalance
                                 } into g
                                 select new RptBalanceSheetMultiPeriodBudgetSpreadsheet
                                 {
                                     // Year and month are compared as Year*100+Month, so month 3
                                     // of year Y is Y*100+3. Periods joins slot offsets 0 to 12
                                     // from startOfFy to the budgets inside the requested year.
                                     // Slot 12 lies one month past endOfFy, so no budget joins it
                                     // and it enters Rollup as zero.
                                     Id = g.Key.Id,
                                     Identifier = g.Key.Identifier,
                                     AccountName = g.Key.AccountName,
                                     AccountType = g.Key.AccountType,
                                     SubType = g.Key.SubType,
                                     Level = g.Key.Level,
                                     IsHeader = g.Key.IsHeader,
                                     IsVisible = g.Key.IsVisible,
                                     ParentId = g.Key.ParentId,
                                     ShowReportSubTotal = g.Key.ShowReportSubTotal,
                                     OpeningBalance = g.Key.OpeningBalance
                                         + (includeCurrentFyBudgets
                                             ? g.Where(b => b != null && b.Year * 100 + b.Month >= startOfCurrentFy.Year * 100 + startOfCurrentFy.Month && !(b.Year * 100 + b.Month > endOfCurrentFy.Year * 100 + endOfCurrentFy.Month)).Sum(b => b.Amount)
                                             : decimal.Zero)
                                         + (helper.IsRetainedEarningAccount(g.Key.Id)
                                             ? openingBalances.Where(b => b.BalanceType == AccountBalanceType.ProfitNLoss).Sum(b => ReportAccountBalanceHelper.IsCredit(b.AccountType) ? b.Amount : -b.Amount)
                                             : decimal.Zero),
                                     Periods = (from a in Enumerable.Range(0, 13).Select(period => new { period, periodDate = startOfFy.AddMonths(period) })
                                                join tmpBudget in g.Where(b => b != null && b.Year * 100 + b.Month >= startOfFy.Year * 100 + startOfFy.Month && !(b.Year * 100 + b.Month > endOfFy.Year * 100 + endOfFy.Month))
                                                    on new { a.periodDate.Year, a.periodDate.Month } equals new { tmpBudget.Year, tmpBudget.Month } into periodBudgets
                                                from periodBudget in periodBudgets.DefaultIfEmpty()
                                                orderby a.period
                                                select periodBudget?.Amount ?? decimal.Zero)
                                               .Rollup(decimal.Zero, (accumulate, current) => accumulate + current)
                                               .ToArray()
                                 }).ToList();

            // Only the Periods arrays are returned, keyed by id, name and type.
            return budgetResults.ToDictionary(acct => new AccountKey(acct.Id, acct.AccountName, acct.AccountType), acct => acct.Periods);
        }

        /// <summary>
        /// Assembles the parent list, the selected parent's children, the selected index and a
        /// cross-check flag for the exception report. It always uses Period13Options.Base, with the
        /// 13-period flag taken from the session. The same sortOrderId governs both the parent sort
        /// and the child sort.
        /// </summary>
        public RptExceptionsTaxCodeReconciliationComboReport GetRptExceptionsTaxCodeReconciliationComboReport(int selectedAccountId, DateTime fromDate, DateTime toDate, int selectedCreationDateSortId, int selectedModificationDateSortId, bool isEnhanceTaxReconciliation, int sortColId, int sortOrderId, string searchValue, bool historical)
        {
            var combo = new RptExceptionsTaxCodeReconciliationComboReport();
            var accounts = this.GetExceptionsTaxCodeReconciliationParents(fromDate, toDate, searchValue, historical, Period13Options.Base, SessionContext.Access.Session.Is13ModeCY);
            var children = new List<RptExceptionsTaxCodeReconciliation>();

            // A sortColId of -1 sorts by description and then by name. Any unrecognised column
            // falls back to sorting by record id.
            switch (sortColId)
            {
                case -1:
                    accounts = sortOrderId == (int)SortOrder.Ascending ? accounts.OrderBy(acct => acct.AccountDescription).ThenBy(acct => acct.AccountName).ToList() : accounts.OrderByDescending(acct => acct.AccountDescription).ThenByDescending(acct => acct.AccountName).ToList();
                    break;
                case (int)AccountListColumns.Identifier:
                    accounts = sortOrderId == (int)SortOrder.Ascending ? accounts.OrderBy(acct => acct.Identifier).ToList() : accounts.OrderByDescending(acct => acct.Identifier).ToList();
                    break;
                case (int)AccountListColumns.AccountName:
                    accounts = sortOrderId == (int)SortOrder.Ascending ? accounts.OrderBy(acct => acct.AccountName).ToList() : accounts.OrderByDescending(acct => acct.AccountName).ToList();
                    break;
                case (int)AccountListColumns.AccountType:
                    accounts = sortOrderId == (int)SortOrder.Ascending ? accounts.OrderBy(acct => acct.AccountType).ToList() : accounts.OrderByDescending(acct => acct.AccountType).ToList();
                    break;
                default:
                    accounts = sortOrderId == (int)SortOrder.Ascending ? accounts.OrderBy(acct => acct.AccountRecordID).ToList() : accounts.OrderByDescending(acct => acct.AccountRecordID).ToList();
                    break;
            }

            // The index stays 0 when no account is selected, the list is empty, or the selected id
            // is not found.
            var parentIndex = 0;
            combo.Parents = accounts;

            if (accounts.Count > 0)
            {
                if (selectedAccountId > 0)
                {
                    var found = false;
                    foreach (var acct in accounts)
                    {
                        if (acct.AccountRecordID == selectedAccountId)
                        {
                            found = true;
                            break;
                        }

                        parentIndex++;
                    }

                    if (!found)
                    {
                        parentIndex = 0;
                    }
                }

                // Children are loaded for the parent at parentIndex in the sorted list. A null
                // record id is passed as 0.
                var detail = this.GetExceptionsTaxCodeReconciliationChildren(accounts[parentIndex].AccountRecordID ?? 0, fromDate, toDate, searchValue, historical, Period13Options.Base, SessionContext.Access.Session.Is13ModeCY);
                if (isEnhanceTaxReconciliation == false)
                {
                    children.AddRange(detail);
                }
                else if (detail.Count() > 0)
                {
                    children.AddRange(detail);
                }
            }

            combo.Children = children;

            combo.ParentIndex = parentIndex;

            // A date sort orders by Date and then by IdNumber. Any other value sorts by IdNumber
            // alone.
            switch (selectedCreationDateSortId)
            {
                case (int)ReportSortColumn.Date:
                    combo.Children = sortOrderId == (int)SortOrder.Ascending ? combo.Children.OrderBy(h => h.Date).ThenBy(h => h.IdNumber).ToList() : combo.Children.OrderByDescending(h => h.Date).ThenByDescending(h => h.IdNumber).ToList();
                    break;

                default:
                    combo.Children = sortOrderId == (int)SortOrder.Ascending ? combo.Children.OrderBy(h => h.IdNumber).ToList() : combo.Children.OrderByDescending(h => h.IdNumber).ToList();
                    break;
            }

            // When modification date is chosen, this sort replaces the order applied just above.
            switch (selectedModificationDateSortId)
            {
                case (int)ReportSortColumn.ModificationDate:
                    combo.Children = sortOrderId == (int)SortOrder.Ascending ? combo.Children.OrderBy(h => h.ModifiedDate).ToList() : combo.Children.OrderByDescending(h => h.ModifiedDate).ToList();
                    break;
            }

            // Descending sort of the combo, so that when the parent element is replaced with data for another account,
            // the user is directed to the top of the results. Otherwise, the currently-selected combo option index
            // will be applied to the new data which could lead to confusion, because the viewable records need to be scrolled down
            // to view the currently-selected parent AccountName, Debit, Credit.
            combo.Parents = combo.Parents.OrderByDescending(_ => _.AccountDescription).ThenByDescending(_ => _.AccountName).ToList();

            // Only the selected parent's out-of-balance amount is recalculated, from the children's
            // credit and debit flags. CrossCheck is set to the negation of Item2.
            if (combo.Parents.Count > 0)
            {
                // The selected parent is read from the list before it was reordered, then located
                // again in the reordered Parents. Because both lists hold the same objects,
                // updating it also updates the entry in combo.Parents.
                var selectedParent = accounts[parentIndex];
                combo.ParentIndex = combo.Parents.IndexOf(selectedParent);
                // The calculator receives the parent's current out-of-balance amount and the
                // children's IsCredit and IsDebit flags, in the children's final order.
                var calculateResult = CalculatorHelper.CalculateReportBalance(selectedParent.OutOfBalanceAmount, combo.Children.Select(c => c.IsCredit).ToList(), combo.Children.Select(c => c.IsDebit).ToList());
                selectedParent.OutOfBalanceAmount = calculateResult.Item3;
                combo.CrossCheck = !calculateResult.Item2;
            }

            return combo;
        }
    }
}
