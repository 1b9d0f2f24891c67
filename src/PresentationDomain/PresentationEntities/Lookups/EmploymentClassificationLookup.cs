using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// An employment classification as a pick list shows it.
    /// </summary>
    public class EmploymentClassificationLookup : IEmploymentClassificationLookup
    {
        public int Id { get; set; }

        public string Description { get; set; }

        public byte[] ChangeCtr { get; set; }
    }
}
