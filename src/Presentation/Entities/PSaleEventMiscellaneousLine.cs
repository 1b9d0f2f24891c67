#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	
	/// <summary>A POCO entity definition which supports LINQ for entity PSaleEventMiscellaneousLine. </summary>
	[global::System.Serializable()]
	public class PSaleEventMiscellaneousLine: PSaleEventFinancialLine
	{



	    /// <summary>The constructor for entity PSaleEventMiscellaneousLine.</summary>
		public PSaleEventMiscellaneousLine()
		{	
		}
	
    }
}
#pragma warning restore 1591
