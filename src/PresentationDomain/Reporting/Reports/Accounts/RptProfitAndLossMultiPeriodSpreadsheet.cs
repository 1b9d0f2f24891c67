using System;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts
{
    /// <summary>
    /// One account with its amount (and unit count) for each period of a multi-period sheet.
    /// </summary>
    [Serializable]
    public class RptProfitAndLossMultiPeriodSpreadsheet : IRptProfitAndLossMultiPeriodSpreadsheet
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

        public decimal[] Periods { get; set; }

        public decimal[] UnitCount { get; set; }

        /// <summary>
        /// One account's total for one month, as a query returns it before the months are laid
        /// out in periods.
        /// </summary>
        public class FlatResult
        {
            public int RecordID { get; set; }

            public string Identifier { get; set; }

            public string AccountName { get; set; }

            public short AcctType { get; set; }

            public short SubAcctType { get; set; }

            public short ChartLevel { get; set; }

            public bool IsHeader { get; set; }

            public bool IsVisible { get; set; }

            public int? ParentPtr { get; set; }

            public bool ReportSubtotal { get; set; }

            public int? AccountId { get; set; }

            public int Year { get; set; }

            public int Month { get; set; }

            public decimal? Amount { get; set; }

            public decimal? UnitCount { get; set; }
        }
    }
}
