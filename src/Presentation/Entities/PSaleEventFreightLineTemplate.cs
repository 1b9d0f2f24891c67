#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	
	/// <summary>A POCO entity definition which supports LINQ for entity PSaleEventFreightLineTemplate. </summary>
	[global::System.Serializable()]
	public class PSaleEventFreightLineTemplate: PSaleEventFinancialLineTemplate
	{



	    /// <summary>The constructor for entity PSaleEventFreightLineTemplate.</summary>
		public PSaleEventFreightLineTemplate()
		{	
		}
	
    }
}
#pragma warning restore 1591
