/*
 * Miscellaneous line entity that adds nothing to its financial line base.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[Serializable]
	public class PPurchaseQuoteMiscellaneousLine : PPurchaseQuoteFinancialLine
	{
	}
}
