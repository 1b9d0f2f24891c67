namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A spend money line charged to a job whose cost the customer is to reimburse.
    /// </summary>
    public interface IJobReimburseSummary
    {
    }
}
