namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// An employee's employment category.
    /// </summary>
    public enum EmploymentCategory
    {

    }
}
