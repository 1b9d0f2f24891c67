using System;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting
{
    /// <summary>
    /// The key that payroll lines are grouped by: the employee, the payroll category type and the
    /// payroll category. Two keys with the same parts are equal.
    /// </summary>
    public sealed class EmployeeCategoryKey<TEmployee, TCategoryType, TCategory> : IEquatable<EmployeeCategoryKey<TEmployee, TCategoryType, TCategory>>
    {
        public EmployeeCategoryKey(TEmployee employeeId, TCategoryType payrollCategoryTypeId, TCategory payrollCategoryId)
        {
            EmployeeId = employeeId;
            PayrollCategoryTypeId = payrollCategoryTypeId;
            PayrollCategoryId = payrollCategoryId;
        }

        public TEmployee EmployeeId { get; }

        public TCategoryType PayrollCategoryTypeId { get; }

        public TCategory PayrollCategoryId { get; }

        public bool Equals(EmployeeCategoryKey<TEmployee, TCategoryType, TCategory> other)
        {
            return other != null && Equals(EmployeeId, other.EmployeeId) && Equals(PayrollCategoryTypeId, other.PayrollCategoryTypeId)
                   && Equals(PayrollCategoryId, other.PayrollCategoryId);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as EmployeeCategoryKey<TEmployee, TCategoryType, TCategory>);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(EmployeeId, PayrollCategoryTypeId, PayrollCategoryId);
        }
    }
}
