namespace VALNEVIK.Huxley.API.Core
{
    /// <summary>
    /// An amount of money, worked out when it is read.
    /// </summary>
    public interface IAmount
    {
        decimal Value { get; }

        decimal ValueInLocalCurrency { get; }

        /// <summary>The currency of Value; null for the local currency.</summary>
        int? ForeignCurrencyId { get; }
    }
}
