/*
 * Financial-line variant of the purchase event line template; it adds no members, so all mapping
 * comes from PPurchaseEventLineTemplateBase.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;
	using System;

	[Serializable]
	public class PPurchaseEventFinancialLineTemplate : PPurchaseEventLineTemplateBase
	{
		public PPurchaseEventFinancialLineTemplate()
		{
		}
	}
}
#pragma warning restore 1591
