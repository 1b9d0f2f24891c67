using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// An item or an activity, for pick lists of time billing sales that mix both.
    /// </summary>
    public class ItemActivityLookup : IItemActivityLookup
    {
        public int Id { get; set; }

        public string Identifier { get; set; }

        public bool IsActive { get; set; }

        public string Name { get; set; }

        public TimeBillingSaleType TimeBillingType { get; set; }

        public double? OnHand { get; set; }

        public bool Chargeable { get; set; }

        public byte[] ChangeCtr { get; set; }
    }
}
