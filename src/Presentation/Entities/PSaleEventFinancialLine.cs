#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	
	/// <summary>A POCO entity definition which supports LINQ for entity PSaleEventFinancialLine. </summary>
	[global::System.Serializable()]
	public class PSaleEventFinancialLine: PSaleEventLineBase
	{



	    /// <summary>The constructor for entity PSaleEventFinancialLine.</summary>
		public PSaleEventFinancialLine()
		{	
		}
	
    }
}
#pragma warning restore 1591
