namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Discriminator values (Type column, smallint) of the actions that create a transaction from a
    /// template.
    /// </summary>
    public static class CreateFromTemplateActionType
    {
        public const short SaleOrder = 1;
        public const short SaleQuote = 3;
        public const short PurchaseOrder = 5;
        public const short PurchaseQuote = 7;
        public const short SaleEvent = 9;
        public const short TransferMoneyEvent = 19;
    }
}
