/*
 * Holds one employee's payroll totals over a period, split into wages, deductions, taxes, net pay,
 * expenses and entitlements, with the card ID, identifier and custom lists and fields.
 */
namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// An employee's payroll totals over a period, by kind of line.
    /// </summary>
    public interface IRptEmployeesActivitySummary
    {
        int Id { get; }

        string EmployeeName { get; }

        decimal Wages { get; }

        decimal Deductions { get; }

        decimal Taxes { get; }

        /// <summary>
        /// NetPay is its own member and is not worked out here from the other totals.
        /// </summary>
        decimal NetPay { get; }

        decimal Expenses { get; }

        decimal Entitlements { get; }

        string CardId { get; }

        string CustomList1 { get; }

        string CustomList2 { get; }

        string CustomList3 { get; }

        string CustomField1 { get; }

        string CustomField2 { get; }

        string CustomField3 { get; }

        string Identifier { get; }
    }
}
