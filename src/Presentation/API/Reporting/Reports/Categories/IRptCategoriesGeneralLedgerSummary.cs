/*
 * Holds the totals that the categories general ledger summary shows for an account within a
 * category: an Amount, debit and credit, net activity, and beginning and ending balances, with the
 * account's currency. Unlike IRptCategoriesActivitySummary, it gives the account as an
 * AccountIdentifier string and adds Amount, and it has no AccountNumber or GrandTotalId.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Categories
{
    /// <summary>
    /// One account of the categories general ledger summary.
    /// </summary>
    public interface IRptCategoriesGeneralLedgerSummary
    {
        int Id { get; }

        int? AccountId { get; }

        int? CategoryId { get; }

        bool Is13Period { get; }

        int? BusinessEventId { get; }

        bool IsActive { get; }

        bool? IsCredit { get; }

        string AccountName { get; }

        string AccountIdentifier { get; }

        int AccountType { get; }

        string CategoryName { get; }

        string CategoryNumber { get; }

        decimal Amount { get; }

        decimal? Debit { get; }

        decimal? Credit { get; }

        decimal netActivity { get; }

        decimal beginningBalance { get; }

        decimal endingBalance { get; }

        int? ForeignCurrencyId { get; }

        IRptCurrency Currency { get; }

        bool IsActiveState { get; }
    }
}
