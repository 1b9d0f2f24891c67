#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	
	/// <summary>A POCO entity definition which supports LINQ for entity PSaleEventHistoricalLine. </summary>
	[global::System.Serializable()]
	public class PSaleEventHistoricalLine: PSaleEventLineBase
	{



	    /// <summary>The constructor for entity PSaleEventHistoricalLine.</summary>
		public PSaleEventHistoricalLine()
		{	
		}
	
    }
}
#pragma warning restore 1591
