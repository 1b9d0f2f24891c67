/*
 * Adjustment line of a cash payment event, adding nothing beyond the inherited line base.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[Serializable()]
	public class PCashPaymentEventAdjustmentLine : PCashPaymentEventLineBase
	{

		public PCashPaymentEventAdjustmentLine()
		{
		}
	}
}
