/*
 * Maps a PFCategory entity to a RptCategorySummary. The entity's inactive flag is inverted into
 * IsActive, and a null category maps to null.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts
{
    using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Accounts;
    using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

    internal static class PCategoryExtensions
    {
        /// <summary>
        /// Example: a category with IsInactive true becomes a summary with IsActive false.
        /// </summary>
        internal static RptCategorySummary ToRptCategorySummary(
            this PFCategory category)
        {
            if (category == null)
            {
                return null;
            }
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
