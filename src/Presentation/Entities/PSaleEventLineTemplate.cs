#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	
	/// <summary>A POCO entity definition which supports LINQ for entity PSaleEventLineTemplate. </summary>
	[global::System.Serializable()]
	public class PSaleEventLineTemplate: PSaleEventFinancialLineTemplate
	{



	    /// <summary>The constructor for entity PSaleEventLineTemplate.</summary>
		public PSaleEventLineTemplate()
		{	
		}
	
    }
}
#pragma warning restore 1591
