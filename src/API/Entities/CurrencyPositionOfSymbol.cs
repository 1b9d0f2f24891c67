namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// Where the currency symbol stands beside a positive amount ($ for the symbol, n for the
    /// number).
    /// </summary>
    public enum CurrencyPositionOfSymbol
    {
        /// <summary>$n</summary>
        Before = 0,

        /// <summary>n$</summary>
        After = 1,

        /// <summary>$ n</summary>
        BeforeWithSpace = 2,

        /// <summary>n $</summary>
        AfterWithSpace = 3
    }
}
