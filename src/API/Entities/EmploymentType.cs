namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// An employee's employment basis.
    /// </summary>
    public enum EmploymentType
    {

    }
}
