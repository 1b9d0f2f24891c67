using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core.Validation;

namespace VALNEVIK.Huxley.API
{
    /// <summary>
    /// A request failed its validation; the results say which checks failed.
    /// </summary>
    public class HuxleyValidationException : HuxleyApplicationException
    {
        public HuxleyValidationException(IEnumerable<IValidationResult> validationResults)
            : base(ExceptionCodes.ArgumentIsInvalid, "The request is not valid: " + string.Join(", ", validationResults.Select(r => r.Code)))
        {
            ValidationResults = validationResults.ToList();
        }

        public IList<IValidationResult> ValidationResults { get; }
    }
}
