namespace VALNEVIK.Huxley.Domain.LLBLGen.HelperClasses
{
    /// <summary>
    /// The BusinessEventLine.Type values of a line class and all its subclasses, to compare a Type
    /// field with (Type IN (...)). They are the type id lists of the EF line classes.
    /// </summary>
    public static class BusinessEventLineTypeHierarchy
    {
        /// <summary>PSaleEventFinancialLine and its subclasses (PSaleEventFinancialLine_TypeIds).</summary>
        public static int[] SaleEventFinancialLine => new[] { 17, 18, 19, 22, 29, 39, 41, 85 };

        /// <summary>PPurchaseEventFinancialLine and its subclasses (PPurchaseEventFinancialLine_TypeIds).</summary>
        public static int[] PurchaseEventFinancialLine => new[] { 11, 13, 16, 31, 32, 40, 42, 84 };
    }
}
