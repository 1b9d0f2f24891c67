namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The kind of transaction a recurring template makes.
    /// </summary>
    public enum TemplateType
    {
        Sale,
        SaleOrder,
        SaleQuote,
        Purchase,
        PurchaseOrder,
        PurchaseQuote,
        SpendMoney,
        ReceiveMoney,
        TransferMoney,
        GeneralJournalTransaction,

        /// <summary>A sale with an amount below zero, or a purchase with one.</summary>
        CreditNote,

        /// <summary>A payment from a credit card account.</summary>
        CreditCardPurchase,

        /// <summary>A receipt into a credit card account.</summary>
        CreditCardCredit,

        Invoice = Sale,
        Bill = Purchase,
        Order = SaleOrder,
        General = GeneralJournalTransaction
    }
}
