using System;
using VALNEVIK.Huxley.API.Core;

namespace VALNEVIK.Huxley.BusinessLayer.Utilities
{
    /// <summary>
    /// An amount in the local currency and, for a foreign currency transaction, in that currency.
    /// </summary>
    [Serializable]
    public class AmountValue : IAmount
    {
        /// <summary>An amount in the local currency only.</summary>
        public AmountValue(decimal valueInLocalCurrency)
            : this(valueInLocalCurrency, null, null)
        {
        }

        /// <summary>
        /// Without a foreign currency id the value is the local one; a null foreign value counts
        /// as zero.
        /// </summary>
        public AmountValue(decimal valueInLocalCurrency, decimal? value, int? foreignCurrencyId)
        {
            ValueInLocalCurrency = valueInLocalCurrency;
            ForeignCurrencyId = foreignCurrencyId;
            Value = foreignCurrencyId.HasValue ? value.GetValueOrDefault() : valueInLocalCurrency;
        }

        /// <summary>The amount in the transaction's currency.</summary>
        public decimal Value { get; }

        public decimal ValueInLocalCurrency { get; }

        /// <summary>Null for a local currency amount.</summary>
        public int? ForeignCurrencyId { get; }
    }
}
