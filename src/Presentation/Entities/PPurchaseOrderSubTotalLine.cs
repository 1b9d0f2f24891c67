/*
 * Subtotal line built on PPurchaseOrderLineBase, adding no members of its own.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[Serializable()]
	public class PPurchaseOrderSubTotalLine : PPurchaseOrderLineBase
	{
	}
}
