#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	
	/// <summary>A POCO entity definition which supports LINQ for entity PSaleEventProfessionalLine. </summary>
	[global::System.Serializable()]
	public class PSaleEventProfessionalLine: PSaleEventFinancialLine
	{



	    /// <summary>The constructor for entity PSaleEventProfessionalLine.</summary>
		public PSaleEventProfessionalLine()
		{	
		}
	
    }
}
#pragma warning restore 1591
