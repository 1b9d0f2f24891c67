/*
 * Holds one row of a customer report that splits sales across a fixed set of period buckets, with
 * Id set once by the constructor and a running TotalSalesValue alongside.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{
    [Serializable]
    public class RptCustomerAnalyseSalesMultiPeriod : IRptCustomerAnalyseSalesMultiPeriod
    {
        public RptCustomerAnalyseSalesMultiPeriod(int id)
        {
            Id = id;
            // Periods starts as 12 zero-filled entries, so a builder can add into any index from 0
            // to 11 without a null check. The public setter can still replace it with an array of
            // another length.
            Periods = new decimal[12];
        }

        public int Id { get; private set; }
        public IRptCardSummary Card { get; set; }
        public IRptCurrency Currency { get; set; }
        public decimal[] Periods { get; set; }
        public IAmount TotalSalesValue { get; set; }
    }
}
