namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common
{
    /// <summary>
    /// A referral source as a report shows it.
    /// </summary>
    public interface IRptReferralSource
    {
    }
}
