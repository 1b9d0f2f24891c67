/*
 * A serializable data row for a job history report, with no constructor or logic. After the job's
 * id, name and number come opening balances, then thirteen current-year and thirteen last-year
 * periods. Each of these is split into three figures with the suffixes Inc, COS and Exp. All
 * amounts are non-nullable decimals, so any figure the builder leaves unset reads as 0. Because of
 * the repeating layout, adding a period means adding three properties for each year.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts.Jobs;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts.Jobs
{
    [Serializable]
    public class RptJobHistory : IRptJobsHistory
    {
        #region PROPERTIES

        /// <summary>
        /// Id and JobId are set independently, and the class does not derive either one from the
        /// other.
        /// </summary>
        public Int32 Id { get; set; }
        public Int32 JobId { get; set; }
        public String JobName { get; set; }
        public String JobNumber { get; set; }
        /// <summary>
        /// The opening balance uses the same three-way Inc, COS and Exp split as each period,
        /// giving three opening figures rather than a single total.
        /// </summary>
        public Decimal OpenBalInc { get; set; }
        public Decimal OpenBalCOS { get; set; }
        public Decimal OpenBalExp { get; set; }
        /// <summary>
        /// The current year has periods 1 through 13 here, one more than the twelve in
        /// RptJobBudgetHistory, and each period is an Inc, COS and Exp trio.
        /// </summary>
        public Decimal CYPeriod1Inc { get; set; }
        public Decimal CYPeriod1COS { get; set; }
        public Decimal CYPeriod1Exp { get; set; }
        public Decimal CYPeriod2Inc { get; set; }
        public Decimal CYPeriod2COS { get; set; }
        public Decimal CYPeriod2Exp { get; set; }
        public Decimal CYPeriod3Inc { get; set; }
        public Decimal CYPeriod3COS { get; set; }
        public Decimal CYPeriod3Exp { get; set; }
        public Decimal CYPeriod4Inc { get; set; }
        public Decimal CYPeriod4COS { get; set; }
        public Decimal CYPeriod4Exp { get; set; }
        public Decimal CYPeriod5Inc { get; set; }
        public Decimal CYPeriod5COS { get; set; }
        public Decimal CYPeriod5Exp { get; set; }
        public Decimal CYPeriod6Inc { get; set; }
        public Decimal CYPeriod6COS { get; set; }
        public Decimal CYPeriod6Exp { get; set; }
        public Decimal CYPeriod7Inc { get; set; }
        public Decimal CYPeriod7COS { get; set; }
        public Decimal CYPeriod7Exp { get; set; }
        public Decimal CYPeriod8Inc { get; set; }
        public Decimal CYPeriod8COS { get; set; }
        public Decimal CYPeriod8Exp { get; set; }
        public Decimal CYPeriod9Inc { get; set; }
        public Decimal CYPeriod9COS { get; set; }
        public Decimal CYPeriod9Exp { get; set; }
        public Decimal CYPeriod10Inc { get; set; }
        public Decimal CYPeriod10COS { get; set; }
        public Decimal CYPeriod10Exp { get; set; }
        public Decimal CYPeriod11Inc { get; set; }
        public Decimal CYPeriod11COS { get; set; }
        public Decimal CYPeriod11Exp { get; set; }
        public Decimal CYPeriod12Inc { get; set; }
        public Decimal CYPeriod12COS { get; set; }
        public Decimal CYPeriod12Exp { get; set; }
        /// <summary>
        /// Period 13 is an ordinary column with the same Inc, COS and Exp trio as periods 1 to 12.
        /// When the builder leaves it unset, each of its figures reads as 0.
        /// </summary>
        public Decimal CYPeriod13Inc { get; set; }
        public Decimal CYPeriod13COS { get; set; }
        public Decimal CYPeriod13Exp { get; set; }
        /// <summary>
        /// The last-year properties mirror the current-year block one for one, 13 periods times 3
        /// figures for 39 values. Any change to the current-year block needs the matching LY change
        /// to keep the two years aligned.
        /// </summary>
        public Decimal LYPeriod1Inc { get; set; }
        public Decimal LYPeriod1COS { get; set; }
        public Decimal LYPeriod1Exp { get; set; }
        public Decimal LYPeriod2Inc { get; set; }
        public Decimal LYPeriod2COS { get; set; }
        public Decimal LYPeriod2Exp { get; set; }
        public Decimal LYPeriod3Inc { get; set; }
        public Decimal LYPeriod3COS { get; set; }
        public Decimal LYPeriod3Exp { get; set; }
        public Decimal LYPeriod4Inc { get; set; }
        public Decimal LYPeriod4COS { get; set; }
        public Decimal LYPeriod4Exp { get; set; }
        public Decimal LYPeriod5Inc { get; set; }
        public Decimal LYPeriod5COS { get; set; }
        public Decimal LYPeriod5Exp { get; set; }
        public Decimal LYPeriod6Inc { get; set; }
        public Decimal LYPeriod6COS { get; set; }
        public Decimal LYPeriod6Exp { get; set; }
        public Decimal LYPeriod7Inc { get; set; }
        public Decimal LYPeriod7COS { get; set; }
        public Decimal LYPeriod7Exp { get; set; }
        public Decimal LYPeriod8Inc { get; set; }
        public Decimal LYPeriod8COS { get; set; }
        public Decimal LYPeriod8Exp { get; set; }
        public Decimal LYPeriod9Inc { get; set; }
        public Decimal LYPeriod9COS { get; set; }
        public Decimal LYPeriod9Exp { get; set; }
        public Decimal LYPeriod10Inc { get; set; }
        public Decimal LYPeriod10COS { get; set; }
        public Decimal LYPeriod10Exp { get; set; }
        public Decimal LYPeriod11Inc { get; set; }
        public Decimal LYPeriod11COS { get; set; }
        public Decimal LYPeriod11Exp { get; set; }
        public Decimal LYPeriod12Inc { get; set; }
        public Decimal LYPeriod12COS { get; set; }
        public Decimal LYPeriod12Exp { get; set; }
        /// <summary>
        /// Last-year period 13 completes the mirror of CYPeriod13, and its figures also default to
        /// 0 when left unset.
        /// </summary>
        public Decimal LYPeriod13Inc { get; set; }
        public Decimal LYPeriod13COS { get; set; }
        public Decimal LYPeriod13Exp { get; set; }

        #endregion
    }
}
