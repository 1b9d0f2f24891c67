using System;

namespace VALNEVIK.Huxley.Services.Presentation.Core
{
    /// <summary>
    /// Method that an automated task thought was dead code
    /// </summary>
    internal class LooksToBeDeadCodeAttribute : Attribute
    {
        public string Notes { get; set; }
    }
}
