using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// An employment classification as the lists show it.
    /// </summary>
    public class EmploymentClassificationSummary : IEmploymentClassificationSummary
    {
        public EmploymentClassificationSummary(int id, string description)
        {
            Id = id;
            Description = description;
        }

        public int Id { get; }

        public string Description { get; }
    }
}
