#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	
	/// <summary>A POCO entity definition which supports LINQ for entity PSaleEventFreightLine. </summary>
	[global::System.Serializable()]
	public class PSaleEventFreightLine: PSaleEventFinancialLine
	{



	    /// <summary>The constructor for entity PSaleEventFreightLine.</summary>
		public PSaleEventFreightLine()
		{	
		}
	
    }
}
#pragma warning restore 1591
