namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// The kind of a business event, as stored in BusinessEvent.Type.
    /// </summary>
    public enum BusinessEventType
    {
        /// <summary>Spend money (a cash payment).</summary>
        SpendMoney = 4,

        /// <summary>Receive money (a cash receipt).</summary>
        ReceiveMoney = 5,

        SaleInvoice = 6,

        PurchaseInvoice = 7,

        Unknown = 0,

        GeneralJournal = 2,

        CashPayment = 4,

        CashReceipt = 5,

        Invoice = 6,

        Bill = 7,

        /// <summary>The kinds of the tax reconciliation report, by its own event type numbers.</summary>
        Sale = 102,

        Payment = 104,

        Purchase = 105,

        Deposit = 106,

        Withdrawal = 107,

        null_BusinessEventType = -1
    }
}
