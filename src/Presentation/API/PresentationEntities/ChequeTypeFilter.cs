namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// Which kinds of cheque the cheque printing list shows.
    /// </summary>
    public enum ChequeTypeFilter
    {
        AllTypes,
        CheckBird,
        ReceiptyRefund,
        ReleaseTransfer,
        PayrollPayment
    }
}
