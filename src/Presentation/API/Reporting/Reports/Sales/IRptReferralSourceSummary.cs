namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales
{
    /// <summary>
    /// A sale as the referral source report shows it.
    /// </summary>
    public interface IRptReferralSourceSummary
    {
    }
}
