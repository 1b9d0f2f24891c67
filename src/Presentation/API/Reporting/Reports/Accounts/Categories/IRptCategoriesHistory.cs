/*
 * Read-only shape of one report row pairing an account with a category: the category number and
 * name, the account's id, type, number and name, and twelve period amounts plus a year-end
 * adjustment for both the current year (CY) and last year (LY).
 */
namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts.Categories
{
    /// <summary>
    /// One account of a category's history: this year's and last year's amounts for each period.
    /// </summary>
    public interface IRptCategoriesHistory
    {
        string CategoryNumber { get; }

        string CategoryName { get; }

        int Id { get; }

        int AccountId { get; }

        /// <summary>
        /// A short here, while IRptAccountSummary uses the AccountType enum.
        /// </summary>
        short AccountType { get; }

        string AccountNumber { get; }

        string AccountName { get; }

        int CategoryId { get; }

        /// <summary>
        /// CYPeriod1 to CYPeriod12 are separate members, not an array, so a reader that walks the
        /// periods must name each one.
        /// </summary>
        decimal CYPeriod1 { get; }

        decimal CYPeriod2 { get; }

        decimal CYPeriod3 { get; }

        decimal CYPeriod4 { get; }

        decimal CYPeriod5 { get; }

        decimal CYPeriod6 { get; }

        decimal CYPeriod7 { get; }

        decimal CYPeriod8 { get; }

        decimal CYPeriod9 { get; }

        decimal CYPeriod10 { get; }

        decimal CYPeriod11 { get; }

        decimal CYPeriod12 { get; }

        /// <summary>
        /// Kept apart from the twelve periods, so a sum of CYPeriod1 to CYPeriod12 leaves it out.
        /// </summary>
        decimal CurrentYearEndAdjustment { get; }

        decimal LYPeriod1 { get; }

        decimal LYPeriod2 { get; }

        decimal LYPeriod3 { get; }

        decimal LYPeriod4 { get; }

        decimal LYPeriod5 { get; }

        decimal LYPeriod6 { get; }

        decimal LYPeriod7 { get; }

        decimal LYPeriod8 { get; }

        decimal LYPeriod9 { get; }

        decimal LYPeriod10 { get; }

        decimal LYPeriod11 { get; }

        decimal LYPeriod12 { get; }

        decimal LastYearEndAdjustment { get; }

        bool Is13Period { get; }
    }
}
