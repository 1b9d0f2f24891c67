/*
 * Extension method that maps a category entity onto the category summary used by reports.
 */
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Accounts;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts
{
    public static class PFCategoryExtensions
    {
        internal static RptCategorySummary ToRptCategorySummary(this PFCategory category)
        {
            // A null category yields a summary with default values rather than null, so callers
            // can map without a null check.
            if (category == null)
                return new RptCategorySummary();

            return new RptCategorySummary
                       {
                           Id = category.RecordID,
                           Identifier = category.CategoryNumber,
                           Name = category.CategoryName,
                           IsActive = !category.IsInactive,
                           Description = category.CategoryDescription
                       };
        }
    }
}
