namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// A superannuation payroll category with its contribution type.
    /// </summary>
    public interface IRptSuperannuationCategory
    {
        int Id { get; }

        string SuperannuationContributionType { get; }

        string CategoryTypeDescription { get; }

        int CategoryTypeId { get; }
    }
}
