namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// The kind of a payment method, as stored in PaymentMethod.MethodType.
    /// </summary>
    public enum PaymentType : short
    {
        Cheque = 1,
        CreditCard = 2,
        BankCard = 3,

        /// <summary>A cheque printed from an exported payment file.</summary>
        ChequeExport = 4
    }
}
