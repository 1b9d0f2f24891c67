/*
 * Holds one employee's activity summary totals (wages, deductions, taxes, net pay, expenses and
 * entitlements) together with the card id, custom lists and custom fields, all as settable
 * properties.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
    using System;

    [Serializable]
    public class RptEmployeesActivitySummary : IRptEmployeesActivitySummary
    {
        public int Id { get; set; }

        public string EmployeeName { get; set; }

        public decimal Wages { get; set; }

        public decimal Deductions { get; set; }

        public decimal Taxes { get; set; }

        /// <summary>
        /// Stored as assigned rather than derived from Wages, Deductions and Taxes, so it matches
        /// them only if the filler made it so.
        /// </summary>
        public decimal NetPay { get; set; }

        public decimal Expenses { get; set; }

        public decimal Entitlements { get; set; }

        public string CardId { get; set; }

        public string CustomList1 { get; set; }

        public string CustomList2 { get; set; }

        public string CustomList3 { get; set; }

        public string CustomField1 { get; set; }

        public string CustomField2 { get; set; }

        public string CustomField3 { get; set; }

        public string Identifier { get; set; }
    }
}
