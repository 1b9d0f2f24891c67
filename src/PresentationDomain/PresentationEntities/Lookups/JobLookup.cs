using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// A job as a pick list shows it.
    /// </summary>
    public class JobLookup : IJobLookup
    {
        public int Id { get; set; }

        public string Identifier { get; set; }

        public bool IsHeader { get; set; }

        public bool IsVisible { get; set; }

        public string Name { get; set; }

        public byte[] ChangeCtr { get; set; }

        /// <summary>
        /// Columns of the Job table under their own names, set by a query that reads whole rows.
        /// </summary>
        private bool IsActive
        {
            set { IsVisible = value; }
        }
    }
}
