using System;
using VALNEVIK.Huxley.API.BankFeeds;

namespace Host
{
    /// <summary>
    /// The journal lines a bank feed transaction may be matched to, given on the command line as
    /// "Name=value;..." (for example "AccountId=3;DateFrom=2025-01-01;DateTo=2025-01-31").
    /// </summary>
    public class HostBankFeedsFindTransactionFilter : IBankFeedsFindTransactionFilter
    {
        public int AccountId { get; set; }

        public DateTime? DateFrom { get; set; }

        public DateTime? DateTo { get; set; }

        public static HostBankFeedsFindTransactionFilter Parse(string value)
        {
            return HostFilterText.Fill(new HostBankFeedsFindTransactionFilter(), value);
        }
    }
}
