using System;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Common
{
    /// <summary>
    /// A currency as the reports show it.
    /// </summary>
    [Serializable]
    public class RptCurrency
    {
        public int Id { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }

        public decimal ExchangeRate { get; set; }
    }
}
