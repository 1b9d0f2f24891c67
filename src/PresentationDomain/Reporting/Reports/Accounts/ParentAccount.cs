using System;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts
{
    /// <summary>
    /// The parent (header) account of a report row.
    /// </summary>
    [Serializable]
    public class ParentAccount
    {
        /// <summary>The parent's record key; null for an account at the top of the chart.</summary>
        public int? AcctId { get; set; }
    }
}
