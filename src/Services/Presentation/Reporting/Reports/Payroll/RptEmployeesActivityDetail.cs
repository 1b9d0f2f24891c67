/*
 * Holds one payroll category amount and hours figure for an employee in an activity detail report.
 * It also carries the employee's custom lists, custom fields and identifier. Core values are fixed
 * by the constructor, while the custom columns stay publicly settable.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
    using System;

    [Serializable]
    public class RptEmployeesActivityDetail : IRptEmployeesActivityDetail
    {
        public RptEmployeesActivityDetail()
        {
        }

        public RptEmployeesActivityDetail(int empId, int typeId, int catId, string name, string cardIdentifier, string typeDesc, string catDesc, string customList1, string customList2, string customList3, string customField1, string customField2, string customField3, string identifier, decimal amt, decimal hours)
        {
            // Id takes the payroll category id, not the employee id. Two employees' rows for
            // category 7 therefore both have Id 7, and only EmployeeId tells them apart.
            this.Id = catId;
            this.EmployeeId = empId;
            this.PayrollCategoryTypeId = typeId;
            this.PayrollCategoryId = catId;
            this.EmployeeName = name;
            this.CardIdentifier = cardIdentifier;
            this.PayrollCategoryTypeDescription = typeDesc;
            this.PayrollCategoryDescription = catDesc;
            this.CustomList1 = customList1;
            this.CustomList2 = customList2;
            this.CustomList3 = customList3;
            this.CustomField1 = customField1;
            this.CustomField2 = customField2;
            this.CustomField3 = customField3;
            this.Identifier = identifier;
            this.Amount = amt;
            this.Hours = hours;
        }

        public int Id { get; private set; }

        public int EmployeeId { get; private set; }

        public int PayrollCategoryTypeId { get; private set; }

        public int PayrollCategoryId { get; private set; }

        public string EmployeeName { get; private set; }

        public string CardIdentifier { get; private set; }

        public string PayrollCategoryTypeDescription { get; private set; }

        public string PayrollCategoryDescription { get; private set; }

        public decimal Amount { get; private set; }

        public decimal Hours { get; private set; }

        /// <summary>
        /// The custom lists and fields, and Identifier, have public setters, unlike the values
        /// above. They can be filled or changed after construction.
        /// </summary>
        public string CustomList1 { get; set; }

        public string CustomList2 { get; set; }

        public string CustomList3 { get; set; }

        public string CustomField1 { get; set; }

        public string CustomField2 { get; set; }

        public string CustomField3 { get; set; }

        public string Identifier { get; set; }
    }
}
