#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	
	/// <summary>A POCO entity definition which supports LINQ for entity PSaleEventHeaderLineTemplate. </summary>
	[global::System.Serializable()]
	public class PSaleEventHeaderLineTemplate: PSaleEventLineTemplateBase
	{



	    /// <summary>The constructor for entity PSaleEventHeaderLineTemplate.</summary>
		public PSaleEventHeaderLineTemplate()
		{	
		}
	
    }
}
#pragma warning restore 1591
