namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// The preferences of a company file.
    /// </summary>
    public interface ICompanyPreferences
    {
    }
}
