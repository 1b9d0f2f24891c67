namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// The kind of a tax code (the tax code's TaxCodeType column).
    /// </summary>
    public enum TaxCodeType : short
    {
        OutputTax = 1,
        InputTax = 2,
        ReverseChargeTax = 3,
        FuelTax = 5,
        WithholdingTax = 7,
    }
}
