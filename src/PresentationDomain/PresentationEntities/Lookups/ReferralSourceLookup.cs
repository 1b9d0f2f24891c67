using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// A referral source as a pick list shows it.
    /// </summary>
    public class ReferralSourceLookup : IReferralSourceLookup
    {
        public int Id { get; set; }

        public string Description { get; set; }

        public byte[] ChangeCtr { get; set; }
    }
}
