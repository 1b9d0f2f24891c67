/*
 * Builds flat accrual-transaction report rows by joining each journal line with its business
 * event, account, term, cards, category and job, all held in lookup dictionaries keyed by id. The
 * caller fills the internal dictionaries and DisplayPayeeThenMemo first, then enumerates
 * BuildFlat, which yields one row per entry in Journals, in list order. Business events and
 * accounts are required lookups that throw when a key is missing. Cards, categories and jobs are
 * optional lookups that leave the row field unset when nothing matches. Terms go through
 * GetValueElseDefault, and a null result is skipped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts
{
    using System.Text.RegularExpressions;

    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs;
    using VALNEVIK.Huxley.Services.Presentation.Services;
    using VALNEVIK.Huxley.Utilities;

    [Serializable]
    public class CompositeRptAccountTransactionsAccrual : ICompositeRptAccountTransactionsAccrual
    {
        #region Internal Properties

        /// <summary>
        /// Keyed by job id and matched against each journal line's JobId; an id with no entry
        /// leaves the row's Job null.
        /// </summary>
        internal IDictionary<int, IRptJob> Jobs { get; set; }

        internal IDictionary<int, IRptAccountCustom> Accounts { get; set; }

        internal IDictionary<int, IRptCategorySummary> Categories { get; set; }

        /// <summary>
        /// Holds both customer or supplier cards and salespeople, because BuildFlat resolves CardId
        /// and SalesPersonId against this one dictionary.
        /// </summary>
        internal IDictionary<int, TransactionsCard> Cards { get; set; }

        internal IDictionary<int, TransactionsTerm> Terms { get; set; }

        internal IList<TransactionsJournalLine> Journals { get; set; }

        /// <summary>
        /// BuildFlat indexes this by a journal line's JournalTransactionRecordId, so every line's
        /// transaction id must have an entry here.
        /// </summary>
        internal IDictionary<int, TransactionsBusinessEvent> BusinessEvents { get; set; }

        #endregion

        /// <summary>
        /// When true, TransactionPayee shows the payee if there is one and falls back to the memo;
        /// when false it always shows the memo.
        /// </summary>
        public bool DisplayPayeeThenMemo { get; set; }

        #region Methods
        /// <summary>
        /// An iterator, so nothing runs until the result is enumerated, and each enumeration builds
        /// fresh row objects from the current dictionaries. A missing key therefore throws during
        /// enumeration, not at the call.
        /// </summary>
        public IEnumerable<IRptAccountTransactionsAccrual> BuildFlat()
        {
            foreach (var journal in this.Journals)
            {
                var result = new RptAccountTransactionsAccrual();
                // The indexer throws KeyNotFoundException when the journal line's transaction id
                // has no event.
                var businessEvent = this.BusinessEvents[journal.JournalTransactionRecordId];
                result.Id = journal.JournalLineId;
                result.AccountId = journal.AccountId;
                result.AllocationMemo = journal.AllocationMemo;
                result.Amount = journal.Amount;
                result.Currency = journal.Currency;
                result.IsCredit = journal.IsCredit;
                // This lookup is required too: an AccountId absent from Accounts throws rather
                // than leaving Account null.
                var account = this.Accounts[journal.AccountId];
                result.Account = account;

                result.IdNumber = businessEvent.Description;
                result.InvNumber = businessEvent.ReferenceForCard;
                result.Comments = businessEvent.Comment;
                result.BusinessEventId = businessEvent.BusinessEventId;

                result.Memo = businessEvent.Memo;
                var payee = string.Empty;

                if (!string.IsNullOrEmpty(businessEvent.Payee))
                {
                    // Environment.NewLine is used as a regex pattern. The loop below joins the
                    // pieces back with it, putting the separator before every piece except the
                    // first, so "A" newline "B" comes back as two lines.
                    var lines = Regex.Split(businessEvent.Payee, Environment.NewLine);
                    var isFirstLine = true;
                    StringBuilder sb = new StringBuilder();
                    foreach (string line in lines)
                    {
                        if (!isFirstLine)
                        {
                            sb.Append(Environment.NewLine);
                        }

                        sb.Append(line);
                        isFirstLine = false;
                    }

                    payee = sb.ToString();
                }

                // A payee is shown only for a non-reversal event with JournalType 3 and a
                // non-empty payee. Every other event gets an empty string, not null.
                result.Payee = (!businessEvent.IsReversal && businessEvent.JournalType == 3
                                && !string.IsNullOrEmpty(businessEvent.Payee))
                                    ? payee : string.Empty;

                // Example: with the flag on, payee "Acme" and memo "Rent", the result is "Acme".
                // With the flag off, or with an empty payee, it is "Rent".
                result.TransactionPayee = (this.DisplayPayeeThenMemo && !string.IsNullOrEmpty(result.Payee))
                                              ? result.Payee : result.Memo;
                result.IsP13 = businessEvent.IsPeriod13;
                result.Date = businessEvent.DateOccurred;
                result.BusinessEventType = businessEvent.BusinessEventType;
                result.JournalType = businessEvent.JournalType;
                // DueDate and Terms are set only when the event has a term id that resolves to a
                // term; otherwise both keep their defaults.
                if (businessEvent.TermId.HasValue)
                {
                    var term = this.Terms.GetValueElseDefault(businessEvent.TermId.Value);
                    if (term != null)
                    {
                        result.DueDate = PresentationSalesRepository.GetDueDate(
                            term.PaymentType, term.NumberOfDaysForBalanceDue, businessEvent.DateOccurred);
                        result.Terms = term.Term;
                    }
                }

                result.CardId = businessEvent.CardId;
                TransactionsCard card = null;
                if (businessEvent.CardId.HasValue)
                {
                    // TryGetValue leaves card null when the id is not present, so CardName stays
                    // unset instead of throwing.
                    this.Cards.TryGetValue(businessEvent.CardId.Value, out card);
                }
                if (card != null)
                {
                    result.CardName = card.DisplayName;
                }
                
                TransactionsCard salesPerson = null;
                if (businessEvent.SalesPersonId.HasValue)
                {
                    // Salespeople are looked up in the same Cards dictionary, by SalesPersonId.
                    this.Cards.TryGetValue(businessEvent.SalesPersonId.Value, out salesPerson);
                }
                if (salesPerson != null)
                {
                    result.Salesperson = salesPerson.DisplayName;
                }
                
                IRptCategorySummary category = null;
                if (businessEvent.CategoryId.HasValue)
                {
                    this.Categories.TryGetValue(businessEvent.CategoryId.Value, out category);
                }
                result.Category = category== null ? null: category;
                
 
                IRptJob job = null;
                // The job comes from the journal line, while the card, salesperson and category
                // come from the business event.
                if (journal.JobId.HasValue)
                {
                    this.Jobs.TryGetValue(journal.JobId.Value, out job);
                }
                result.Job = job == null ? null : job;

                yield return result;
            }
        }

        #endregion
    }
}
