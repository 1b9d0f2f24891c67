namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// How often an employee is paid (the PayFrequency column).
    /// </summary>
    public enum PayFrequency
    {
        Weekly = 1,
        Fortnightly = 2,
        TwiceAMonth = 3,
        Monthly = 4,
        Quarterly = 5
    }
}
