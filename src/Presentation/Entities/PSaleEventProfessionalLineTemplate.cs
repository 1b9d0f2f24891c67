#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	
	/// <summary>A POCO entity definition which supports LINQ for entity PSaleEventProfessionalLineTemplate. </summary>
	[global::System.Serializable()]
	public class PSaleEventProfessionalLineTemplate: PSaleEventFinancialLineTemplate
	{



	    /// <summary>The constructor for entity PSaleEventProfessionalLineTemplate.</summary>
		public PSaleEventProfessionalLineTemplate()
		{	
		}
	
    }
}
#pragma warning restore 1591
