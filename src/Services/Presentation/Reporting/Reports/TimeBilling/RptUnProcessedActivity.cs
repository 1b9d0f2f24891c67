/*
 * A serializable base row for time-billing activity, with tax code, rates, selection, status,
 * type, differences and payroll type, all settable.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.TimeBilling
{
    [Serializable]
    public class RptUnProcessedActivity : IRptUnProcessedActivity
    {
        #region Implementation of IRptUnProcessedActivity

        public string GSTCode { get; set; }

        /// <summary>
        /// A double, while RateBilled and RateBasis are decimals.
        /// </summary>
        public double NormalRate { get; set; }

        public decimal? RateBasis { get; set; }

        public decimal RateBilled { get; set; }

        /// <summary>
        /// Held as a string, not a bool.
        /// </summary>
        public string Selected { get; set; }

        public bool Status { get; set; }

        public decimal TotalDiff { get; set; }

        public short Type { get; set; }

        public string UnitDiff { get; set; }

        public int PayrollType { get; set; }

        public int Id { get; set; }
        #endregion
    }
}
