namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// An employee's employment status.
    /// </summary>
    public enum EmploymentStatus
    {

    }
}
