/*
 * Serializable holder for one business event's header data, used as the lookup value in
 * CompositeRptAccountTransactionsAccrual, where journal lines find it by their
 * JournalTransactionRecordId. Setting JournalType also fills Source with the matching
 * SourceJournalTypes name, or with digits when the number has no member. BuildFlat reads payee,
 * memo, term, card, salesperson and category ids from it to fill report rows.
 */
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts
{
    using System.Globalization;

    using VALNEVIK.Huxley.API.Enums;

    [Serializable]
    public class TransactionsBusinessEvent
    {

        private int _journalType;

        #region Properties

        public int BusinessEventId { get; set; }

        /// <summary>
        /// The value BuildFlat matches against a journal line's JournalTransactionRecordId when it
        /// indexes BusinessEvents.
        /// </summary>
        public int JournalTransactionRecordId { get; set; }

        /// <summary>
        /// Works like the same property on RptAccountTransactionsAccrual: the value is stored
        /// first, then parsed into Source, which keeps its old value if parsing fails.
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
                if (!Enum.TryParse(journalType, out source))
                {
                    return;
                }

                Source = source.ToString();
            }
        }
        
        public string Source { get; private set; }

        public string Memo { get; set; }

        public bool IsReversal { get; set; }

        public string ReferenceForCard { get; set; }

        public string Comment { get; set; }

        /// <summary>
        /// May hold several lines separated by Environment.NewLine, which BuildFlat splits and
        /// joins again.
        /// </summary>
        public string Payee { get; set; }

        public bool IsVoided { get; set; }

        public int? BaseTransferAccountId { get; set; }

        public bool IsPeriod13 { get; set; }

        public int? CategoryId { get; set; }

        public int? CardId { get; set; }

        public int? SalesPersonId { get; set; }

        public DateTime DateOccurred { get; set; }

        public BusinessEventOfType? BusinessEventType { get; set; }

        public string Description { get; set; }

        public DateTime? PromisedDate { get; set; }

        public int EventType { get; set; }

        /// <summary>
        /// Resolved against the Terms lookup to produce a due date and a terms label.
        /// </summary>
        public int? TermId { get; set; }

        public bool DisplayPayee { get; set; }

        #endregion
    }
}
