/*
 * Maps the numeric business-event type stored with each event row to the .NET interface type for
 * that kind of event. GetType looks the number up in a static table that is built once from an
 * array of id and type pairs. A number missing from the table is reported as a data integrity
 * violation rather than returned as null.
 */
using System;
using System.Linq;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Entities.Events;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.Utilities.Collections;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	public static class BusinessEventMappings
	{
		/// <summary>
		/// Every enum member listed in the table below resolves. Unknown yields typeof(object)
		/// rather than an error, and Default and GeneralAccounting both yield
		/// IGeneralAccountingEvent. Any other value, such as a number cast from an unexpected
		/// database value, ends in HuxleyDataException.
		/// </summary>
		public static Type GetType(BusinessEventDbTypeNumber id)
		{
			Type returnType;

			if (BusinessEventTypeNumberToAggregateTypeDictionary.TryGetValue(id, out returnType))
			{
				return returnType;
			}
			else
			{
				throw new HuxleyDataException(ExceptionCodes.DataIntegrityViolation, "BusinessEvent has an invalid Type field");
			}
		}
		
		/// <summary>
		/// The static initializer runs before GetType first executes, so declaring the table below
		/// the method is fine. ToDictionary throws if an id is listed twice, so each enum member
		/// may appear only once, although a type may repeat.
		/// </summary>
		private static readonly ImmutableDictionary<BusinessEventDbTypeNumber, Type> BusinessEventTypeNumberToAggregateTypeDictionary = new ImmutableDictionary<BusinessEventDbTypeNumber, Type>(
			new[]
				{
					new { id = BusinessEventDbTypeNumber.Unknown, type = typeof(object)},
					new { id = BusinessEventDbTypeNumber.Default, type = typeof(IGeneralAccountingEvent)},
					new { id = BusinessEventDbTypeNumber.GeneralAccounting, type = typeof(IGeneralAccountingEvent)},
					new { id = BusinessEventDbTypeNumber.BaseTransfer, type = typeof(IBaseTransferEvent)},
					new { id = BusinessEventDbTypeNumber.CashPayment, type = typeof(ICashPaymentEvent)},
					new { id = BusinessEventDbTypeNumber.CashReceipt, type = typeof(ICashReceiptEvent)},
					new { id = BusinessEventDbTypeNumber.Sale, type = typeof(ISaleEvent)},
					new { id = BusinessEventDbTypeNumber.Purchase, type = typeof(IPurchaseEvent)},
					new { id = BusinessEventDbTypeNumber.ReceiveItem, type = typeof(IReceiveItemEvent)},
					new { id = BusinessEventDbTypeNumber.BuildItem, type = typeof(IBuildItemEvent)},
					new { id = BusinessEventDbTypeNumber.InventoryAdjustment, type = typeof(IInventoryAdjustmentEvent)},
					new { id = BusinessEventDbTypeNumber.ReceivePayment, type = typeof(IReceivePaymentEvent)},
					new { id = BusinessEventDbTypeNumber.PayRefund, type = typeof(IPayRefundEvent)},
					new { id = BusinessEventDbTypeNumber.SettleSaleReturn, type = typeof(ISettleSaleReturnEvent)},
					new { id = BusinessEventDbTypeNumber.PayBill, type = typeof(IPayBillEvent)},
					new { id = BusinessEventDbTypeNumber.ReceiveRefund, type = typeof(IReceiveRefundEvent)},
					new { id = BusinessEventDbTypeNumber.SettlePurchaseReturn, type = typeof(ISettlePurchaseReturnEvent)},
					new { id = BusinessEventDbTypeNumber.EmployeePayment, type = typeof(IEmployeePaymentEvent)},
					new { id = BusinessEventDbTypeNumber.PaySuperannuation, type = typeof(IPaySuperannuationEvent)},
					new { id = BusinessEventDbTypeNumber.PayLiability, type = typeof(IPayLiabilityEvent)},
					new { id = BusinessEventDbTypeNumber.TransferMoney, type = typeof(ITransferMoneyEvent)}
				}
			.ToDictionary(x => x.id, x => x.type));
	}
}
