/*
 * Carries one reimbursable-expense row for job reporting as a serializable set of auto-properties
 * with no logic. Job and card details are stored as ids and display strings rather than nested
 * summaries. Cost and invoice date are nullable, so absent values stay null.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs;
using System;
using IEntity = VALNEVIK.Huxley.IAPI.Entities.IEntity;


namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Jobs
{
    [Serializable]
    public class RptJobReimbursableExpenses : IRptJobReimbursableExpenses
    {
        #region Implementation of IRptReimbursableExpenses

        public int Id
        {
            get;
            set;
        }

        public int? CardId
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable id kept next to the job's identifier, name and card name strings. Those strings
        /// are set separately, so nothing here guarantees they match this id.
        /// </summary>
        public int? JobId
        {
            get;
            set;
        }

        public string CardName
        {
            get;
            set;
        }

        public string Description
        {
            get;
            set;
        }

        public DateTime? DateInvoice
        {
            get;
            set;
        }

        public decimal? Cost
        {
            get;
            set;
        }

        public string JobIdentifier
        {
            get;
            set;
        }

        public string JobName
        {
            get;
            set;
        }

        public string JobCardName
        {
            get;
            set;
        }

        /// <summary>
        /// Two independent flags; this class enforces no combination of them.
        /// </summary>
        public bool IsReimburse { get; set; }

        public bool IsActive { get; set; }

        #endregion
    }
}
