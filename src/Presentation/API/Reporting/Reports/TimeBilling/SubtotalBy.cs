namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling
{
    /// <summary>
    /// How a time billing report groups its slips.
    /// </summary>
    public enum SubtotalBy
    {
        Employee = 0,
        Customer = 1,
        Job = 2,
        JobIDEmpIDWT = 3,
        JobIDCustomerIDWT = 4,
        JobIDActivityIDWT = 5,
    }
}
