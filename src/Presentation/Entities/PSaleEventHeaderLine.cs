#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	
	/// <summary>A POCO entity definition which supports LINQ for entity PSaleEventHeaderLine. </summary>
	[global::System.Serializable()]
	public class PSaleEventHeaderLine: PSaleEventLineBase
	{



	    /// <summary>The constructor for entity PSaleEventHeaderLine.</summary>
		public PSaleEventHeaderLine()
		{	
		}
	
    }
}
#pragma warning restore 1591
