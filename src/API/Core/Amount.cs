using System;
using System.Globalization;

namespace VALNEVIK.Huxley.API.Core
{
    /// <summary>
    /// An amount in the company's own currency, worked out by the given function on each read.
    /// </summary>
    public class Amount : IAmount
    {
        private readonly Func<decimal> _value;

        public Amount(Func<decimal> value)
        {
            _value = value;
        }

        public decimal Value => _value();

        public decimal ValueInLocalCurrency => _value();

        public int? ForeignCurrencyId => null;

        public override string ToString()
        {
            return Value.ToString(CultureInfo.CurrentCulture);
        }
    }
}
