/*
 * Holds one row of the employees activity detail: one employee's amount and hours for one payroll
 * category over a period, with custom lists and fields.
 */
namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// An employee's total amount and hours for one payroll category over a period.
    /// </summary>
    public interface IRptEmployeesActivityDetail
    {
        int Id { get; }

        int EmployeeId { get; }

        int PayrollCategoryTypeId { get; }

        int PayrollCategoryId { get; }

        string EmployeeName { get; }

        string CardIdentifier { get; }

        string PayrollCategoryTypeDescription { get; }

        string PayrollCategoryDescription { get; }

        /// <summary>
        /// Amount and Hours are plain decimals, unlike the nullable amounts of the timesheet and
        /// register rows, so a row always carries a number for both.
        /// </summary>
        decimal Amount { get; }

        decimal Hours { get; }

        string CustomList1 { get; }

        string CustomList2 { get; }

        string CustomList3 { get; }

        string CustomField1 { get; }

        string CustomField2 { get; }

        string CustomField3 { get; }

        string Identifier { get; }
    }
}
