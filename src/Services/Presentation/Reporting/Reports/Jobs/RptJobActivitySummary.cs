/*
 * Holds one job activity summary row for reporting: the account and job it belongs to, separate
 * credit and debit totals, and a flag for whether a period-13 record is present. It is a plain
 * serializable record with no logic.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs;
using System;
using IEntity = VALNEVIK.Huxley.IAPI.Entities.IEntity;


namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Jobs
{
    [Serializable]
    public class RptJobActivitySummary : IRptJobActivitySummary
    {
        #region Implementation of IRptJobActivitySummary

        public int Id
        {
            get;
            set;
        }

        public IRptAccountSummary Account
        {
            get;
            set;
        }

        public IRptJob Job
        {
            get;
            set;
        }

        /// <summary>
        /// Credit and Debit are kept as two totals, and no net figure is computed here, so callers
        /// must work out any difference themselves.
        /// </summary>
        public decimal Credit
        {
            get;
            set;
        }

        public decimal Debit
        {
            get; 
            set;
        }

        public bool Has13PeriodRecord
        {
            get; 
            set;
        }

        #endregion
    }
}
