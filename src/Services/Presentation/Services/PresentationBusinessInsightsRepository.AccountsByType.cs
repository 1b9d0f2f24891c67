/*
 * Reads account balances from the presentation data contexts to feed business-insights views. It
 * returns sums and per-account rows filtered by account type or sub-type, per-sub-type sums for
 * graphs, and a dated cash-flow worksheet. The sub-type and type queries share one filter:
 * non-header accounts that are visible or carry a non-zero balance. The type total instead sums
 * visible top-level header accounts. Each method opens and disposes its own context, so every
 * query runs before its using block ends.
 */
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Domain.LLBLGen.HelperClasses;
using VALNEVIK.Huxley.Domain.LLBLGen.RelationClasses;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationBusinessInsightsRepository : BasePresentationRepository
    {
        /// <summary>
        /// The enum is cast through int to short so it compares with the stored sub-type column,
        /// and the sum covers balances of matching leaf accounts only.
        /// </summary>
        public decimal GetTotalAccountBalanceBySubType(SubAccountType subAccountTypes)
        {
            // A hidden account is still counted when its balance is non-zero, so hiding an account
            // never drops money from the total.
            using (var context = this.CreateEFDataContext())
                return context.GetTable<PAccount>()
                       .Where(a => (short) a.SubAcctType == (short)(int) subAccountTypes &&
                                   (a.IsVisible == true || a.AccountBalance.CurrentBalance != 0) && a.IsHeader == false)
                       .Sum(s => s.AccountBalance.CurrentBalance);
        }

        /// <summary>
        /// The rows are ordered by account identifier, and each row's Type is the account's
        /// sub-type cast back to the enum.
        /// </summary>
        public IEnumerable<IBusinessInsightsAccountsByTypeSummary> GetAccountsByType(AccountType accountType)
        {
            // ToList runs the query while the context is still open; a deferred result returned
            // from this using block would be enumerated after disposal.
            using (var context = this.CreateEFDataContext())
                return context.GetTable<PAccount>()
                    .Where(a => (short)a.AcctType == (short)accountType && (a.IsVisible == true || a.AccountBalance.CurrentBalance != 0) && a.IsHeader == false)
                    .OrderBy(a => a.Identifier)
                    .Select(a => new BusinessInsightsAccountsByTypeSummary()
                    {
                        AccountNumber = a.Identifier,
                        AccountName = a.AccountName,
                        Type = (SubAccountType)a.SubAcctType,
                        CurrentBalance = a.AccountBalance.CurrentBalance
                    }).ToList();
        }

        /// <summary>
        /// Unlike the other queries, this one sums only visible header accounts with no parent, so
        /// leaf accounts and nested headers of the type are left out.
        /// </summary>
        public decimal GetTotalAccountBalanceByType(AccountType accountType)
        {
            using (var context = this.CreateEFDataContext())
                return context.GetTable<PAccount>()
                       .Where(a => a.AcctType == (short) accountType && a.IsVisible == true && a.IsHeader == true && a.ParentPtr == null)
                       .Sum(s => s.AccountBalance.CurrentBalance);
        }

        /// <summary>
        /// Uses the same filter as GetAccountsByType, so each group's Value is the sum of the
        /// CurrentBalance values that method returns for that sub-type, with one row per sub-type
        /// present.
        /// </summary>
        public IEnumerable<IBusinessInsightsAccountGraphByTypeSummary> GetAccountGraphByType(AccountType accountType)
        {
            using (var context = this.CreateEFDataContext())
                return
                    context.GetTable<PAccount>()
                        .Where(a => (short)a.AcctType == (short)accountType && (a.IsVisible == true || a.AccountBalance.CurrentBalance != 0) && a.IsHeader == false)
                        .GroupBy(a => new
                        {
                            Type = (SubAccountType)a.SubAcctType
                        },
                            a => new
                            {
                                Balance = a.AccountBalance.CurrentBalance
                            }
                        )
                        .Select(grouped => new BusinessInsightsAccountGraphByTypeSummary()
                        {
                            Type = grouped.Key.Type,
                            Value = grouped.Sum(x => x.Balance)
                        })
                        .ToList();
        }

        /// <summary>
        /// The schedule sequences are each copied to a list once before use, so a lazy source is
        /// not enumerated more than once. The sales, purchase and payroll rows are added only when
        /// the target account is that module's default account.
        /// </summary>
        public IEnumerable<IBusinessInsightsCashFlowWorksheetSummary> GetWorksheet(int targetAccountId, int? dayToLookAhead, IDefaultAccountSetting salesDefaultAccount, IDefaultAccountSetting purchaseDefaultAccount, IDefaultAccountSetting payrollDefaultAccount,
            IEnumerable<IScheduleList> recSpendMoney, IEnumerable<IScheduleList> recReceiveMoney, IEnumerable<IScheduleList> recTransferMoney, IEnumerable<IScheduleList> recGeneralJournal,
            IEnumerable<IRptStandardPayDetails> payroll, DateTime fromDate)
        {
            // A null look-ahead gives a zero-day window, so toDate equals fromDate. For example,
            // 30 days from day 1 gives day 31.
            var toDate = fromDate.AddDays(dayToLookAhead ?? 0);
            var result = new List<BusinessInsightsCashFlowWorksheetSummary>();

            // Only the current-balance and recurring-action rows read from this flat context; the
            // sales, purchase and payroll summaries are fetched without it.
            using (var context = this.CreateEFFlatDataContext())
            {
                //row 1 current balance
                result.AddRange(new List<BusinessInsightsCashFlowWorksheetSummary>
                {
                    new BusinessInsightsCashFlowWorksheetSummary()
                    {
                        // This row carries the account's balance at fromDate as the worksheet's
                        // starting cash.
                        Description = "Current Balance",
                        Date = fromDate,
                        DueDate = fromDate,
                        CashAvailable = GetTotalAccountBalance(context, targetAccountId)
                    }
                });

                //row 2 upcoming / overdue transactions
                result.AddRange(GetRecurringActions(context, targetAccountId, fromDate, toDate, recSpendMoney.ToList(), recReceiveMoney.ToList(), recTransferMoney.ToList(), recGeneralJournal.ToList()));

                //row 3 upcoming/overdue sales
                if (targetAccountId == salesDefaultAccount.AccountId)
                    result.AddRange(GetSaleEventsSummary(fromDate, toDate));

                //row 4 upcoming/overdue purchases
                if (targetAccountId == purchaseDefaultAccount.AccountId)
                    result.AddRange(GetPurchaseEventsSummary(fromDate, toDate));

                //row 5 + 6 upcoming/overdue payroll
                if (targetAccountId == payrollDefaultAccount.AccountId)
                    result.AddRange(GetPayrollSummary(payroll, payrollDefaultAccount, targetAccountId, fromDate, toDate));

                // OrderBy is stable, so rows sharing a date keep the order they were added in. The
                // current-balance row stays ahead of other fromDate rows but follows any
                // earlier-dated rows.
                return result.OrderBy(s => s.Date).ToList();
            }
        }

        /// <summary>
        /// The parameter is matched against AccountId, and the CurrentBalance of every matching
        /// balance row is added together.
        /// </summary>
        private static decimal GetTotalAccountBalance(IEFFlatPresentationContext context, int accountNo)
        {
            return context.GetTable<PFAccountBalance>()
                   .Where(a => a.AccountId == accountNo)
                   .Sum(a => a.CurrentBalance);
        }
    }
}
