namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// How a negative amount is written ($ for the symbol, n for the number).
    /// </summary>
    public enum CurrencyNegativeNumberFormat
    {
        /// <summary>($n)</summary>
        ParenthesesSymbolNumber = 0,

        /// <summary>-$n</summary>
        MinusSymbolNumber = 1,

        /// <summary>$-n</summary>
        SymbolMinusNumber = 2,

        /// <summary>$n-</summary>
        SymbolNumberMinus = 3,

        /// <summary>(n$)</summary>
        ParenthesesNumberSymbol = 4,

        /// <summary>-n$</summary>
        MinusNumberSymbol = 5,

        /// <summary>n-$</summary>
        NumberMinusSymbol = 6,

        /// <summary>n$-</summary>
        NumberSymbolMinus = 7,

        /// <summary>-n $</summary>
        MinusNumberSpaceSymbol = 8,

        /// <summary>-$ n</summary>
        MinusSymbolSpaceNumber = 9,

        /// <summary>n $-</summary>
        NumberSpaceSymbolMinus = 10,

        /// <summary>$ n-</summary>
        SymbolSpaceNumberMinus = 11,

        /// <summary>$ -n</summary>
        SymbolSpaceMinusNumber = 12,

        /// <summary>n- $</summary>
        NumberMinusSpaceSymbol = 13,

        /// <summary>($ n)</summary>
        ParenthesesSymbolSpaceNumber = 14,

        /// <summary>(n $)</summary>
        ParenthesesNumberSpaceSymbol = 15
    }
}
