/*
 * Holds one row of job activity detail for reporting. It is a serializable record whose
 * auto-properties other code fills and report code reads, and it has no logic or checks of its
 * own. Each row carries its journal source, an amount with a credit flag, dates, optional category
 * and currency ids, links to account and job summaries, and the card's contact details as plain
 * text.
 */
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs;
using System;
using IEntity = VALNEVIK.Huxley.IAPI.Entities.IEntity;


namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Jobs
{
    /// <summary>
    /// Serializing a row also serializes the objects held in Account and Job, so the runtime types
    /// behind those interfaces must be serializable as well.
    /// </summary>
    [Serializable]
    public class RptJobActivityDetail : IRptJobActivityDetail
    {
        #region Implementation of IRptJobActivityDetail

        public int Id
        {
            get;
            set;
        }

        public SourceJournalTypes JournalType
        {
            get;
            set;
        }

        public string AllocationMemo
        {
            get; 
            set;
        }

        /// <summary>
        /// Is13Period and IsCredit are independent flags, and nothing here ties the sign of Amount
        /// to IsCredit, so readers should check both.
        /// </summary>
        public bool Is13Period
        {
            get; 
            set;
        }

        public bool IsCredit
        {
            get; 
            set;
        }

        public decimal Amount
        {
            get; 
            set;
        }

        /// <summary>
        /// Nullable, so a row without a business event keeps null rather than zero.
        /// </summary>
        public int? BusinessEventId
        {
            get;
            set;
        }

        public string Identifier
        {
            get;
            set;
        }

        public DateTime Date
        {
            get;
            set;
        }

        public string Memo
        {
            get;
            set;
        }

        public string InvoicesOrPO
        {
            get;
            set;
        }

        public int? CategoryId
        {
            get;
            set;
        }

        public DateTime? SessionDate
        {
            get; 
            set;
        }

        /// <summary>
        /// The currency id and code are separate properties, and this class does not keep them
        /// consistent.
        /// </summary>
        public int? ForeignCurrencyId
        {
            get; 
            set;
        }

        public string ForeignCurrencyCode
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
        /// Nullable, so a missing opening figure stays null instead of reading as zero.
        /// </summary>
        public decimal? BeginingBalance
        {
            get; 
            set;
        }

        /// <summary>
        /// The card's id, name and contact fields are copied in as flat values rather than held as
        /// a card summary object.
        /// </summary>
        public int? CardId
        {
            get; 
            set;
        }

        public string CardName
        {
            get; 
            set;
        }

        public string Address
        {
            get; 
            set;
        }

        public string ShippingAddress
        {
            get; 
            set;
        }

        public string Phone
        {
            get; 
            set;
        }

        public string Fax
        {
            get; 
            set;
        }

        public string Notes
        {
            get; 
            set;
        }

        #endregion
    }
}
