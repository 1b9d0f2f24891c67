/*
 * Miscellaneous purchase-order line, with no members beyond PPurchaseOrderFinancialLine.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[Serializable()]
	public class PPurchaseOrderMiscellaneousLine : PPurchaseOrderFinancialLine
	{
	}
}
