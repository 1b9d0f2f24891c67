/*
 * A tax code reconciliation line carries its tax code, its linked account and, through parentData,
 * its header. The tax collected, tax paid and actual balance figures sit on every line as nullable
 * decimals.
 */
using System;
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// A line of the tax code reconciliation.
    /// </summary>
    public interface IRptExceptionsTaxCodeReconciliation
    {
        Int32 ID { get; }

        String IdNumber { get; }

        Int32 SourceType { get; }

        String Source { get; }

        DateTime Date { get; }

        String Memo { get; }

        Decimal? Debit { get; }

        Decimal? Credit { get; }

        String JobNumber { get; }

        Decimal? Difference { get; }

        Decimal? TaxCollected { get; }

        Decimal? TaxPaid { get; }

        Decimal? ActualAccountBalance { get; }

        Int32 TaxCodeID { get; }

        Int32? AccountRecordID { get; }

        Boolean IsCredit { get; }

        Decimal? Amount { get; }

        Boolean Is13Period { get; }

        /// <summary>
        /// ModifiedDate is a string, not a DateTime, so sorting or comparing it goes by text unless
        /// it is parsed first.
        /// </summary>
        String ModifiedDate { get; }

        IRptExceptionsTaxCodeReconciliationParent parentData { get; }

        Int32 AccountNumber { get; }

        String Identifier { get; }

        String AccountName { get; }

        String AccountDescription { get; }

        SubAccountType SubType { get; }

        AccountType AccountType { get; }

        /// <summary>
        /// Id is a separate property from the upper-case ID above; C# allows both because member
        /// names are case-sensitive.
        /// </summary>
        Int32 Id { get; }

        TaxCodeType CodeType { get; }
    }
}
