#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	
	/// <summary>A POCO entity definition which supports LINQ for entity PSaleEventLine. </summary>
	[global::System.Serializable()]
	public class PSaleEventLine: PSaleEventFinancialLine
	{



	    /// <summary>The constructor for entity PSaleEventLine.</summary>
		public PSaleEventLine()
		{	
		}
	
    }
}
#pragma warning restore 1591
