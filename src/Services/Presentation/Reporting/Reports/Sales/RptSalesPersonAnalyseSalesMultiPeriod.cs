/*
 * Holds one salesperson's row in a report that splits sales across period buckets, with Id fixed
 * by the constructor and an overall TotalSalesValue.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{
    [Serializable]
    public class RptSalesPersonAnalyseSalesMultiPeriod : IRptSalesPersonAnalyseSalesMultiPeriod
    {
        public RptSalesPersonAnalyseSalesMultiPeriod(int id)
	    {
            Id = id;
            // Periods starts with 12 zero-filled entries, so a builder can add into any index from
            // 0 to 11 directly. The setter can still replace it with an array of another length.
            Periods = new decimal[12];
	    }
        public int Id { get; private set; }
        public IRptCardSummary Card { get; set; }
        public IAmount TotalSalesValue { get; set; }
        public IRptCurrency Currency { get; set; }
        public decimal[] Periods { get; set; }
    }
}
