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

        null_BusinessEventType = -1,

        /// <summary>A sale (as SaleInvoice).</summary>
        Sales = SaleInvoice,

        /// <summary>A purchase (as PurchaseInvoice).</summary>
        Purchases = PurchaseInvoice,

        /// <summary>A reversed (credit) sale, as the company file stores its type.</summary>
        ReversedSales = 106,

        /// <summary>A reversed (credit) purchase, as the company file stores its type.</summary>
        ReversedPurchases = 107,

        /// <summary>A time billing invoice, which the company file stores as a sale invoice.</summary>
        TimeBilling = SaleInvoice
    }
}
