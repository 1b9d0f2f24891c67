namespace VALNEVIK.Huxley.PresentationDomain.Reporting
{
    /// <summary>
    /// A line of an employee's pay as the payroll registers add it up: the employee and the
    /// category, their ids, the payroll details, the amount and hours, the date of the pay and
    /// the entitlement the hours were taken from.
    /// </summary>
    public class PayrollLine<TEmployeeId, TPayrollCategoryId, TEmployee, TPayrollCategory, TEmployeePayrollDetailsId, TAmount, THours, TDate, TEntitlementId, TEmployeePayrollDetails>
    {
        public TEmployeeId EmployeeId { get; set; }

        public TPayrollCategoryId PayrollCategoryId { get; set; }

        public TEmployee Employee { get; set; }

        public TPayrollCategory PayrollCategory { get; set; }

        public TEmployeePayrollDetailsId EmpPayDtlsId { get; set; }

        public TAmount Amount { get; set; }

        public THours Hours { get; set; }

        public TDate DateOccurred { get; set; }

        public TEntitlementId EntitlementId { get; set; }

        public TEmployeePayrollDetails EmployeePayrollDetails { get; set; }
    }
}
