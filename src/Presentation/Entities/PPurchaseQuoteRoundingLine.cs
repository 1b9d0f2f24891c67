/*
 * Marks a purchase quote line as a rounding line; it adds no members beyond
 * PPurchaseQuoteFinancialLine.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using VALNEVIK.Huxley.API;
	using System;

	[Serializable()]
	public class PPurchaseQuoteRoundingLine : PPurchaseQuoteFinancialLine
	{
		
		public PPurchaseQuoteRoundingLine() : 
				base()
		{
		}

	}
}
