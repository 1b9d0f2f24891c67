/*
 * Groups integer event line type codes into named static arrays, then gathers some of those groups
 * into credit and debit sets.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    internal class EventLineTypes
    {
        internal static readonly int[] GeneralAccounting = { 2, 38 };
        /// <summary>
        /// Every code here also appears in CashReceipt, so a code can match both groups.
        /// </summary>
        internal static readonly int[] CashReceiptDeposits = { 23, 53, 49, 48, 52, 54, 65, 56, 51, 55, 68, 50, 78 };
        internal static readonly int[] CashReceipt = { 3, 6, 36, 53, 49, 48, 52, 54, 65, 56, 51, 55, 68, 50, 78, 23, 5 };
        internal static readonly int[] CashPayment = { 4, 8, 34, 57, 64, 63, 77, 24, 28, 7 };
        internal static readonly int[] SaleEvent = { 9, 17, 30, 22, 20, 66, 19, 39, 41, 21, 18 };
        /// <summary>
        /// Code 19 is also in SaleEvent, just as 13 in PurchaseEventItem is also in PurchaseEvent.
        /// </summary>
        internal static readonly int[] SaleEventItem = { 19 };
        internal static readonly int[] PurchaseEvent = { 10, 11, 32, 16, 14, 67, 13, 40, 42, 15 };
        internal static readonly int[] PurchaseEventItem = { 13 };
        internal static readonly int[] TransferMoney = { 76 };
        internal static readonly int[] BuildItem = { 25 };
        internal static readonly int[] InventoryAdjustment = { 26 };
        internal static readonly int[] ReceiveItem = { 27 };
        internal static readonly int[] ReceivePayment = { 43, 44 };
        internal static readonly int[] PayRefund = { 45 };
        internal static readonly int[] PayBill = { 58, 59 };
        internal static readonly int[] ReceiveRefund = { 60 };
        /// <summary>
        /// Static field initializers run in textual order, so these two fields must stay below the
        /// groups they list or they would hold nulls. GeneralAccounting, CashReceiptDeposits and
        /// the item groups are in neither set.
        /// </summary>
        internal static readonly int[][] CreditTypes = { CashReceipt, SaleEvent, ReceivePayment, ReceiveRefund, BuildItem, InventoryAdjustment };
        internal static readonly int[][] DebitTypes = { CashPayment, PurchaseEvent, PayBill, PayRefund, TransferMoney };
    };

}
