using System.Collections.Generic;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms
{
    /// <summary>
    /// What a form is printed for.
    /// </summary>
    public interface IFormFilterParameters
    {
        /// <summary>The record ids of the transactions to print.</summary>
        IEnumerable<int> FormIds { get; }
    }
}
