using System;
namespace VALNEVIK.Huxley.Services.Presentation.Core
{
	/// <summary>
	/// A generic attribute for tagging code we still need to PL transform
	/// </summary>
    public class PLTransformationAttribute : Attribute
    {
        public PLTransformationAttribute
        (PLTransformationComplexity complexity, PLTransformationStatus status, 
			string notes = null)
        {
            Complexity = complexity;
            Status = status;
	        Notes = notes;
        }

        public PLTransformationComplexity Complexity { get; }
        public PLTransformationStatus Status { get; }
	    public string Notes { get; }
    }
}
