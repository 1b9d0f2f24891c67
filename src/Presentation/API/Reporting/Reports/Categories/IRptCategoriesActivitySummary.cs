/*
 * Holds the totals that the categories activity summary prints for an account within a category:
 * debit and credit, net activity, and beginning and ending balances, together with the account's
 * currency as an IRptCurrency.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Categories
{
    /// <summary>
    /// One account of a category's activity summary.
    /// </summary>
    public interface IRptCategoriesActivitySummary
    {
        int Id { get; }

        int? AccountId { get; }

        int? CategoryId { get; }

        int GrandTotalId { get; }

        bool Is13Period { get; }

        int? BusinessEventId { get; }

        bool IsActive { get; }

        bool? IsCredit { get; }

        string AccountName { get; }

        int AccountNumber { get; }

        int AccountType { get; }

        string CategoryName { get; }

        string CategoryNumber { get; }

        decimal? Debit { get; }

        decimal? Credit { get; }

        /// <summary>
        /// These three members are spelled in lower case, unlike the rest. C# names are
        /// case-sensitive, so any lookup by name must use this exact spelling.
        /// </summary>
        decimal netActivity { get; }

        decimal beginningBalance { get; }

        decimal endingBalance { get; }

        int? ForeignCurrencyId { get; }

        IRptCurrency Currency { get; }

        bool IsActiveState { get; }
    }
}
