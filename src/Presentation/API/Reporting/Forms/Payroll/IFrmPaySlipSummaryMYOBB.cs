namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Payroll
{
    /// <summary>
    /// A pay slip with the brand logo printed on it.
    /// </summary>
    public interface IFrmPaySlipSummaryMYOBB : IFrmPaySlipSummary
    {
        byte[] BrandLogo { get; }
    }
}
