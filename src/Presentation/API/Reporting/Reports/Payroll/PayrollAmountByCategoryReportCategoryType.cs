namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// The group of a payroll tax report row: state wages, other state categories, or categories
    /// assigned to neither.
    /// </summary>
    public enum PayrollAmountByCategoryReportCategoryType
    {
        State = 0,
        Other = 1,
        Unassigned = 2
    }
}
