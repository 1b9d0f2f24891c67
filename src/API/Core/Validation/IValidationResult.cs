namespace VALNEVIK.Huxley.API.Core.Validation
{
    /// <summary>
    /// The outcome of one check of a request: what was found and how serious it is.
    /// </summary>
    public interface IValidationResult
    {
        ValidationCodes Code { get; }

        Severity Severity { get; }
    }
}
