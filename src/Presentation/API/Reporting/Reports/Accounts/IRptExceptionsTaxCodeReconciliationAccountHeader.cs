/*
 * Read-only, this interface pairs a tax code with its linked account and totals. It holds a single
 * IRptExceptionsTaxCodeReconciliation line as TaxCodeChild rather than a collection of lines.
 */
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// A tax code and its linked account in the tax code reconciliation.
    /// </summary>
    public interface IRptExceptionsTaxCodeReconciliationAccountHeader
    {
        decimal TaxCollected { get; }

        decimal TaxPaid { get; }

        decimal ActualAccountBalance { get; }

        int TaxCodeID { get; }

        int? AccountRecordID { get; }

        int AccountNumber { get; }

        AccountType AccountType { get; }

        string AccountName { get; }

        string AccountDescription { get; }

        string Code { get; }

        string Description { get; }

        /// <summary>
        /// Rate is a double while the money fields are decimal, so arithmetic mixing them needs an
        /// explicit conversion.
        /// </summary>
        double Rate { get; }

        TaxCodeType CodeType { get; }

        bool IsConsolidated { get; }

        IRptExceptionsTaxCodeReconciliation TaxCodeChild { get; }
    }
}
