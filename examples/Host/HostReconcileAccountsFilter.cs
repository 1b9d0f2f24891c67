using System;
using VALNEVIK.Huxley.API.Entities;

namespace Host
{
    /// <summary>
    /// The account being reconciled and its statement date, given on the command line as
    /// "Name=value;..." (for example "AccountId=3;StatementDate=2025-01-31").
    /// </summary>
    public class HostReconcileAccountsFilter : IReconcileAccountsFilter
    {
        public int AccountId { get; set; }

        public DateTime StatementDate { get; set; }

        public static HostReconcileAccountsFilter Parse(string value)
        {
            return HostFilterText.Fill(new HostReconcileAccountsFilter(), value);
        }
    }
}
