/*
 * Builds the parent rows of the tax code reconciliation exceptions report, one row for each
 * account that a tax code links to. GetExceptionsTaxCodeReconciliationParentHeader widens the
 * range to whole months and reads the actual balance of every linked account in one call. It then
 * groups the linked-account list by account. For each group,
 * CreateExceptionsTaxCodeReconciliationParent sums what GetExpectedAccountBalanceAmount derives
 * from each code's tax collected and tax paid. One RptTaxCodesUtility is opened here and passed
 * down, so every helper call runs inside its using block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using TaxCodeType = VALNEVIK.Huxley.API.Entities.TaxCodeType;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax;
using VALNEVIK.Huxley.Services.Presentation.BusinessDomainMappingRules;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationAccountsReportsRepository
    {
        /// <summary>
        /// Returns one parent row per linked account. An account is dropped only when both its
        /// actual and expected balances are exactly zero. Any row with a nonzero out-of-balance
        /// amount therefore has at least one of the two balances nonzero.
        /// </summary>
        private IEnumerable<IRptExceptionsTaxCodeReconciliationParent> GetExceptionsTaxCodeReconciliationParentHeader(
            DateTime fromDate, DateTime toDate, Period13Options option)
        {
            // Widens the start to the first day of its month, so 15 March becomes 1 March. The end
            // is widened the same way on the next step.
            if (!DateUtility.IsFirstDayInMonth(fromDate))
            {
                fromDate = DateUtility.GetFirstDayOfThisMonth(fromDate);
            }

            if (!DateUtility.IsLastDayInMonth(toDate))
            {
                toDate = DateUtility.GetLastDayOfThisMonth(toDate);
            }

            // This runs after the month-end widening, so it sets the time on the last day of the
            // final month.
            toDate = DateUtility.GetEndOfDay(toDate);

            using (var helper = new RptTaxCodesUtility(_companyFile))
            {
                // The ids are only used to fetch balances in one batch. A null account id becomes
                // 0 here, and Distinct stops an account that is linked to several codes from being
                // asked for twice.
                var accountIds = helper.GetTaxLinkedAccountList()
                    .Select(a => a.AccountRecordId.GetValueOrDefault())
                    .Distinct()
                    .ToList();

                var reportBalanceHelper = new ReportAccountBalanceHelper(_companyFile);
                var accountBalances = reportBalanceHelper
                    .GetAccountBalances(toDate, option, accountIds, null)
                    .ToDictionary(a => a.Id, a => a.Amount);

                // The linked-account list is read a second time. This time it is grouped on the
                // nullable id, so every code linked to the same account lands in one group and is
                // summed into one row.
                return helper.GetTaxLinkedAccountList()
                    .GroupBy(a => a.AccountRecordId)
                    .Select(group => CreateExceptionsTaxCodeReconciliationParent(group, accountBalances,
                        fromDate, toDate, option, helper))
                    .Where(a => a.ActualAccountBalanceAmount != decimal.Zero || a.ExpectedAccountBalanceAmount != decimal.Zero)
                    .ToList();
            }
        }

        /// <summary>
        /// The parent row of one linked account: its actual balance, the balance its tax codes
        /// expect (summed over every code linked to it) and the difference, expected less actual.
        /// </summary>
        private static IRptExceptionsTaxCodeReconciliationParent CreateExceptionsTaxCodeReconciliationParent(
            IGrouping<int?, IRptTaxLinkedAccount> group, IDictionary<int, decimal> accountBalances,
            DateTime fromDate, DateTime toDate, Period13Options option, RptTaxCodesUtility helper)
        {
            // The first entry of the group supplies the account's name and type. Every entry of a
            // group shares the same account.
            var account = group.First();
            // If the account has no balance entry, TryGetValue leaves the actual balance at zero.
            accountBalances.TryGetValue(group.Key.GetValueOrDefault(), out decimal actualAccountBalanceAmount);
            // Adds up the expected balance of each code in the group. For example, a GST code
            // expecting 120 and an import code expecting 30 on the same account give 150.
            decimal expectedAccountBalanceAmount = group.Sum(a => GetExpectedAccountBalanceAmount(fromDate, toDate, a, option, helper));
            return new RptExceptionsTaxCodeReconciliationParent
            {
                AccountRecordID = group.Key,
                AccountDescription = account.AccountDescription,
                AccountName = account.AccountName,
                Identifier = account.AccountIdentifier,
                AccountType = account.AccountType,
                EndDate = toDate,
                ActualAccountBalanceAmount = actualAccountBalanceAmount,
                ExpectedAccountBalanceAmount = expectedAccountBalanceAmount,
                OutOfBalanceAmount = expectedAccountBalanceAmount - actualAccountBalanceAmount
            };
        }

        /// <summary>
        /// Turns one code's tax collected and tax paid over the range into the balance that code
        /// should leave on the account, signed by the account's natural side.
        /// </summary>
        private static decimal GetExpectedAccountBalanceAmount(DateTime fromDate, DateTime toDate,
            IRptTaxLinkedAccount acct, Period13Options option, RptTaxCodesUtility helper)
        {
            decimal totalTaxCollected;
            decimal totalTaxPaid;
            helper.GetTaxCollectedAndTaxPaid(acct.TaxCodeId,
                acct.IsTaxCollectedAccount, acct.IsTaxPaidAccount,
                fromDate, toDate, option, out totalTaxCollected, out totalTaxPaid);

            // For fuel and withholding tax both totals change sign before the side rule below is
            // applied. With collected 40 and paid 10, the two become -40 and -10.
            if (acct.CodeType == TaxCodeType.FuelTax || acct.CodeType == TaxCodeType.WithholdingTax)
            {
                totalTaxPaid = -totalTaxPaid;
                totalTaxCollected = -totalTaxCollected;
            }

            // An account not mapped as a credit account expects paid less collected; a credit
            // account expects collected less paid. With paid 100 and collected 30, the first gives
            // 70 and the second gives -70.
            if (!MappingRules.IsCreditMapAccount[acct.AccountType])
            {
                return totalTaxPaid - totalTaxCollected;
            }

            return totalTaxCollected - totalTaxPaid;
        }
    }
}
