namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A referral source.
    /// </summary>
    public interface IReferralSourceSummary
    {
    }
}
