namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// How the tax of a tax code stands to the line amount when it is paid or collected (the
    /// PayedBehaviour and CollectedBehaviour columns of TaxCode).
    /// </summary>
    public enum TaxPayedBehaviour
    {
        /// <summary>The line amount is the amount without the tax.</summary>
        Gst = 1,

        /// <summary>The tax is added to the line amount.</summary>
        Vat = 2
    }
}
