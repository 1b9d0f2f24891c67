#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	
	/// <summary>A POCO entity definition which supports LINQ for entity PSaleEventSubTotalLineTemplate. </summary>
	[global::System.Serializable()]
	public class PSaleEventSubTotalLineTemplate: PSaleEventLineTemplateBase
	{



	    /// <summary>The constructor for entity PSaleEventSubTotalLineTemplate.</summary>
		public PSaleEventSubTotalLineTemplate()
		{	
		}
	
    }
}
#pragma warning restore 1591
