namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    /// <summary>
    /// The event kind of a business event: a payroll liability payment. Its type stands for the stored
    /// event kind (see BusinessEventMappings).
    /// </summary>
    public interface IPayLiabilityEvent
    {
    }
}
