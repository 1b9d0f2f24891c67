/*
 * Marks a purchase quote line template as a subtotal template; it adds no members beyond
 * PPurchaseQuoteLineTemplateBase.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using VALNEVIK.Huxley.API;
	using System;

	[Serializable()]
	public class PPurchaseQuoteSubTotalLineTemplate : PPurchaseQuoteLineTemplateBase
	{
		
		public PPurchaseQuoteSubTotalLineTemplate() : 
				base()
		{
		}

	}
}
