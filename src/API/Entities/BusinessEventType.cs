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

        PurchaseInvoice = 7
    }
}
