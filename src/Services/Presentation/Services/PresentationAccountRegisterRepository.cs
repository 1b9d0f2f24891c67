/*
 * Reads account register rows from one company file's flat presentation data context and turns
 * them into totals and month-by-month summaries. Each public method opens its own context through
 * CreateEFFlatDataContext and disposes it when done. The totals add activity, adjustment and both
 * period-13 amounts over an inclusive year/month range built by FilterByAccountAndDateRange.
 * GetMonthlySummaryForOneYear loads the requested accounts, then walks twelve months for each one.
 * For balance-sheet accounts it keeps a running balance, seeded by calling
 * GetTotalValueBetweenConversionDateAndDate.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using System.Linq;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public class PresentationAccountRegisterRepository
    {

        internal PresentationAccountRegisterRepository(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        private ICompanyFile CompanyFile { get; set; }

        /// <summary>
        /// Returns a new context for CompanyFile on every call; the caller owns it and disposes it
        /// with using.
        /// </summary>
        private IEFFlatPresentationContext CreateEFFlatDataContext()
        {
            return DataContextFactory.GetEFFlatContext(CompanyFile);
        }

        public decimal GetTotalValueBetweenConversionDateAndDate(int accountId, int yearTo, int monthTo)
        {
            using (var eFFlatPresentationContext = CreateEFFlatDataContext())
            {
                var conversionDate = CompanyFile.AccountingProperties.ConvertDate;
                // The range runs from the company's conversion year and month to yearTo/monthTo,
                // both ends inclusive. Casting the first term to decimal? makes the sum nullable,
                // so a query with no matching rows can come back as null, which ?? 0 turns into
                // zero.
                return eFFlatPresentationContext.GetTable<PFAccountRegister>().Where(FilterByAccountAndDateRange(accountId, conversionDate.Year, conversionDate.Month, yearTo, monthTo)).Sum(l => (decimal?)l.Activity + l.Adjustment + l.Activity13Period + l.Adjustment13Period) ?? 0;
            }
        }

        /// <summary>
        /// This is the same sum as the conversion-date variant, but over a range the caller gives;
        /// a start later than the end matches no rows and returns 0.
        /// </summary>
        public decimal GetTotalValueBetweenDateRange(int accountId, int yearFrom, int monthFrom, int yearTo, int monthTo)
        {
            using (var eFFlatPresentationContext = CreateEFFlatDataContext())
            {
                return eFFlatPresentationContext.GetTable<PFAccountRegister>()
                                                .Where(FilterByAccountAndDateRange(accountId, yearFrom, monthFrom, yearTo, monthTo))
                                                .Sum(l => (decimal?)l.Activity + l.Adjustment + l.Activity13Period + l.Adjustment13Period) ?? 0;
            }
        }

        /// <summary>
        /// Compares (Year, Month) as a pair so that a range can cross a year end. For example,
        /// 2022/11 to 2023/2 keeps 2022-11, 2022-12, 2023-01 and 2023-02.
        /// </summary>
        private static Expression<Func<PFAccountRegister, bool>> FilterByAccountAndDateRange(int accountId, int yearFrom, int monthFrom, int yearTo, int monthTo)
        {
            return l => l.AccountId == accountId &&
                        (l.Year > yearFrom || (l.Year == yearFrom && l.Month >= monthFrom)) &&
                        (l.Year < yearTo || (l.Year == yearTo && l.Month <= monthTo));
        }

        /// <summary>
        /// For each account found among accountIds, returns twelve monthly rows followed by one
        /// Period13 row; ids with no matching account produce no rows.
        /// </summary>
        public IList<IAccountRegisterMonthlySummary> GetMonthlySummaryForOneYear(IEnumerable<int> accountIds, int startYear, int startMonth)
        {
            var result = new List<IAccountRegisterMonthlySummary>();

            using (var eFFlatPresentationContext = CreateEFFlatDataContext())
            {
                var accountDateFrom = new DateTime(startYear, startMonth, 1);
                // Twelve months inclusive: a start of 2023/7 gives an end of 2024/6.
                var accountDateTo = accountDateFrom.AddMonths(12 - 1);
                // get all the account registers values that match the passed in list of accountIds
                var register = eFFlatPresentationContext.GetTable<PFAccountRegister>().Where(l => accountIds.Contains(l.AccountId) &&
                                                                                                                   (l.Year > accountDateFrom.Year || (l.Year == accountDateFrom.Year && l.Month >= accountDateFrom.Month)) &&
                                                                                                                   (l.Year < accountDateTo.Year || (l.Year == accountDateTo.Year && l.Month <= accountDateTo.Month)))
                                                                                                            .Select(t => new
                                                                                                                         {
                                                                                                                             t.AccountId,
                                                                                                                             t.Year,
                                                                                                                             t.Month,
                                                                                                                             t.Activity,
                                                                                                                             t.Adjustment,
                                                                                                                             t.Activity13Period,
                                                                                                                             t.Adjustment13Period
                                                                                                                         });

                // get the accounts values that match the passed in list of accountIds
                var accounts = eFFlatPresentationContext.GetTable<PFAccount>().Where(l => accountIds.Contains(l.RecordID))
                                                        .Select(t => new
                                                                     {
                                                                         t.RecordID,
                                                                         AccountType = (AccountType)t.AcctType,
                                                                         OpeningBalance = t.ConversionOpeningBalance
                                                                     }).ToList();

                // accounts is materialised with ToList, so the loop can open further contexts
                // through GetTotalValueBetweenConversionDateAndDate. register has no ToList, so it
                // stays deferred and each FirstOrDefault below evaluates it again.
                foreach (var account in accounts)
                {
                    var date = accountDateFrom;
                    decimal total13 = 0;
                    decimal balance = 0;
                    bool isBalanceSheet = PresentationAccountsRepository.IsBalanceSheetAccountType(account.AccountType);
                    if (isBalanceSheet)
                    {
                        // The opening balance plus everything posted from the conversion date up
                        // to the month before the window, period-13 amounts included; for a 2023/7
                        // start that is through 2023/6.
                        balance = account.OpeningBalance + GetTotalValueBetweenConversionDateAndDate(account.RecordID, accountDateFrom.AddMonths(-1).Year, accountDateFrom.AddMonths(-1).Month);
                    }

                    // date starts at accountDateFrom and moves forward one month per pass, so the
                    // loop runs exactly twelve times.
                    while (date.CompareTo(accountDateFrom) >= 0 && date.CompareTo(accountDateTo) <= 0)
                    {
                        // get the activity transactions that match the passed in list of accountIds; filter the date period within the loop
                        var accountId = account.RecordID;
                        decimal value = 0;
                        var month = date;
                        // Only the first row for this account and month is used; a month with no
                        // row contributes 0.
                        var reg = register.FirstOrDefault(t => t.AccountId == accountId && t.Year == month.Year && t.Month == month.Month);
                        if (reg != null)
                        {
                            value = reg.Activity + reg.Adjustment;
                            // Period-13 amounts are collected separately and never enter the
                            // running balance.
                            total13 += reg.Activity13Period + reg.Adjustment13Period;
                        }

                        // A balance-sheet row carries the cumulative balance including this month;
                        // any other row carries only the month's own activity plus adjustment. For
                        // example, an opening balance of 100 and a month of 20 gives 120, then a
                        // following month of 5 gives 125.
                        result.Add(GetAccountRegisterMonthlySummary(account.RecordID, date.Year, (PAccountRegisterMonthsOfYear)date.Month, (isBalanceSheet ? balance : (decimal)0) + value, isBalanceSheet));

                        if (isBalanceSheet)
                        {
                            // Updated after the row is added, so the next month builds on this
                            // month's closing figure.
                            balance += value;
                        }

                        date = date.AddMonths(1);
                    }

                    // add the period 13 values for the date selected
                    result.Add(GetAccountRegisterMonthlySummary(account.RecordID, accountDateTo.Year, PAccountRegisterMonthsOfYear.Period13, total13, isBalanceSheet));
                }
            }

            return result;
        }


        /// <summary>
        /// month is either a calendar month cast from its number or Period13; Value is set through
        /// the initializer after construction.
        /// </summary>
        private static AccountRegisterMonthlySummary GetAccountRegisterMonthlySummary(int accountId, int year, PAccountRegisterMonthsOfYear month, decimal value, bool isBalanceSheet)
        {
            return new AccountRegisterMonthlySummary(accountId, year, month, isBalanceSheet) { Value = value };
        }
    }
}
