#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	
	/// <summary>A POCO entity definition which supports LINQ for entity PSaleEventSubTotalLine. </summary>
	[global::System.Serializable()]
	public class PSaleEventSubTotalLine: PSaleEventLineBase
	{



	    /// <summary>The constructor for entity PSaleEventSubTotalLine.</summary>
		public PSaleEventSubTotalLine()
		{	
		}
	
    }
}
#pragma warning restore 1591
