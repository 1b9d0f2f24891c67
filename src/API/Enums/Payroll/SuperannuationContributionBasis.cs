namespace VALNEVIK.Huxley.API.Enums.Payroll
{
    /// <summary>
    /// What a superannuation category's contribution is based on.
    /// </summary>
    public enum SuperannuationContributionBasis
    {
        None = 0,
        Gross = 1,
        NetWagesWithTax = 2,
        NetWagesNoTax = 3,
        OrdinaryTimeEarnings = 4,
        BasicLeaveLoading = 5,
        RepsApprenticeshipIncome = 6
    }
}
