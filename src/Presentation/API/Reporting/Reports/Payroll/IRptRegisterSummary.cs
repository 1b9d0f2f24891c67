/*
 * Holds one employee's payroll totals by kind of line, along with the employee's card.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// An employee's payroll totals by kind of line.
    /// </summary>
    public interface IRptRegisterSummary
    {
        int Id { get; }

        decimal Wages { get; }

        decimal Deductions { get; }

        decimal Taxes { get; }

        decimal Expenses { get; }

        decimal Entitlements { get; }

        decimal NetPay { get; }

        IRptCardSummary Employee { get; }

        /// <summary>
        /// The employee identifier and the custom lists and fields are write-only: they can be set
        /// on the row but cannot be read back through this interface.
        /// </summary>
        string EmployeeIdentifier { set; }

        string EmployeeCustomList1 { set; }

        string EmployeeCustomList2 { set; }

        string EmployeeCustomList3 { set; }

        string EmployeeCustomField1 { set; }

        string EmployeeCustomField2 { set; }

        string EmployeeCustomField3 { set; }
    }
}
