namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// The preferences of a company file, as the preferences service gives them.
    /// </summary>
    public interface ICompanyPreferences
    {
    }
}
