using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// A category as a pick list shows it.
    /// </summary>
    public class CategoryLookup : ICategoryLookup
    {
        public int Id { get; set; }

        public string Identifier { get; set; }

        public bool IsActive { get; set; }

        public string Name { get; set; }

        public byte[] ChangeCtr { get; set; }

        /// <summary>
        /// Columns of the Category table under their own names, set by a query that reads whole rows.
        /// </summary>
        private string CategoryNumber
        {
            set { Identifier = value; }
        }

        private string CategoryName
        {
            set { Name = value; }
        }

        private bool IsInactive
        {
            set { IsActive = !value; }
        }
    }
}
