/*
 * Holds one row of a customer sales analysis report as a serializable data object with no logic of
 * its own. The constructor sets Id, whose setter is private, so it cannot change after
 * construction. Every other property stays at its default, null or 0, until the code that builds
 * the report assigns it.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{
    [Serializable]
    public class RptCustomerAnalyseSales : IRptCustomerAnalyseSales
    {
        public RptCustomerAnalyseSales(int id)
        {
            Id = id;
        }
        public int Id { get; private set; }
        public IRptCardSummary Card { get; set; }
        /// <summary>
        /// PercentTotalSales is stored as a double and nothing here derives it from
        /// TotalSalesValue, so whoever fills the row must keep the two consistent.
        /// </summary>
        public double PercentTotalSales { get; set; }
        public string SalePersonName { get; set; }
        public string CustomerTerms { get; set; }
        public IRptCurrency Currency { get; set; }
        public string TaxIdNumber { get; set; }
        public string ABNNumber { get; set; }
        public string ABNBranch { get; set; }
        public IAmount TotalSalesValue { get; set; }
        public IAmount CreditLimitValue { get; set; }
        public decimal TotalActivity { get; set; }
        public IAmount TotalExcludedSales { get; set; }
        public IAmount ExcludedFromSales { get; set; }
        public IAmount ExcludedToSales { get; set; }
    }
}
