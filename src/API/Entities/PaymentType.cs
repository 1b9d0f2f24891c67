namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// The kind of a payment method, as stored in PaymentMethod.MethodType.
    /// </summary>
    public enum PaymentType : short
    {
    }
}
