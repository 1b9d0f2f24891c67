/*
 * Marks a purchase quote line as a subtotal line; it adds no members beyond
 * PPurchaseQuoteLineBase.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using VALNEVIK.Huxley.API;
	using System;

	[Serializable()]
	public class PPurchaseQuoteSubTotalLine : PPurchaseQuoteLineBase
	{
		
		public PPurchaseQuoteSubTotalLine() : 
				base()
		{
		}

	}
}
