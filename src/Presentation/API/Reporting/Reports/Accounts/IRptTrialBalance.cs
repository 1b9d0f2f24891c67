/*
 * A trial balance account row has a non-nullable opening balance, nullable period and year-to-date
 * debits and credits, and a preformatted string for each of those four amounts.
 */
using System;
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// One account of the trial balance.
    /// </summary>
    public interface IRptTrialBalance
    {
        Int32 Id { get; }

        AccountType AccountType { get; }

        String Identifier { get; }

        String AccountName { get; }

        Decimal OpeningBalance { get; }

        Decimal? Debit { get; }

        Decimal? Credit { get; }

        Decimal? YTDDebit { get; }

        Decimal? YTDCredit { get; }

        /// <summary>
        /// The Display strings are separate from the decimals, so changing how one is produced does
        /// not update the other.
        /// </summary>
        String DisplayDebit { get; }

        String DisplayCredit { get; }

        String DisplayYTDDebit { get; }

        String DisplayYTDCredit { get; }

        Boolean IsBalanceSheetAccount { get; }

        Boolean Is13Period { get; }

        Boolean IsCredit { get; }

        Boolean IsCreditYTD { get; }
    }
}
