using System;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts
{
    /// <summary>
    /// One profit and loss account with its balance for the period and for the same period last year.
    /// </summary>
    [Serializable]
    public class RptProfitAndLossLastYear : IRptProfitAndLossLastYear
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string DisplayId { get; set; }

        public AccountType Type { get; set; }

        public string SortId { get; set; }

        public bool IsHeader { get; set; }

        public decimal CurrentYearBalance { get; set; }

        public decimal LastYearBalance { get; set; }
    }
}
