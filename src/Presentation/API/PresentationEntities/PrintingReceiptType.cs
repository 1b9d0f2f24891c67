namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// What a receipt to print or email is for: a cash receipt (incoming) or a customer payment.
    /// </summary>
    public enum PrintingReceiptType
    {
        ReceiptType_Incoming,
        ReceiptType_Outgoing
    }
}
