namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common
{
    /// <summary>
    /// The preferences of a user as the reports use them.
    /// </summary>
    public interface IRptUserPreferences
    {
    }
}
