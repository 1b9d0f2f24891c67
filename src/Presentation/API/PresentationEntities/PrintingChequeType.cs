namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The kind of payment a cheque to print was written for.
    /// </summary>
    public enum PrintingChequeType
    {
        Cheque,
        ReceiptyRefund,
        ReleaseTransfer,
        PayrollPayment
    }
}
