namespace VALNEVIK.Huxley.API.Core.Validation
{
    /// <summary>
    /// How serious a validation result is; an error stops the request.
    /// </summary>
    public enum Severity
    {
        Information = 0,
        Warning = 1,
        Error = 2
    }
}
