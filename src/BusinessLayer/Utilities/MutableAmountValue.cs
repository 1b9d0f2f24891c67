using System.Globalization;
using VALNEVIK.Huxley.API.Core;

namespace VALNEVIK.Huxley.BusinessLayer.Utilities
{
    /// <summary>
    /// An amount in the local currency whose value can be set.
    /// </summary>
    public class MutableAmountValue : IMutableAmount
    {
        public decimal Value { get; set; }

        public decimal ValueInLocalCurrency => Value;

        /// <summary>Always null: the amount is in the local currency.</summary>
        public int? ForeignCurrencyId => null;

        public override string ToString()
        {
            return Value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
