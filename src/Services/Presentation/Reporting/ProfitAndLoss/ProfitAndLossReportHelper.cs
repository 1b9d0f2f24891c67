/*
 * Builds a thirteen-slot activity array for one profit and loss account over a fiscal year.
 * GetMultiPeriodSpreadsheetBalance adds an empty register for the month before conversion when
 * none exists. It then has IncludeConversionOpeningBalanceToAccountRegister overwrite that
 * register's Activity in place, and only afterwards reads twelve months plus a thirteenth-period
 * total.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.ProfitAndLoss
{
    internal class ProfitAndLossReportHelper
    {
        private readonly ICompanyFile _companyFile;
        private readonly ReportAccountBalanceHelper _accountBalanceHelper;
        protected IAccountingProperties AccountingProperties {get; private set;}

        public ProfitAndLossReportHelper(ICompanyFile cf, ReportAccountBalanceHelper helper)
            {
            _companyFile = cf;
            _accountBalanceHelper = helper;
            AccountingProperties = _companyFile.AccountingProperties;
            }

        public IEnumerable<AccountType> GetAccountTypes()
        {
            return ReportAccountBalanceHelper.ProfitNLossAccounts();
        }

        private void IncludeConversionOpeningBalanceToAccountRegister(decimal conversionOpeningBalance, IEnumerable<PAccountRegister> accountRegisters)
        {           
            DateTime preConversionDate = AccountingProperties.ConvertDate.AddMonths(-1).Date;

            // Example: a conversion in month 7 gives month 6 here; if the fiscal year ends in
            // month 6, the registers are left unchanged.
            if (preConversionDate.Month == AccountingProperties.LastFiscalMonth)
            {
                return;
            }

            // Sorting ensures the running total holds only earlier months when the target month is
            // reached; the reassignment changes only this local sequence.
            accountRegisters = accountRegisters.OrderBy(t => t.Year).ThenBy(t => t.Month);

            decimal actualActivityUntilMacrto = 0;

            foreach (var accountRegister in accountRegisters)
            {
                // Example: a conversion balance of 1000 with 300 of earlier activity sets Activity
                // to 700, so the total through this month is 1000; that month's adjustments and
                // thirteenth-period values are not touched.
                if (preConversionDate.Year == accountRegister.Year && preConversionDate.Month == accountRegister.Month)
                {    
                    // Replace actual activity in register with conversion figures
                    accountRegister.Activity = conversionOpeningBalance - actualActivityUntilMacrto;
                    return;
                }

                actualActivityUntilMacrto += accountRegister.Activity + accountRegister.Activity13Period + accountRegister.Adjustment + accountRegister.Adjustment13Period;
            }
        }

        public decimal[] GetMultiPeriodSpreadsheetBalance(PAccount account, IEnumerable<PAccountRegister> registers, int fiscalPeriod, int fiscalYear)
        {
            // Slots 0 to 11 hold the fiscal months in order; slot 12 collects thirteenth-period
            // activity and adjustments.
            decimal[] activities = new decimal[13];
            
            DateTime startDateOfFiscalYear = _accountBalanceHelper.FirstDayOfFinancialYear(fiscalYear);
            DateTime preConversionDate = AccountingProperties.ConvertDate.AddMonths(-1).Date;
            
            // SingleOrDefault throws if two registers share a year and month. The empty register
            // gives the conversion figure a month to land in.
            if(startDateOfFiscalYear <= preConversionDate && registers.SingleOrDefault(r => r.Year == preConversionDate.Year && r.Month == preConversionDate.Month) == null)
            {
                registers = registers.Concat(new []{new PAccountRegister{ Account = account, Year = preConversionDate.Year, Month = preConversionDate.Month}});    
            }

            IncludeConversionOpeningBalanceToAccountRegister(account.ConversionOpeningBalance, registers);

            // Example: for a fiscal year starting in month 7, i = 0 reads month 7 and i = 11 reads
            // month 6 of the next calendar year.
            for (int i = 0; i < 12; i++)
            {
                DateTime firstDayOfPeriod = startDateOfFiscalYear.AddMonths(i);
                var accountRegister = registers.SingleOrDefault(r => r.Year == firstDayOfPeriod.Year && r.Month == firstDayOfPeriod.Month);

                if (accountRegister != null)
                {
                    activities[i] = accountRegister.Activity + accountRegister.Adjustment;

                    // Compares the register's calendar month with fiscalPeriod directly: with
                    // fiscalPeriod 3, months 1 to 3 of fiscalYear and every month of an earlier
                    // year add to slot 12.
                    if ((accountRegister.Year == fiscalYear && accountRegister.Month <= fiscalPeriod) || (accountRegister.Year < fiscalYear))
                    {
                        activities[12] += accountRegister.Activity13Period + accountRegister.Adjustment13Period;
                    }
                }
            }

            return activities;
        }
    }
}
