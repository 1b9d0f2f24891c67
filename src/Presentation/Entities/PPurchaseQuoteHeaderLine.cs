/*
 * Header line entity with no members beyond its line base.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[Serializable]
	public class PPurchaseQuoteHeaderLine : PPurchaseQuoteLineBase
	{
		public PPurchaseQuoteHeaderLine()
		{
		}
	}
}
