namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// The kinds of the lines of spend money and receive money transactions.
    /// </summary>
    public enum BusinessEventLineTypes
    {
        SpentMoney = 101,
        SpentMoneyTransferNonGst = 102,
        SpentMoneyTransferGST = 103,
        SpentMoneyTransferVAT = 104,
        SpentMoneyTransferBAS = 105,
        SpentMoneyTransferMisc = 106,
        ReceivedMoney = 111,
        ReceivedMoneyTransferExempt = 112,
        ReceivedMoneyTransferNonGst = 113,
        ReceivedMoneyTransferGst = 114,
        ReceivedMoneyTransferBAS = 115,
        ReceivedMoneyTransferCashback = 116,
        ReceivedMoneyTransferMisc = 117,
        ReceivedMoneyTransferForeign = 118,
        ReceivedMoneyTransferNonrec = 119,
        RecieptSurchargeForSales = 120,
        RecieptSurchargeForServices = 121,
        RecieptRefundFromSupplier = 122,
        QuickCash = 123
    }
}
