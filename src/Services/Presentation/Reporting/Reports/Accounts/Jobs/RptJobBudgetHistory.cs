/*
 * A flat, serializable row holding one job-and-account line of a budget history report. It carries
 * identifying names and numbers, an opening balance and a budget, then twelve current-year period
 * amounts with a year-end adjustment, and the same thirteen values for last year. The class only
 * carries data: the report builder sets the properties, and the constructor starts each period and
 * adjustment amount at zero.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts.Jobs;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts.Jobs
{
    [Serializable]
    public class RptJobBudgetHistory : IRptJobsBudgetHistory
    {
        #region CONSTRUCTORS

        public RptJobBudgetHistory()
        {
            // This chained assignment sets all 26 period and adjustment amounts to 0m. Decimals
            // already default to zero, so it only states the starting value; OpeningBalance and
            // Budget are not in the chain and are zero by default too.
            CYPeriod1 = CYPeriod2 = CYPeriod3 = CYPeriod4 = CYPeriod5 = CYPeriod6 =
                CYPeriod7 = CYPeriod8 = CYPeriod9 = CYPeriod10 = CYPeriod11 = CYPeriod12 =
                CurrentYearEndAdjustment =
                LYPeriod1 = LYPeriod2 = LYPeriod3 = LYPeriod4 = LYPeriod5 = LYPeriod6 =
                LYPeriod7 = LYPeriod8 = LYPeriod9 = LYPeriod10 = LYPeriod11 = LYPeriod12 =
                LastYearEndAdjustment = 0m;
        }

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Id and JobId are independent properties, and nothing here derives one from the other.
        /// </summary>
        public Int32 Id { get; set; }
        public Int32 JobId { get; set; }
        public String JobName { get; set; }
        public String JobNumber { get; set; }
        public String AccountNumber { get; set; }
        public String AccountName { get; set; }
        public Decimal OpeningBalance { get; set; }
        public Decimal Budget { get; set; }
        /// <summary>
        /// CYPeriod1 to CYPeriod12 hold one amount per current-year period, and
        /// CurrentYearEndAdjustment sits beside them as its own column. The LY properties repeat
        /// that layout for last year, so a change to one block needs the matching change in the
        /// other.
        /// </summary>
        public Decimal CYPeriod1 { get; set; }
        public Decimal CYPeriod2 { get; set; }
        public Decimal CYPeriod3 { get; set; }
        public Decimal CYPeriod4 { get; set; }
        public Decimal CYPeriod5 { get; set; }
        public Decimal CYPeriod6 { get; set; }
        public Decimal CYPeriod7 { get; set; }
        public Decimal CYPeriod8 { get; set; }
        public Decimal CYPeriod9 { get; set; }
        public Decimal CYPeriod10 { get; set; }
        public Decimal CYPeriod11 { get; set; }
        public Decimal CYPeriod12 { get; set; }
        public Decimal CurrentYearEndAdjustment { get; set; }
        public Decimal LYPeriod1 { get; set; }
        public Decimal LYPeriod2 { get; set; }
        public Decimal LYPeriod3 { get; set; }
        public Decimal LYPeriod4 { get; set; }
        public Decimal LYPeriod5 { get; set; }
        public Decimal LYPeriod6 { get; set; }
        public Decimal LYPeriod7 { get; set; }
        public Decimal LYPeriod8 { get; set; }
        public Decimal LYPeriod9 { get; set; }
        public Decimal LYPeriod10 { get; set; }
        public Decimal LYPeriod11 { get; set; }
        public Decimal LYPeriod12 { get; set; }
        public Decimal LastYearEndAdjustment { get; set; }
        /// <summary>
        /// IsPeriod is a plain flag, and nothing in this class reads it or changes the amounts
        /// based on it.
        /// </summary>
        public Boolean IsPeriod { get; set; }

        #endregion
    }
}
