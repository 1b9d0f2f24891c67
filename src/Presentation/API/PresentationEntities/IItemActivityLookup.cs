using VALNEVIK.Huxley.Presentation.API;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An item or an activity, for pick lists of time billing sales that mix both.
    /// </summary>
    public interface IItemActivityLookup : ILookupKey
    {
        string Identifier { get; }

        bool IsActive { get; }

        string Name { get; }

        TimeBillingSaleType TimeBillingType { get; }

        /// <summary>Null for an activity.</summary>
        double? OnHand { get; }

        bool Chargeable { get; }

        byte[] ChangeCtr { get; }
    }
}
