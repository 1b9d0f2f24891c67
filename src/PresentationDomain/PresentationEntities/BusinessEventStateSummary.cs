using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// What may still be done with a business event.
    /// </summary>
    public class BusinessEventStateSummary : IBusinessEventStateSummary
    {
        public int Id { get; set; }

        public int Type { get; set; }

        public bool IsEditable { get; set; }

        public bool IsDeletable { get; set; }

        public bool IsReversed { get; set; }

        public bool HasReconciledLines { get; set; }
    }
}
