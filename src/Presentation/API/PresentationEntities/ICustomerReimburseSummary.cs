namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A spend money line charged to a job of a customer whose cost the customer is to reimburse.
    /// </summary>
    public interface ICustomerReimburseSummary
    {
    }
}
