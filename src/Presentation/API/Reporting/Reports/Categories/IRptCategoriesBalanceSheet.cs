/*
 * Describes one account row of the categories balance sheet: the account with its parent account
 * name, the category it falls under, and its nullable amount for the selected period.
 */
namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Categories
{
    /// <summary>
    /// One account of a category's balance sheet.
    /// </summary>
    public interface IRptCategoriesBalanceSheet
    {
        int Id { get; }

        int? AccountID { get; }

        int? AccountTypeID { get; }

        int? CategoryID { get; }

        bool Is13Period { get; }

        string ParentAccountName { get; }

        string AccountName { get; }

        string CategoriesName { get; }

        decimal? SelectedPeriod { get; }

        string AccountIdentifier { get; }

        bool IsActive { get; }

        string CategoriesDescription { get; }

        string CategoriesIdentifier { get; }

        /// <summary>
        /// Spelled in lower case, unlike IsActive and Is13Period. Any lookup by name must use this
        /// exact spelling.
        /// </summary>
        bool isConsolidated { get; }

        int AccountType { get; }
    }
}
