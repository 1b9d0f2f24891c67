/*
 * Carries only a referral source's id and its description.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A referral source.
    /// </summary>
    public class ReferralSourceSummary : IReferralSourceSummary
    {
        public int Id { get; set; }

        public string Description { get; set; }
    }
}
