namespace VALNEVIK.Huxley.Presentation.Entities
{
    /// <summary>
    /// Discriminator values (Type column) of the cash receipt event and its lines.
    /// </summary>
    public enum EntityType
    {
        CashReceiptEvent = 5,
        CashReceiptEventAdjustmentLine = 36,
        CashReceiptEventBankDepositFromCashReceiptLine = 48,
        CashReceiptEventBankDepositFromCashPaymentLine = 49,
        CashReceiptEventBankDepositFromGeneralAccountingLine = 52,
        CashReceiptEventBankDepositFromBuildItemLine = 53,
        CashReceiptEventBankDepositFromInventoryAdjustmentLine = 54,
        CashReceiptEventBankDepositFromPayRefundLine = 56,
        CashReceiptEventBankDepositFromPayBillLine = 65,
    }
}
