using System;

namespace VALNEVIK.Huxley.API.BankFeeds
{
    /// <summary>
    /// Which journal lines a bank feed transaction may be matched to: the unreconciled lines of
    /// one account, in an optional date range.
    /// </summary>
    public interface IBankFeedsFindTransactionFilter
    {
        int AccountId { get; }

        DateTime? DateFrom { get; }

        DateTime? DateTo { get; }
    }
}
