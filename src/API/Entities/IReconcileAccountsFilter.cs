using System;

namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// The account being reconciled and the date of the bank statement it is reconciled to.
    /// </summary>
    public interface IReconcileAccountsFilter
    {
        int AccountId { get; }

        DateTime StatementDate { get; }
    }
}
