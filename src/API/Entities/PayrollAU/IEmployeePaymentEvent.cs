namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    /// <summary>
    /// The event kind of a business event: a pay to an employee. Its type stands for the stored
    /// event kind (see BusinessEventMappings).
    /// </summary>
    public interface IEmployeePaymentEvent
    {
    }
}
