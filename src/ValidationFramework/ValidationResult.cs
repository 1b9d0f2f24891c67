using System;
using VALNEVIK.Huxley.API.Core.Validation;

namespace VALNEVIK.Huxley.ValidationFramework
{
    /// <summary>
    /// The outcome of one check of a request.
    /// </summary>
    [Serializable]
    public class ValidationResult : IValidationResult
    {
        public ValidationCodes Code { get; set; }

        public Severity Severity { get; set; }
    }
}
