namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// When a New Zealand GST return counts a sale or purchase: when paid (cash), when invoiced
    /// (accrual), or sales when invoiced and purchases when paid (hybrid).
    /// </summary>
    public enum NZGSTAccountingBasis
    {
        Cash = 0,
        Accrual = 1,
        Hybrid = 2
    }
}
