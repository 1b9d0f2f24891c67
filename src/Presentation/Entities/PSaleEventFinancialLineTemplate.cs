#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	
	/// <summary>A POCO entity definition which supports LINQ for entity PSaleEventFinancialLineTemplate. </summary>
	[global::System.Serializable()]
	public class PSaleEventFinancialLineTemplate: PSaleEventLineTemplateBase
	{



	    /// <summary>The constructor for entity PSaleEventFinancialLineTemplate.</summary>
		public PSaleEventFinancialLineTemplate()
		{	
		}
	
    }
}
#pragma warning restore 1591
