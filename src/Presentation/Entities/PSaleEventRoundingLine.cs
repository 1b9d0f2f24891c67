#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	
	/// <summary>A POCO entity definition which supports LINQ for entity PSaleEventRoundingLine. </summary>
	[global::System.Serializable()]
	public class PSaleEventRoundingLine: PSaleEventFinancialLine
	{



	    /// <summary>The constructor for entity PSaleEventRoundingLine.</summary>
		public PSaleEventRoundingLine()
		{	
		}
	
    }
}
#pragma warning restore 1591
