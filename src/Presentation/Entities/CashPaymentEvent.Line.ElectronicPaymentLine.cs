/*
 * Electronic payment line of a cash payment event, and the base for the from-cash and
 * from-employee variants.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[Serializable()]
	public class PCashPaymentEventElectronicPaymentLine : PCashPaymentEventLineBase
	{

		public PCashPaymentEventElectronicPaymentLine()
		{
		}
	}
}
