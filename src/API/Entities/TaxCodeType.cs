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
        /// <summary>Goods and services tax.</summary>
        GST = 1,
        /// <summary>New Zealand's output tax: GST on sales.</summary>
        Output = 1,
        /// <summary>A code made of several other codes, their rates together.</summary>
        Consolidated = 4,
        /// <summary>A tax charged on the part of an amount above a threshold.</summary>
        FeeExpense = 6,
        MajorRevenue = 8,
        InputTaxedPurchases = 9,
        /// <summary>A withholding code: its rate counts negative.</summary>
        DownPayment = 10,
        /// <summary>A withholding code: its rate counts negative.</summary>
        WhtPayment = 11,
    }
}
