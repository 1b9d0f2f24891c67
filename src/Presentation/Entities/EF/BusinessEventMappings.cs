/*
 * Resolves a stored business event type number to the event interface type it stands for, using
 * one static lookup table that GetType reads. Numbers missing from the table are rejected with a
 * HuxleyDataException.
 */
using VALNEVIK.Huxley.Utilities.Collections;
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Entities.Events;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities.EF;

public static class BusinessEventMappings
{
    /// <summary>
    /// Unknown is in the table and returns typeof(object) without throwing, so callers must handle
    /// that type themselves; only numbers absent from the table reach the throw.
    /// </summary>
    public static Type GetType(BusinessEventDbTypeNumber id)
    {
        if (BusinessEventTypeNumberToAggregateTypeDictionary.TryGetValue(id, out var result))
        {
            return result;
        }

        // Reached for any enum value without an entry, such as an integer cast from a database
        // column that has no mapping here.
        throw new HuxleyDataException(ExceptionCodes.BusinessEventInvalidType, "BusinessEvent has an invalid Type field");
    }

    /// <summary>
    /// Default and GeneralAccounting both give IGeneralAccountingEvent, so a Type cannot be mapped
    /// back to one number. Adding a duplicate key would make the Dictionary initializer throw when
    /// the class is first used.
    /// </summary>
    private static readonly ImmutableDictionary<BusinessEventDbTypeNumber, Type> BusinessEventTypeNumberToAggregateTypeDictionary = new ImmutableDictionary<BusinessEventDbTypeNumber, Type>
        (
            new Dictionary<BusinessEventDbTypeNumber, Type>
        {
            {BusinessEventDbTypeNumber.Unknown, typeof(object) },
            {BusinessEventDbTypeNumber.Default, typeof(IGeneralAccountingEvent) },
            {BusinessEventDbTypeNumber.GeneralAccounting, typeof(IGeneralAccountingEvent)},
            {BusinessEventDbTypeNumber.BaseTransfer, typeof(IBaseTransferEvent)},
            {BusinessEventDbTypeNumber.CashPayment, typeof(ICashPaymentEvent)},
            {BusinessEventDbTypeNumber.CashReceipt, typeof(ICashReceiptEvent)},
            {BusinessEventDbTypeNumber.Sale, typeof(ISaleEvent) },
            {BusinessEventDbTypeNumber.Purchase, typeof(IPurchaseEvent)},
            {BusinessEventDbTypeNumber.ReceiveItem, typeof(IReceiveItemEvent)},
            {BusinessEventDbTypeNumber.BuildItem, typeof(IBuildItemEvent)},
            {BusinessEventDbTypeNumber.InventoryAdjustment, typeof(IInventoryAdjustmentEvent)},
            {BusinessEventDbTypeNumber.ReceivePayment, typeof(IReceivePaymentEvent) },
            {BusinessEventDbTypeNumber.PayRefund, typeof(IPayRefundEvent)},
            {BusinessEventDbTypeNumber.SettleSaleReturn, typeof(ISettleSaleReturnEvent)},
            {BusinessEventDbTypeNumber.PayBill, typeof(IPayBillEvent)},
            {BusinessEventDbTypeNumber.ReceiveRefund, typeof(IReceiveRefundEvent)},
            {BusinessEventDbTypeNumber.SettlePurchaseReturn, typeof(ISettlePurchaseReturnEvent)},
            {BusinessEventDbTypeNumber.EmployeePayment, typeof(IEmployeePaymentEvent)},
            {BusinessEventDbTypeNumber.PaySuperannuation, typeof(IPaySuperannuationEvent)},
            {BusinessEventDbTypeNumber.PayLiability, typeof(IPayLiabilityEvent)},
            {BusinessEventDbTypeNumber.TransferMoney, typeof(ITransferMoneyEvent) },
        }
        );
}
