/*
 * Holds one employee payroll detail line for a report: employee card, pay frequency, payroll
 * category and wage details, last and next pay dates, and three custom list values. The
 * constructor fills the employee and scheduling fields. Category type, wage type, custom lists and
 * last pay amount are set afterwards through their setters, and Clone gives an independent copy.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;


namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
    [Serializable]
    internal class RptEmployeePayrollDetailsLine : IRptEmployeePayrollDetailsLine
    {
        /// <summary>
        /// Fields not passed here keep their defaults: null for the nullable and string properties,
        /// and zero for PayrollCategoryId and PayrollCategoryType. hoursPerPayFrequency arrives as
        /// an int and widens to decimal on assignment, so 38 becomes 38m.
        /// </summary>
        public RptEmployeePayrollDetailsLine(int id,
                                             string employeeName,
                                             int payFrequency,
                                             int hoursPerPayFrequency,
                                             DateTime? lastPayDate,
                                             DateTime? dateNextDue,
                                             string categoryNumber,
                                             string identifier)
            : this()
        {
            EmployeeCardId = id;
            EmployeeName = employeeName;
            PayFrequency = payFrequency;
            HoursPerPayFrequency = hoursPerPayFrequency;
            LastPayDate = lastPayDate;
            DateNextDue = dateNextDue;
            CategoryNumber = categoryNumber;
            Identifier = identifier;
        }
        public RptEmployeePayrollDetailsLine()
        {
        }

        public int EmployeeCardId { get; set; }
        public string EmployeeName { get; set; }
        public int PayFrequency { get; set; }
        public int? CategoryId { get; set; }
        public string CategoryNumber { get; set; }
        public int PayrollCategoryId { get; set; }
        public int PayrollCategoryType { get; set; }
        public string PayrollCategoryTypeDescription { get; set; }
        public int? WageType { get; set; }
        public string Identifier { get; set; }
        public decimal? HoursPerPayFrequency { get; set; }
        public DateTime? LastPayDate { get; set; }
        public DateTime? DateNextDue { get; set; }
        public string CustomList1 { get; set; }
        public string CustomList2 { get; set; }
        public string CustomList3 { get; set; }
        public decimal? LastPayAmount { get; set; }

        #region IRptEmployeePayrollDetailsLine Members

        /// <summary>
        /// MemberwiseClone copies each property value. Because all of them are value types or
        /// immutable strings, changing the copy leaves the original untouched.
        /// </summary>
        public IRptEmployeePayrollDetailsLine Clone()
        {
            return MemberwiseClone() as IRptEmployeePayrollDetailsLine;
        }
        #endregion
    }
}
