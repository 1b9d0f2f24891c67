/*
 * Gives each business event kind a stored integer code, covering general accounting, transfers,
 * sales, purchases, inventory work, payments, refunds, payroll liabilities and money transfers.
 * The named values run from 1 to 20 with no gaps.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.API.Core;
    using VALNEVIK.Huxley.Presentation.API;
    using VALNEVIK.Huxley.Utilities.Context;
    
    public enum BusinessEventDbTypeNumber
    {
        /// <summary>
        /// Zero is what an unset field of this enum holds, so an unassigned value reads as Unknown.
        /// </summary>
        Unknown = 0,
        Default = 1,
        GeneralAccounting = 2,	
        BaseTransfer = 3,
        CashPayment = 4,
        CashReceipt = 5,
        Sale = 6,
        Purchase = 7,
        ReceiveItem = 8,
        BuildItem = 9,
        InventoryAdjustment = 10,
        ReceivePayment = 11,
        PayRefund = 12,
        SettleSaleReturn = 13,
        PayBill  = 14,
        ReceiveRefund = 15,
        SettlePurchaseReturn = 16,
        EmployeePayment = 17,
        PaySuperannuation = 18,
        PayLiability = 19,
        TransferMoney = 20
    }
}
