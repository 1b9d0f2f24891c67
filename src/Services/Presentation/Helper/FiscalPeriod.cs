/*
 * Maps calendar dates to a fiscal year, fiscal month and fiscal-year bounds. It uses the current
 * fiscal year, last fiscal month and start date copied from IAccountingProperties at construction.
 * The four-out GetFiscalPeriodData does the work; the shorter overload and GetFiscalYear discard
 * some of its outputs, and GetFiscalStartDate searches it year by year.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Helper
{
    public class FiscalPeriod
    {
        private readonly int _currentFinancialYear;
        private readonly int _lastFiscalmonth;
        private DateTime _startOfFinancialYear;

        public FiscalPeriod(IAccountingProperties accountingProperties)
        {
            _currentFinancialYear = accountingProperties.CurrentFiscalYear;
            _lastFiscalmonth = accountingProperties.LastFiscalMonth;
            _startOfFinancialYear = accountingProperties.StartOfFinancialYear;
        }

        public int CurrentFinancialYear
        {
            get { return _currentFinancialYear; }
        }

        public DateTime CurrentFinancialYearEndDate
        {
            get { return DateUtility.GetEndOfFinancialYearSecond(CurrentFinancialYear, _lastFiscalmonth); }
        }
		
        public void GetFiscalPeriodData(DateTime date, out int fiscalYear, out int fiscalMonth, out DateTime fiscalStartDate, out DateTime fiscalEndDate)
        {
            fiscalYear = date.Year;
            fiscalMonth = date.Month;
            // Example with last fiscal month 6: 15 July 2020 gives 7 + 6 = 13, which is over 12,
            // so the fiscal month becomes 1 and fiscalYear becomes 2021. 15 March 2020 gives month
            // 9 and year 2020.
            fiscalMonth = fiscalMonth + (12 - _lastFiscalmonth);
            if (fiscalMonth > 12)
            {
                fiscalMonth = fiscalMonth - 12;
                fiscalYear = fiscalYear + 1;
            }
            fiscalYear = fiscalYear - (CurrentFinancialYear - 1);
            fiscalYear = fiscalYear + CurrentFinancialYear - 1;
            fiscalStartDate = _startOfFinancialYear;
            fiscalEndDate = CurrentFinancialYearEndDate;

            // Dates on or after the next year's start move both bounds forward one year and stop
            // here.
            if (date >= _startOfFinancialYear.AddYears(1))
            {
                fiscalStartDate = fiscalStartDate.AddYears(1);
                fiscalEndDate = fiscalEndDate.AddYears(1);
                return;
            }
			
            // Covers the year just before the current one; the lower bound check leaves older
            // dates for the branch below.
            if (date < _startOfFinancialYear && date >= _startOfFinancialYear.AddYears(-1))
            {
                fiscalStartDate = fiscalStartDate.AddYears(-1);
                fiscalEndDate = fiscalEndDate.AddYears(-1);
                return;
            }
            // Earlier dates move back by whole years to the fiscal year that holds the date.
            if (date < _startOfFinancialYear.AddYears(-1))
            {
                // Example: a start of 1 July 2020 and a date of 10 March 2017 give an offset of
                // -3. 1 July 2017 is after the date, so the offset becomes -4 and the bounds begin
                // on 1 July 2016.
                var yearOffset = date.Year - fiscalStartDate.Year;
                if (date < fiscalStartDate.AddYears(yearOffset))
                    yearOffset = yearOffset - 1;
                fiscalStartDate = fiscalStartDate.AddYears(yearOffset);
                fiscalEndDate = fiscalEndDate.AddYears(yearOffset);
            }
        }

        public void GetFiscalPeriodData(DateTime date, out int fiscalYear, out int fiscalMonth)
        {
            DateTime fiscalStartDate, fiscalEndDate;
            GetFiscalPeriodData(date, out fiscalYear, out fiscalMonth, out fiscalStartDate, out fiscalEndDate);
        }

        public int GetFiscalYear(DateTime date)
        {
            int fiscalYear;
            int fiscalMonth;

            GetFiscalPeriodData(date, out fiscalYear, out fiscalMonth);

            return fiscalYear;
        }

        public DateTime? GetFiscalStartDate(int fiscalYear)
        {
            // Probes seven dates, from one year after the current start back to five years before
            // it, and returns the start of the first whose fiscal year matches. A year outside
            // that span gives null.
            const int count = 5;
            var startDate = _startOfFinancialYear.AddYears(1);
            for (var i = 1; i >= -count; i--)
            {
                int fiscalYearForThisDate;
                int fiscalMonth;
                DateTime fiscalStartDate;
                DateTime fiscalEndDate;
                GetFiscalPeriodData(startDate, out fiscalYearForThisDate, out fiscalMonth, out fiscalStartDate,
                    out fiscalEndDate);
                if (fiscalYearForThisDate == fiscalYear)
                    return fiscalStartDate;

                startDate = startDate.AddYears(-1);
            }


            return null;
        }

      
    }
}
