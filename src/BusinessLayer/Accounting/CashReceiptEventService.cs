/*
 * Implements the internal receive money service by building new, unsaved bank deposit lines, one
 * for each kind of source transaction. Each method constructs a fresh line object; it reads
 * nothing from the company file and saves nothing. Every line gets AccountId and an Amount from
 * CashReceiptEventBankDepositLine, plus a null id for its source event that is left for the caller
 * to set. The attribute registers the class under IIntCashReceiptEventService.
 */
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities.Lines;
using VALNEVIK.Huxley.API.Services.Accounting;
using VALNEVIK.Huxley.BusinessLayer.Accounting.Lines;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.Core;

namespace VALNEVIK.Huxley.BusinessLayer.Accounting
{
    /// <summary>
    /// The application's receive money service: makes the new, unsaved lines of a bank deposit,
    /// one kind for each kind of transaction that is banked.
    /// </summary>
    [RegisterProfiledType(typeof(IIntCashReceiptEventService))]
    public class CashReceiptEventService : PresentationServiceBase, IIntCashReceiptEventService
    {
        /// <summary>
        /// The company file only goes to the base class; no method in this class uses it.
        /// </summary>
        public CashReceiptEventService(ICompanyFile companyFile)
            : base(companyFile)
        {
        }

        /// <summary>
        /// A new instance is returned on every call, so two lines never share their Amount object,
        /// which each line creates for itself.
        /// </summary>
        public ICashReceiptEventBankDepositFromCashReceiptLine GetNewBankDepositFromCashReceiptLine()
        {
            return new CashReceiptEventBankDepositFromCashReceiptLine();
        }

        public ICashReceiptEventBankDepositFromCashPaymentLine GetNewBankDepositFromCashPaymentLine()
        {
            return new CashReceiptEventBankDepositFromCashPaymentLine();
        }

        public ICashReceiptEventBankDepositFromInventoryAdjustmentLine GetNewBankDepositFromInventoryAdjustmentLine()
        {
            return new CashReceiptEventBankDepositFromInventoryAdjustmentLine();
        }

        public ICashReceiptEventBankDepositFromBuildItemLine GetNewBankDepositFromBuildItemLine()
        {
            return new CashReceiptEventBankDepositFromBuildItemLine();
        }

        public ICashReceiptEventBankDepositFromGeneralAccountingLine GetNewBankDepositFromGeneralAccountingLine()
        {
            return new CashReceiptEventBankDepositFromGeneralAccountingLine();
        }

        /// <summary>
        /// Refunds paid get their own line type, separate from refunds received at
        /// GetNewBankDepositFromReceiveRefundLine.
        /// </summary>
        public ICashReceiptEventBankDepositFromPayRefundLine GetNewBankDepositFromPayRefundLine()
        {
            return new CashReceiptEventBankDepositFromPayRefundLine();
        }

        public ICashReceiptEventBankDepositFromPayBillLine GetNewBankDepositFromPayBillLine()
        {
            return new CashReceiptEventBankDepositFromPayBillLine();
        }

        public ICashReceiptEventBankDepositFromPurchaseLine GetNewBankDepositFromPurchaseLine()
        {
            return new CashReceiptEventBankDepositFromPurchaseLine();
        }

        public ICashReceiptEventBankDepositFromReceivePaymentLine GetNewBankDepositFromReceivePaymentLine()
        {
            return new CashReceiptEventBankDepositFromReceivePaymentLine();
        }

        public ICashReceiptEventBankDepositFromSaleLine GetNewBankDepositFromSaleLine()
        {
            return new CashReceiptEventBankDepositFromSaleLine();
        }

        public ICashReceiptEventBankDepositFromReceiveRefundLine GetNewBankDepositFromReceiveRefundLine()
        {
            return new CashReceiptEventBankDepositFromReceiveRefundLine();
        }

        public ICashReceiptEventBankDepositFromTransferMoneyLine GetNewBankDepositFromTransferMoneyLine()
        {
            // Like the others, the returned line starts with its TransferMoneyEventId and
            // AccountId null.
            return new CashReceiptEventBankDepositFromTransferMoneyLine();
        }
    }
}
