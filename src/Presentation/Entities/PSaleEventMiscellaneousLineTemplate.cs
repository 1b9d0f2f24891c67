#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	
	/// <summary>A POCO entity definition which supports LINQ for entity PSaleEventMiscellaneousLineTemplate. </summary>
	[global::System.Serializable()]
	public class PSaleEventMiscellaneousLineTemplate: PSaleEventFinancialLineTemplate
	{



	    /// <summary>The constructor for entity PSaleEventMiscellaneousLineTemplate.</summary>
		public PSaleEventMiscellaneousLineTemplate()
		{	
		}
	
    }
}
#pragma warning restore 1591
