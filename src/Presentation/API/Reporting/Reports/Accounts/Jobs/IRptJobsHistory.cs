/*
 * A job history row has separate income, cost of sales and expense figures. It holds three opening
 * balances, then thirteen current-year and thirteen last-year periods, each period holding all
 * three figures. That gives 3 + 13×3 + 13×3 = 81 decimals per row, all as named properties rather
 * than arrays, so a new column means a new property.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts.Jobs
{
    /// <summary>
    /// One job's history: income, cost of sales and expense for each period.
    /// </summary>
    public interface IRptJobsHistory
    {
        Int32 Id { get; }

        Int32 JobId { get; }

        String JobName { get; }

        String JobNumber { get; }

        /// <summary>
        /// The three opening balances use the same Inc, COS and Exp suffixes as the period fields,
        /// one for each kind of figure.
        /// </summary>
        Decimal OpenBalInc { get; }

        Decimal OpenBalCOS { get; }

        Decimal OpenBalExp { get; }

        /// <summary>
        /// Period fields come in triples ordered Inc, COS, Exp. Code reading them by name can build
        /// the name from the period number, for example CYPeriod7Exp for period 7's expense.
        /// </summary>
        Decimal CYPeriod1Inc { get; }

        Decimal CYPeriod1COS { get; }

        Decimal CYPeriod1Exp { get; }

        Decimal CYPeriod2Inc { get; }

        Decimal CYPeriod2COS { get; }

        Decimal CYPeriod2Exp { get; }

        Decimal CYPeriod3Inc { get; }

        Decimal CYPeriod3COS { get; }

        Decimal CYPeriod3Exp { get; }

        Decimal CYPeriod4Inc { get; }

        Decimal CYPeriod4COS { get; }

        Decimal CYPeriod4Exp { get; }

        Decimal CYPeriod5Inc { get; }

        Decimal CYPeriod5COS { get; }

        Decimal CYPeriod5Exp { get; }

        Decimal CYPeriod6Inc { get; }

        Decimal CYPeriod6COS { get; }

        Decimal CYPeriod6Exp { get; }

        Decimal CYPeriod7Inc { get; }

        Decimal CYPeriod7COS { get; }

        Decimal CYPeriod7Exp { get; }

        Decimal CYPeriod8Inc { get; }

        Decimal CYPeriod8COS { get; }

        Decimal CYPeriod8Exp { get; }

        Decimal CYPeriod9Inc { get; }

        Decimal CYPeriod9COS { get; }

        Decimal CYPeriod9Exp { get; }

        Decimal CYPeriod10Inc { get; }

        Decimal CYPeriod10COS { get; }

        Decimal CYPeriod10Exp { get; }

        Decimal CYPeriod11Inc { get; }

        Decimal CYPeriod11COS { get; }

        Decimal CYPeriod11Exp { get; }

        Decimal CYPeriod12Inc { get; }

        Decimal CYPeriod12COS { get; }

        Decimal CYPeriod12Exp { get; }

        /// <summary>
        /// Period 13 follows period 12 as an ordinary period here, unlike the job budget history,
        /// which has twelve periods and a separate end adjustment.
        /// </summary>
        Decimal CYPeriod13Inc { get; }

        Decimal CYPeriod13COS { get; }

        Decimal CYPeriod13Exp { get; }

        /// <summary>
        /// Last-year fields mirror the current-year ones with the LY prefix, from LYPeriod1Inc
        /// through LYPeriod13Exp, so the same name-building works with LY in place of CY.
        /// </summary>
        Decimal LYPeriod1Inc { get; }

        Decimal LYPeriod1COS { get; }

        Decimal LYPeriod1Exp { get; }

        Decimal LYPeriod2Inc { get; }

        Decimal LYPeriod2COS { get; }

        Decimal LYPeriod2Exp { get; }

        Decimal LYPeriod3Inc { get; }

        Decimal LYPeriod3COS { get; }

        Decimal LYPeriod3Exp { get; }

        Decimal LYPeriod4Inc { get; }

        Decimal LYPeriod4COS { get; }

        Decimal LYPeriod4Exp { get; }

        Decimal LYPeriod5Inc { get; }

        Decimal LYPeriod5COS { get; }

        Decimal LYPeriod5Exp { get; }

        Decimal LYPeriod6Inc { get; }

        Decimal LYPeriod6COS { get; }

        Decimal LYPeriod6Exp { get; }

        Decimal LYPeriod7Inc { get; }

        Decimal LYPeriod7COS { get; }

        Decimal LYPeriod7Exp { get; }

        Decimal LYPeriod8Inc { get; }

        Decimal LYPeriod8COS { get; }

        Decimal LYPeriod8Exp { get; }

        Decimal LYPeriod9Inc { get; }

        Decimal LYPeriod9COS { get; }

        Decimal LYPeriod9Exp { get; }

        Decimal LYPeriod10Inc { get; }

        Decimal LYPeriod10COS { get; }

        Decimal LYPeriod10Exp { get; }

        Decimal LYPeriod11Inc { get; }

        Decimal LYPeriod11COS { get; }

        Decimal LYPeriod11Exp { get; }

        Decimal LYPeriod12Inc { get; }

        Decimal LYPeriod12COS { get; }

        Decimal LYPeriod12Exp { get; }

        Decimal LYPeriod13Inc { get; }

        Decimal LYPeriod13COS { get; }

        Decimal LYPeriod13Exp { get; }
    }
}
