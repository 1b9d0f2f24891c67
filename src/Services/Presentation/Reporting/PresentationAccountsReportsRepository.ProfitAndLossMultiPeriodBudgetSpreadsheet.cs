/*
 * Builds the rows of a multi-period profit and loss budget spreadsheet for the financial year that
 * contains a given date. It also declares the small private row and entity-holder classes used by
 * this repository's report queries. The list method turns the date into a financial year and
 * derives that year's first and last day. It loads every account whose type is not a balance sheet
 * type and pairs each one with its budget rows whose year and month fall in that range. Each pair
 * is mapped by CreateData while the data context is still open, and ProfitAndLossAccount and
 * AccountWithBudget map account fields to the same display shape.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using PAccount = VALNEVIK.Huxley.Presentation.Entities.EF.PAccount;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationAccountsReportsRepository 
    {
        #region Privates

        private static readonly int[] RefundBusinessEventType = { 12, 15 };

        private static readonly int[] DebitAccounts = { 1, 5, 6, 9 };

        #endregion

        #region 174382, 189108, 199001

        #region GetProfitAndLossMultiPeriodBudgetSpreadsheetList
        /// <summary>
        /// 174382, 189108, 199001
        /// </summary>
        public IEnumerable<IRptProfitAndLossMultiPeriodBudgetSpreadsheet> GetProfitAndLossMultiPeriodBudgetSpreadsheetList(DateTime asAt)
        {
            int year;
            int period;

            // Works out which financial year asAt falls in, using the configured last fiscal month
            // and current fiscal year; that year feeds the date range below.
            DateUtility.GetFinancialYearAndPeriod(asAt, false,
                this.AccountingProperties.LastFiscalMonth,
                this.AccountingProperties.CurrentFiscalYear,
                out year,
                out period);

            var from = ReportAccountBalanceHelper.FirstDayOfFinancialYear(this.AccountingProperties, year);
            // The range ends the day before the next financial year starts, so both ends are
            // inclusive: if from were 1 July 2023, to would be 30 June 2024.
            var to = from.AddYears(1).AddDays(-1);
            // Balance sheet types are cast to short so they can be compared with the account type
            // column in the filter below; accounts of these types are left out of the report.
            var excludedAccountTypes = ReportAccountBalanceHelper.BalanceSheetAccounts().Select(t => (short)t).ToList();

            using (var db = CreateEFDataContext())
            {
                var acmi = new
                {
                    from = from,
                    to = to,
                    excludedAccountTypes = excludedAccountTypes
                };

                // Loads every account whose type is not in the excluded list into memory, so the
                // join below runs over this list in memory while the budget filter stays on the
                // table query.
                var accounts = db.GetTable<PAccount>().Where(account => !acmi.excludedAccountTypes.Contains(account.AcctType)).ToList();

                // A group join: each account appears once with all of its budget rows, and an
                // account with no budget in range still appears with an empty budget set. Year and
                // month are compared as a pair and the day is ignored, so with from 1 July 2023
                // and to 30 June 2024, rows for 2023/7 through 2024/6 are kept while 2023/6 and
                // 2024/7 are not.
                var query =
                    from account in accounts
                    join budget in db.GetTable<PAccountBudget>()
                        .Where(
                            budget =>
                                (budget.Year > acmi.@from.Year ||
                                 (budget.Year == acmi.@from.Year && budget.Month >= acmi.@from.Month)) &&
                                (budget.Year < acmi.to.Year ||
                                 (budget.Year == acmi.to.Year && budget.Month <= acmi.to.Month))
                        ) on
                        account.RecordID equals budget.AccountId into budgets
                    select new { Account = account, Budgets = budgets };

                // Materializes the account and budget pairs while the context is open.
                var list = query.ToList();

                var parentLookup = list
                    .Where(item => item.Account.ParentPtr != null)
                    .ToLookup(item => item.Account.ParentPtr);

                // Each pair is mapped through CreateData, and ToList forces that mapping to run
                // before the using block disposes the context.
                return list.Select(this.CreateData).ToList();
            }
        }

        #endregion

        #endregion
        #region 172341

        /// <summary>
        /// Always returns an empty sequence, whatever sessionId is given.
        /// </summary>
        [Obsolete]
        public IEnumerable<IRptSession> GetSession(int sessionId)
        {
            return Enumerable.Empty<IRptSession>();
        }

        #endregion

        #region Private Classes

        /// <summary>
        /// Pairs an amount due with its foreign counterpart as two decimals.
        /// </summary>
        internal class TotalAmountOutstanding
        {
            internal decimal TotalAmountDue { get; set; }

            internal decimal TotalAmountDueForeign { get; set; }
        }

        /// <summary>
        /// A flat row describing one account's link to a business event, carrying the journal,
        /// dates, memo, amount, job and credit details together.
        /// </summary>
        private class AccountLinkedToBusinessEvent
        {
            public int AccountId { get; set; }

            public int Id { get; set; }

            public string Description { get; set; }

            public int JournalType { get; set; }

            public DateTime DateOccurred { get; set; }

            public string Memo { get; set; }

            /// <summary>
            /// Amount is nullable, so a row can carry no amount at all.
            /// </summary>
            public decimal? Amount { get; set; }

            public string JobNumber { get; set; }

            public bool Is13Period { get; set; }

            public DateTime Date { get; set; }

            // Needed to determine whether a general ledger transaction should be associated with the tax fields when there are multiple tax codes
            public int TaxTransactionId { get; set; }

            public bool IsCredit { get; set; }

            public int Type { get; set; }
        }

        /// <summary>
        /// The queryable class to determine the total amount of a job budget.
        /// 
        /// Beside storing the information of the budget, it also stores the opening balance
        /// of the budget in this period.
        /// 
        /// This opening balance is calculated by summing up all the balance entries of this 
        /// budget till the corresponding first day of this period.
        /// </summary>
        private class BudgetHistorySummary
        {
            public decimal OpeningBalance { get; set; }

            public int JobId { get; set; }

            public string JobNumber { get; set; }

            public string JobName { get; set; }

            public int AccountId { get; set; }

            public short AcctType { get; set; }

            public string AccountIdentifier { get; set; }

            public string AccountName { get; set; }

            public decimal Budget { get; set; }
        }

        /// <summary>
        /// Holds one job, job budget, job balance and account entity together as a single
        /// intermediate row.
        /// </summary>
        private class BudgetHistoryQueryDto
        {
            public PJob Job { get; set; }

            public PJobBudget JobBudget { get; set; }

            public PJobBalance JobBalance { get; set; }

            public PAccount Account { get; set; }
        }

        /// <summary>
        /// One year and month of job register figures, with cost, expense and income kept apart
        /// from their 13th-period counterparts.
        /// </summary>
        private class JobRegisterHistory
        {
            public int Year { get; set; }

            public int Month { get; set; }

            public decimal Cost { get; set; }

            public decimal Expense { get; set; }

            public decimal Income { get; set; }

            /// <summary>
            /// The 13th period for Cost, Expense and Income.
            /// </summary>
            public decimal Cost13Period { get; set; }

            public decimal Expense13Period { get; set; }

            public decimal Income13Period { get; set; }
        }

        /// <summary>
        /// Keeps the creation business event, its journal transaction and the
        /// payment-apply-to-refund business event line together as one row.
        /// </summary>
        private class PaymentApplyToRefundCashQueryable
        {
            public PFBusinessEvent CreationBusinessEvent { get; set; }

            public PFJournalTransaction CreationTransaction { get; set; }

            public PFBusinessEventLine PaymentApplyToRefundBel { get; set; }
        }

        /// <summary>
        /// This Account keeps AcctType as an int, unlike the short used by AccountWithBudget.
        /// </summary>
        private class Account
        {
            public int AccountId { get; set; }

            public int AcctType { get; set; }
        }

        /// <summary>
        /// Extends Account with a net amount, so a paid row carries the account key, type and
        /// amount.
        /// </summary>
        private class AccountPaid : Account
        {
            public decimal NetAmount { get; set; }
        }

        /// <summary>
        /// This is intermediate result set for RTAInformation queries
        /// </summary>
        private class BusinessEventAccountPaid
        {
            /// <summary>
            /// AccountId is nullable, so a row can exist without an account.
            /// </summary>
            public int? AccountId { get; set; }

            public decimal Amount { get; set; }

            public decimal PaidAmount { get; set; }
        }

        /// <summary>
        /// One journal line reduced to its transaction key, account key, amount and credit flag;
        /// both keys are nullable.
        /// </summary>
        private class GroupJournalLine
        {
            public int? JournalTransactionRecordId { get; set; }

            public int? AccountRecordId { get; set; }

            public decimal Amount { get; set; }

            public bool IsCredit { get; set; }
        }

        /// <summary>
        /// -Final Intermediate Queryable object for IQueryableToDetailSource
        /// </summary>
        private class BusinessEventAccount
        {
            /// <summary>
            /// Flattens a payment-apply-to-refund business event together with the business event
            /// and journal line that created it; only some of its identifiers are nullable.
            /// </summary>
            public int PaymentApplyToRefundCreationBeId { get; set; }

            public int JournalTransactionID { get; set; }

            public int? ApplyFromCreationBeId { get; set; }

            public int? CreationAccountId { get; set; }

            public decimal CreationJlAmount { get; set; }

            public decimal CreationCachedTotalAmount { get; set; }

            public bool IsCredit { get; set; }

            public decimal CashTransactionAmount { get; set; }

            public int? PaymentApplyToRefundBeId { get; set; }

            public int PaymentApplyToRefundBeType { get; set; }

            public decimal PaymentApplyToRefundBelAmount { get; set; }

            /// <summary>
            /// GreatThanAsAt is a plain stored flag; nothing in this class computes it.
            /// </summary>
            public bool GreatThanAsAt { get; set; }
        }

        /// <summary>
        /// Carries the creation account id together with the payment-apply-to-refund business event
        /// type and id; the account and event ids are nullable, while the type is not.
        /// </summary>
        private class TransactionsGroup
        {
            public int? CreationAccountId { get; set; }

            public int PaymentApplyToRefundBeType { get; set; }

            public int? PaymentApplyToRefundBeId { get; set; }
        }

        /// <summary>
        /// An account row with its monthly budget, also holding the chart level, visibility, parent
        /// link and subtotal flag that ProfitAndLossAccount does not carry.
        /// </summary>
        private class AccountWithBudget
        {
            public int RecordID { get; set; }

            public string Identifier { get; set; }

            public string AccountName { get; set; }

            public short AcctType { get; set; }

            public short SubAcctType { get; set; }

            public short ChartLevel { get; set; }

            public bool IsHeader { get; set; }

            public bool IsVisible { get; set; }

            public int? ParentPtr { get; set; }

            public bool ReportSubtotal { get; set; }

            /// <summary>
            /// MonthlyBudget is not copied into the Account view below, and each read of Account
            /// builds a new instance.
            /// </summary>
            public decimal MonthlyBudget { get; set; }

            /// <summary>The account as the profit and loss lists name its fields.</summary>
            public ProfitAndLossAccount Account => new ProfitAndLossAccount
            {
                AccountId = RecordID,
                Name = AccountName,
                DisplayId = Identifier,
                Type = (AccountType)AcctType,
                SortId = Identifier,
                IsHeader = IsHeader,
            };
        }

        /// <summary>
        /// An account of a profit and loss list: its record key, name, identifier (also its sort
        /// key) and type.
        /// </summary>
        private class ProfitAndLossAccount
        {
            /// <summary>
            /// Applies the same mapping as AccountWithBudget.Account, but directly from a PAccount
            /// entity, casting its account type to AccountType.
            /// </summary>
            public static ProfitAndLossAccount From(PAccount account) => new ProfitAndLossAccount
            {
                AccountId = account.RecordID,
                Name = account.AccountName,
                DisplayId = account.Identifier,
                Type = (AccountType)account.AcctType,
                SortId = account.Identifier,
                IsHeader = account.IsHeader,
            };

            public int AccountId { get; set; }

            public string Name { get; set; }

            public string DisplayId { get; set; }

            public AccountType Type { get; set; }

            public string SortId { get; set; }

            public bool IsHeader { get; set; }
        }

        #endregion
    }
}
