/*
 * Holds one salesperson's row in a sales analysis report, with Id fixed by the constructor. Card,
 * currency, notes, rates and TotalSalesValue are assigned afterwards; the nullable rates stay null
 * unless set.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{
    [Serializable]
    public class RptSalesPersonAnalyseSales : IRptSalesPersonAnalyseSales
    {
        public RptSalesPersonAnalyseSales(int id)
	    {
            Id = id;
	    }
        public int Id { get; private set; }
        public IRptCardSummary Card { get; set; }
        public IRptCurrency Currency { get; set; }
        public string Notes { get; set; }
        public decimal? BillingRate { get; set; }
        public decimal? CostPerHour { get; set; }
        public IAmount TotalSalesValue { get; set; }
    }
}
