using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Common
{
    /// <summary>
    /// A currency in a report: its code, name and exchange rate.
    /// </summary>
    [Serializable]
    public class RptCurrency : IRptCurrency
    {
        public int Id { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }

        public decimal ExchangeRate { get; set; }
    }
}
