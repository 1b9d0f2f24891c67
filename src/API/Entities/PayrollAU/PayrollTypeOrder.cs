namespace VALNEVIK.Huxley.API.Entities.PayrollAU
{
    /// <summary>
    /// The order in which groups of pay lines are listed; lines in no group come first.
    /// </summary>
    public enum PayrollTypeOrder
    {
        Units = 1,
        Earnings = 2,
        Allowances = 3,
        Commission = 4,
        Termination = 5,
        Directors = 6,
        Reimbursements = 7,
        SuperContributions = 8
    }
}
