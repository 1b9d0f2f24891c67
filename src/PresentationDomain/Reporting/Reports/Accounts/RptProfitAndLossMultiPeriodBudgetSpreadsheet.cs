/*
 * A serializable row of the multi-period budget sheet. It holds one account with its place in the
 * chart (level, parent, header and visibility flags, subtotal choice) and an array of budget
 * amounts, one per period.
 */
using System;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts
{
    /// <summary>
    /// One profit and loss account with its budget for each period of the fiscal year.
    /// </summary>
    [Serializable]
    public class RptProfitAndLossMultiPeriodBudgetSpreadsheet : IRptProfitAndLossMultiPeriodBudgetSpreadsheet
    {
        public int Id { get; set; }

        public string Identifier { get; set; }

        public string AccountName { get; set; }

        public AccountType AccountType { get; set; }

        public SubAccountType SubType { get; set; }

        public int Level { get; set; }

        public bool IsHeader { get; set; }

        public bool IsVisible { get; set; }

        public int? ParentId { get; set; }

        public bool ShowReportSubTotal { get; set; }

        /// <summary>
        /// The class neither creates nor sizes this array, so it stays null until a whole array is
        /// assigned.
        /// </summary>
        public decimal[] Periods { get; set; }
    }
}
