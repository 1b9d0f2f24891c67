/*
 * Holds one salesperson's row in a year comparison report. Id is fixed by the constructor, and the
 * overall TotalSalesValue sits beside SelectedYearTotalSalesValue, both assigned afterwards.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{
    [Serializable]
    public class RptSalesPersonAnalyseSalesFYComparison : IRptSalesPersonAnalyseSalesFYComparison
    {
        public RptSalesPersonAnalyseSalesFYComparison(int id)
	    {
            Id = id;
	    }
        public int Id { get; private set; }
        public IRptCardSummary Card { get; set; }
        public IAmount TotalSalesValue { get; set; }
        public IRptCurrency Currency { get; set; }
        public IAmount SelectedYearTotalSalesValue { get; set; }
    }
}
