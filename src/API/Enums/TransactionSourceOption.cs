namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// How the money of a payment or refund was moved, as stored in its TransactionSource column.
    /// </summary>
    public enum TransactionSourceOption
    {
        Manual = 0,

        ElectronicPayment = 1
    }
}
