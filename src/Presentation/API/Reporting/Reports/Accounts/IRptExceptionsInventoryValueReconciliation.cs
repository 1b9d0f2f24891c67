/*
 * Each candidate line of the inventory value reconciliation is read-only, and each row carries the
 * shared header of expected and actual balances through parentData. The row also carries its
 * linked account's identifier, name and types.
 */
using System;
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// A line that may explain a difference between the inventory value and its linked account.
    /// </summary>
    public interface IRptExceptionsInventoryValueReconciliation
    {
        int EventId { get; }

        string IdNumber { get; }

        int SourceType { get; }

        string Source { get; }

        DateTime Date { get; }

        string Memo { get; }

        /// <summary>
        /// Debit, Credit, Difference and Amount are all nullable decimals, so sums and comparisons
        /// over them must handle null.
        /// </summary>
        decimal? Debit { get; }

        decimal? Credit { get; }

        string JobNumber { get; }

        decimal? Difference { get; }

        int LinkedCodeID { get; }

        int? AccountRecordID { get; }

        bool IsCredit { get; }

        decimal? Amount { get; }

        bool Is13Period { get; }

        IRptExceptionsInventoryValueReconciliationParent parentData { get; }

        string AccountIdentifier { get; }

        string AccountName { get; }

        string AccountDescription { get; }

        SubAccountType SubType { get; }

        AccountType AccountType { get; }

        TaxCodeType CodeType { get; }
    }
}
