/*
 * In this header the expected, actual and out-of-balance amounts are non-nullable decimals, while
 * Total and Difference are nullable and need null checks.
 */
using System;
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// The header of a tax-linked account in the tax code reconciliation.
    /// </summary>
    public interface IRptExceptionsTaxCodeReconciliationParent
    {
        string AccountHeader { get; }

        decimal ExpectedAccountBalanceAmount { get; }

        decimal ActualAccountBalanceAmount { get; }

        decimal OutOfBalanceAmount { get; }

        decimal? Total { get; }

        decimal? Difference { get; }

        DateTime EndDate { get; }

        string PossibleExceptionsHeader { get; }

        int? AccountRecordID { get; }

        string Identifier { get; }

        string AccountName { get; }

        string AccountDescription { get; }

        /// <summary>
        /// SubType and AccountType are written fully qualified even though that namespace is
        /// imported. Both resolve to the same entity enums used elsewhere.
        /// </summary>
        VALNEVIK.Huxley.API.Entities.SubAccountType SubType { get; }

        VALNEVIK.Huxley.API.Entities.AccountType AccountType { get; }
    }
}
