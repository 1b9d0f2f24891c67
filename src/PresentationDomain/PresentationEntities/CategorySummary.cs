/*
 * Carries one category's id, number, name, description and active flag for a list; CategoryNumber
 * is a string, so it need not be numeric.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A category as a list shows it.
    /// </summary>
    public class CategorySummary : ICategorySummary
    {
        public int Id { get; set; }

        public string CategoryNumber { get; set; }

        public string CategoryName { get; set; }

        public string Description { get; set; }

        public bool IsActive { get; set; }
    }
}
