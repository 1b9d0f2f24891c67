/*
 * Builds each instance with no parent event and three change-notifying child sets wired to this
 * class's attach and detach methods, then calls the OnCreated hook; the second constructor adds
 * the lazy loader and load invoker.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    public partial class PBankFeedTransaction
    {
        public PBankFeedTransaction()
        {
            _BankFeedEvent = null;
            _BankFeedJournalLine = new NotifyingHashSet<PBankFeedJournalLine>(this,
                attach_BankFeedJournalLine, detach_BankFeedJournalLine);
            _BankFeedRecordSuggestionDismissal = new NotifyingHashSet<PBankFeedRecordSuggestionDismissal>(this,
                attach_BankFeedRecordSuggestionDismissal, detach_BankFeedRecordSuggestionDismissal);
            _BankFeedCategorySuggestionDismissal = new NotifyingHashSet<PBankFeedCategorySuggestionDismissal>(this,
                attach_BankFeedCategorySuggestionDismissal, detach_BankFeedCategorySuggestionDismissal);

            OnCreated();
        }

        /// <summary>
        /// No change detector is set here, so ForceDetectChanges stays a no-op until SetServices
        /// supplies one.
        /// </summary>
        public PBankFeedTransaction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        partial void OnCreated();
    }
}
