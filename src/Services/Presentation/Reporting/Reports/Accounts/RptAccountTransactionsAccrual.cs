/*
 * Serializable row for the accrual account-transactions report, filled by
 * CompositeRptAccountTransactionsAccrual.BuildFlat. Besides plain fields, it derives Source from
 * JournalType, JobId from Job, and Debit and Credit from Amount with IsCredit. Only one of Debit
 * and Credit is non-null for a given row.
 */
using System;
using System.Globalization;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts
{
    using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs;
    using VALNEVIK.Huxley.Services.Presentation.Services;
    using VALNEVIK.Huxley.Utilities;

    [Serializable]
    public class RptAccountTransactionsAccrual : IRptAccountTransactionsAccrual
    {
        /// <summary>
        /// Backing field for JournalType, because its setter also updates Source.
        /// </summary>
        private int _journalType;

        #region Properties

        public int JournalTransactionId { get; set; }

        public int BusinessEventId { get; set; }

        public int AccountId { get; set; }

        public int? CardId { get; set; }

        public IRptAccountCustom Account { get; set; }

        public IRptJob Job { get; set; }

        public IRptCategorySummary Category { get; set; }

        public string IdNumber { get; set; }

        /// <summary>
        /// Setting this also sets Source. The number is turned into its invariant string and parsed
        /// as a SourceJournalTypes.
        /// </summary>
        public int JournalType
        {
            get
            {
                return _journalType;
            }
            set
            {
                _journalType = value;
                SourceJournalTypes source;
                var journalType = value.ToString(CultureInfo.InvariantCulture);
                // Enum.TryParse accepts any numeric string that fits the enum's underlying type,
                // even if no member is defined for it. In that case Source becomes the digits, for
                // example "99". If parsing fails, Source keeps its previous value.
                if (!Enum.TryParse(journalType, out source))
                {
                    return;
                }

                Source = source.ToString();
            }
        }
        
        /// <summary>
        /// Set only through the JournalType setter, and null until JournalType is first assigned.
        /// </summary>
        public string Source { get; private set; }

        public DateTime Date { get; set; }

        public string Memo { get; set; }


        public bool IsCredit { get; set; }

        public bool IsP13 { get; set; }

        /// <summary>
        /// Read-only and derived from Job, so it cannot disagree with the attached job.
        /// </summary>
        public int? JobId
        {
            get
            {
                if (Job == null)
                {
                    return null;
                }

                return Job.Id;
            }
        }

        public string CardName { get; set; }

        public string AllocationMemo { get; set; }

        public string JournalTransaction_ForeignCurrencyCode { get; set; }

        public BusinessEventOfType? BusinessEventType { get; set; }

        public int? WindowId { get; set; }

        public string Payee { get; set; }

        public int? UserId { get; set; }

        public DateTime? SessionDate { get; set; }

        public string InvNumber { get; set; }

        public string Terms { get; set; }

        public string Comments { get; set; }

        public DateTime? DueDate { get; set; }

        public string Salesperson { get; set; }

        public DateTime? ReconciledDate { get; set; }

        public string TransactionPayee { get; set; }

        public int Id { get; set; }

        public IAmount Amount { get; set; }

        /// <summary>
        /// Example: Amount 50 with IsCredit false gives Debit 50 and Credit null. With IsCredit
        /// true it is the other way round. A null Amount makes both null.
        /// </summary>
        public IAmount Debit
        {
            get
            {
                return this.IsCredit || this.Amount == null ? null : this.Amount;
            }
        }

        public IAmount Credit
        {
            get
            {
                return this.IsCredit && this.Amount != null ? this.Amount : null;
            }
        }
        
        public IRptCurrency Currency { get; set; }

        #endregion
    }
}
