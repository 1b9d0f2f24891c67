using System;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts
{
    /// <summary>
    /// One profit and loss account with this year's and last year's activity and year-to-date balances.
    /// </summary>
    [Serializable]
    public class RptProfitAndLossLastYearAnalysis : IRptProfitAndLossLastYearAnalysis
    {
        public string AccountNumber { get; set; }

        public string AccountName { get; set; }

        public AccountType AccountType { get; set; }

        public decimal CurrentYearActivityBalance { get; set; }

        public decimal CurrentYearBalance { get; set; }

        public decimal LastYearActivityBalance { get; set; }

        public decimal LastYearBalance { get; set; }
    }
}
