/*
 * Declares the internal receive money service that hands out new, unsaved bank deposit lines, one
 * method for each kind of source transaction that can be banked. Each method returns a different
 * line interface, so a caller picks the method that matches the transaction it deposits. Through
 * IService it also carries the application and the company file.
 */
using VALNEVIK.Huxley.API.Entities.Lines;
using VALNEVIK.Huxley.API.Services.Core;

namespace VALNEVIK.Huxley.API.Services.Accounting
{
    /// <summary>
    /// The business layer's receive money service, as the program uses it internally: it makes
    /// the new, unsaved lines of a bank deposit.
    /// </summary>
    public interface IIntCashReceiptEventService : IService
    {
        /// <summary>
        /// In CashReceiptEventService each call constructs a fresh line whose source event id and
        /// AccountId are still null.
        /// </summary>
        ICashReceiptEventBankDepositFromCashReceiptLine GetNewBankDepositFromCashReceiptLine();

        ICashReceiptEventBankDepositFromCashPaymentLine GetNewBankDepositFromCashPaymentLine();

        ICashReceiptEventBankDepositFromInventoryAdjustmentLine GetNewBankDepositFromInventoryAdjustmentLine();

        ICashReceiptEventBankDepositFromBuildItemLine GetNewBankDepositFromBuildItemLine();

        ICashReceiptEventBankDepositFromGeneralAccountingLine GetNewBankDepositFromGeneralAccountingLine();

        ICashReceiptEventBankDepositFromPayRefundLine GetNewBankDepositFromPayRefundLine();

        ICashReceiptEventBankDepositFromPayBillLine GetNewBankDepositFromPayBillLine();

        ICashReceiptEventBankDepositFromPurchaseLine GetNewBankDepositFromPurchaseLine();

        ICashReceiptEventBankDepositFromReceivePaymentLine GetNewBankDepositFromReceivePaymentLine();

        ICashReceiptEventBankDepositFromSaleLine GetNewBankDepositFromSaleLine();

        ICashReceiptEventBankDepositFromReceiveRefundLine GetNewBankDepositFromReceiveRefundLine();

        ICashReceiptEventBankDepositFromTransferMoneyLine GetNewBankDepositFromTransferMoneyLine();
    }
}
