using System;
using System.Globalization;
using VALNEVIK.Huxley.API.Core;

namespace VALNEVIK.Huxley.BusinessLayer.Utilities
{
    /// <summary>
    /// A fixed amount in the company's own currency.
    /// </summary>
    [Serializable]
    public class AmountValue : IAmount
    {
        public AmountValue(decimal value)
        {
            Value = value;
        }

        public decimal Value { get; }

        public decimal ValueInLocalCurrency => Value;

        public override string ToString()
        {
            return Value.ToString(CultureInfo.CurrentCulture);
        }
    }
}
