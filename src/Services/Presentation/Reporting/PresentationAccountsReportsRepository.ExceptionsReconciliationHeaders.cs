/*
 * Builds the header figures for the payables and receivables exceptions reconciliation reports,
 * plus small helpers. Each header reads the company file's default account settings to pick a link
 * account. It fills a SQL template with the as-at date and that account id to get the outstanding
 * total. It then asks ReportAccountBalanceHelper for a link account balance and subtracts it to
 * get the out-of-balance figure. The payables header works in single amounts, while the
 * receivables header builds AmountValue pairs of local and foreign amounts.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using TaxCodeType = VALNEVIK.Huxley.API.Entities.TaxCodeType;
using VALNEVIK.Huxley.BusinessLayer.DefaultAccountSettings;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.Domain.LLBLGen.EntityClasses;
using VALNEVIK.Huxley.Domain.LLBLGen.HelperClasses;
using VALNEVIK.Huxley.Domain.LLBLGen.RelationClasses;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Services.Presentation;
using VALNEVIK.Huxley.Services.Presentation.BusinessDomainMappingRules;
using VALNEVIK.Huxley.Services.Presentation.DynamicQueries;
using VALNEVIK.Huxley.Services.Presentation.Reporting;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Collections;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationAccountsReportsRepository
    {
        /// <summary>
        /// Encodes a date as the fiscal period, then a two-digit subperiod, then a two-digit day of
        /// month, using the period the helper resolves under the 13-period flag; a null date gives
        /// an empty string.
        /// </summary>
        private string FiscalPeriodDateAsString(DateTime? date, bool is13Period)
        {
            var toReturn = string.Empty;
            if (date.HasValue)
            {
                var period = default(int);
                var subperiod = default(int);

                var reportBalanceHelper = new ReportAccountBalanceHelper(_companyFile);
                reportBalanceHelper.GetFiscalPeriod(date.Value, is13Period, out period, out subperiod);
                // Period is an int added to a string, so it is concatenated, not summed: period 3,
                // subperiod 7 and day 5 give "30705", and period 12 gives "120705".
                toReturn = period + subperiod.ToString("00") + date.Value.Day.ToString("00");
            }

            return toReturn;
        }

        public IRptExceptionsPayablesReconciliationParent GetExceptionsPayablesReconciliationParentHeader(
            DateTime asAt, Period13Options period13Option)
        {
            var report = new RptExceptionsPayablesReconciliationParent
            {
                HasPossibleCausesOfException = true
            };

            using (var scope = CreateEFDataContext())
            {
                // The query uses the LinkAccountForPurchases setting, while the balance below is
                // read from a separate setting.
                var linkPayablesAccountId = _companyFile.DefaultAccountSettingsService.GetDefaultAccounts()
                    .Where(x => x.SettingType == DefaultAccountSettingType.LinkAccountForPurchases)
                    .FirstOrDefault().AccountId;
                // A setting with no account id puts 0 into the query.
                var accountId = linkPayablesAccountId.GetValueOrDefault(0);

                var connection = _companyFile.Connection;

                // The date is wrapped in single quotes so it lands in the SQL text as a literal;
                // the template's first slot takes the date and the second the account id.
                var asAtValue = string.Format("'{0}'", asAt.ToString("yyyy-MM-dd"));
                var query = string.Format(SqlQueries.Init(connection)
                    .PurchasesReportsRepository_ExceptionsPayablesReconciliationParentHeader, asAtValue, accountId.ToString());

                var result = scope.ExecuteQuery<TotalAmountOutstanding>(query);

                // Sums TotalAmountDue over every returned row; an empty result sums to zero.
                report.TotalAmountOutstanding = result.Sum(a => a.TotalAmountDue);
                report.LinkedPayablesAccountBalance = CalcLinkedPayablesAccountBalance(asAt, period13Option);
                // For example, outstanding 1,200 against a linked balance of 1,000 gives 200.
                report.OutOfBalanceAmount = report.TotalAmountOutstanding - report.LinkedPayablesAccountBalance;
            }
            return report;
        }

        /// <summary>
        /// Returns null when no LinkAccountForSundryPurchasesDebit setting exists or it has no
        /// account id; otherwise returns the helper's Amount, which is also null if the helper
        /// returns null.
        /// </summary>
        private decimal? CalcLinkedPayablesAccountBalance(DateTime asAt, Period13Options period13Option)
        {
            var reportBalanceHelper = new ReportAccountBalanceHelper(_companyFile);
            var linkPayablesAccountId = _companyFile.DefaultAccountSettingsService.GetDefaultAccounts()
                .Where(x => x.SettingType == DefaultAccountSettingType.LinkAccountForSundryPurchasesDebit)
                .FirstOrDefault();

            if (linkPayablesAccountId == null || !linkPayablesAccountId.AccountId.HasValue)
            {
                return null;
            }

            return reportBalanceHelper
               .GetBalance(linkPayablesAccountId.AccountId.Value, asAt, period13Option)?.Amount;
        }

        public IRptExceptionsReceivablesReconciliationParent GetExceptionsReceivablesReconciliationParentHeader(
            DateTime asAt, Period13Options period13Option)
        {
            using (var scope = CreateEFDataContext())
            {
                var report = new RptExceptionsReceivablesReconciliationParent
                {
                    HasPossibleCausesOfException = true
                };

                // The query uses the CustomerAccount setting, unlike the overpayment setting used
                // for the linked balance.
                var linkReceivableAccount = _companyFile.DefaultAccountSettingsService.GetDefaultAccounts()
                    .Where(x => x.SettingType == DefaultAccountSettingType.CustomerAccount).FirstOrDefault();
                var accountId = linkReceivableAccount.AccountId.HasValue ? linkReceivableAccount.AccountId.Value : 0;

                var connection = _companyFile.Connection;

                var asAtValue = string.Format("'{0}'", asAt.ToString("yyyy-MM-dd"));
                var query = string.Format(SqlQueries.Init(connection)
                    .PurchasesReportsRepository_ExceptionsReceivableReconciliationParentHeader, asAtValue, accountId.ToString());

                // Currency stays null for all three AmountValues built here.
                int? currencyId = null;
                // Only the first row of the query result is used.
                var result = scope.ExecuteQuery<TotalAmountOutstanding>(query).ToList().FirstOrDefault();
                report.TotalAmountOutstanding = new AmountValue(result.TotalAmountDue,
                    result.TotalAmountDueForeign, currencyId);

                // Two separate calls each re-read the settings and recompute the balance, one
                // keeping Amount and one AmountForeign.
                var resultLocal = CalcLinkedReceivablesAccountBalance(asAt, period13Option, false);
                var resultForeign = CalcLinkedReceivablesAccountBalance(asAt, period13Option, true);

                var linkedReceivablesAccountBalance = resultLocal;
                // The linked balance is only assigned when a local amount exists; the foreign
                // amount can still be null.
                if (linkedReceivablesAccountBalance.HasValue)
                {
                    report.LinkedReceivablesAccountBalance = new AmountValue(linkedReceivablesAccountBalance.Value,
                        resultForeign, currencyId);
                }

                // Local and foreign differences are taken separately and then paired into one
                // AmountValue.
                var outOfBalanceAmountLocal = report.TotalAmountOutstanding.ValueInLocalCurrency - report.LinkedReceivablesAccountBalance.ValueInLocalCurrency;
                var outOfBalanceAmount = report.TotalAmountOutstanding.Value - report.LinkedReceivablesAccountBalance.Value;

                report.OutOfBalanceAmount = new AmountValue(outOfBalanceAmountLocal, outOfBalanceAmount, currencyId);
                return report;
            }
        }

        /// <summary>
        /// Reads the LinkAccountForOverpaymentDebit setting and returns null when it or its account
        /// id is missing; the flag picks the foreign or local amount from the same balance.
        /// </summary>
        private decimal? CalcLinkedReceivablesAccountBalance(DateTime asAt, Period13Options period13Option, bool isBalanceForeign)
        {
            var linkReceivableAccount = _companyFile.DefaultAccountSettingsService
                .GetDefaultAccounts()
                .FirstOrDefault(x => x.SettingType == DefaultAccountSettingType.LinkAccountForOverpaymentDebit);

            if (linkReceivableAccount == null || linkReceivableAccount.AccountId == null)
            {
                return null;
            }

            var reportBalanceHelper = new ReportAccountBalanceHelper(_companyFile);
            var results = reportBalanceHelper
                .GetBalance(linkReceivableAccount.AccountId.Value, asAt, period13Option);

            if (!isBalanceForeign)
            {
                return results?.Amount;
            }

            return results?.AmountForeign;
        }

        /// <summary>
        /// Forwards to the dictionary's GetValue with the given key and func and a fixed false
        /// argument.
        /// </summary>
        private static TValue GetValueWrap<TKey, TValue>(ImmutableDictionary<TKey, TValue> immutable, TKey type, Func<TValue> func)
        {
            return immutable.GetValue(type, func, false);
        }

        /// <summary>
        /// Yields the same three tax code types in a fixed order on each enumeration.
        /// </summary>
        private static IEnumerable<TaxCodeType> GetTaxCodeTypes()
        {
            yield return TaxCodeType.OutputTax;
            yield return TaxCodeType.InputTax;
            yield return TaxCodeType.ReverseChargeTax;
        }

        /// <summary>
        /// Yields four business event types in a fixed order, restarting on each enumeration.
        /// </summary>
        private static IEnumerable<BusinessEventOfType> GetBusinessEvents()
        {
            yield return BusinessEventOfType.Purchases;
            yield return BusinessEventOfType.TransactionJournal;
            yield return BusinessEventOfType.Payments;
            yield return BusinessEventOfType.RemittanceAdvice;
        }

        /// <summary>
        /// Yields four source journal types, including None, in a fixed order on each enumeration.
        /// </summary>
        private static IEnumerable<SourceJournalType> GetValidJournalTypes()
        {
            yield return SourceJournalType.None;
            yield return SourceJournalType.SpendMoney;
            yield return SourceJournalType.Purchase;
            yield return SourceJournalType.GeneralJournal;
        }
    }
}
