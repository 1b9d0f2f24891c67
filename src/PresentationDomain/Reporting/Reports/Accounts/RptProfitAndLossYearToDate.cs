using System;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts
{
    /// <summary>
    /// One profit and loss account with its balance for the period and for the year to date.
    /// </summary>
    [Serializable]
    public class RptProfitAndLossYearToDate : IRptProfitAndLossYearToDate
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string DisplayId { get; set; }

        public AccountType Type { get; set; }

        public string SortId { get; set; }

        public bool IsHeader { get; set; }

        public decimal SelectedPeriodBalance { get; set; }

        public decimal YearToDateBalance { get; set; }
    }
}
