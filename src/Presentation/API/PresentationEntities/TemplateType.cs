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
        GeneralJournalTransaction
    }
}
