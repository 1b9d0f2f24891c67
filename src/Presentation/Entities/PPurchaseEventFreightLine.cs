/*
 * Freight line type for purchase events; it adds no members and inherits the reimbursed flag and
 * event link.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;
	using System;

	[Serializable]
	public class PPurchaseEventFreightLine : PPurchaseEventFinancialLine
	{
		public PPurchaseEventFreightLine()
		{
		}
	}
}
#pragma warning restore 1591
