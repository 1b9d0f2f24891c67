/*
 * Freight line template that adds nothing to its financial template base.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[Serializable]
	public class PPurchaseQuoteFreightLineTemplate : PPurchaseQuoteFinancialLineTemplate
	{
	}
}
