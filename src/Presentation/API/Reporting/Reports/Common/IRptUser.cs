namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common
{
    /// <summary>
    /// A user of the company file, as the user list report prints it.
    /// </summary>
    public interface IRptUser
    {
    }
}
