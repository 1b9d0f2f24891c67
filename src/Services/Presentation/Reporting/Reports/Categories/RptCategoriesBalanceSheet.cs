/*
 * Holds one balance sheet row for a category as settable properties, pairing the account and
 * parent account names with the category's columns and the amount for the selected period.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Categories
{
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Categories;
    using System;

    [Serializable]
    public class RptCategoriesBalanceSheet : IRptCategoriesBalanceSheet
    {
        public int Id { get; set; }

        public int? AccountID { get; set; }

        public int? AccountTypeID { get; set; }

        public int? CategoryID { get; set; }

        public bool Is13Period { get; set; }

        public string ParentAccountName { get; set; }

        public string AccountName { get; set; }

        public string CategoriesName { get; set; }

        /// <summary>
        /// Nullable, unlike the IsActive and isConsolidated flags, so a row can carry null for the
        /// period amount instead of 0.
        /// </summary>
        public decimal? SelectedPeriod { get; set; }

        public string AccountIdentifier { get; set; }

        public bool IsActive { get; set; }

        public string CategoriesDescription { get; set; }

        public string CategoriesIdentifier { get; set; }

        public bool isConsolidated { get; set; }

        public int AccountType { get; set; }
    }
}
