/*
 * Builds the tax summary report data. Transactions are loaded into a dataset and may be returned
 * raw. Otherwise they are filtered and grouped per tax code and state, and SBETaxSummaryModel
 * turns the groups into display records. A printable SBETaxSummary report is then bound to the
 * transactions behind those records. Request parameters and the output format decide how far this
 * chain goes before returning.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using VALNEVIK.Huxley.IAPI;
    using VALNEVIK.Huxley.IAPI.PresentationDomain;
    using VALNEVIK.Huxley.IAPI.ServiceModel.DataContracts;
    using VALNEVIK.Huxley.IAPI.ServiceModel.Parameters;
    using VALNEVIK.Huxley.Reporting;
    using VALNEVIK.Huxley.Reporting.ReportDataSets;
    using VALNEVIK.Huxley.Services.API.Presentation.Reporting;
    using VALNEVIK.Huxley.Utilities.Report;

    public partial class PresentationSBEReportsRepository
    {
        public SBETaxSummaryReportData GetSBETaxSummaryData(SBETaxSummaryReportParams reportParams, DetailLevelType detailLevel)
        {
            // A null argument becomes default parameters, so the property reads below do not fail
            // on null.
            reportParams = reportParams ?? new SBETaxSummaryReportParams();
            detailLevel = PresentationSBEReportsRepository.GetDetailLevel(reportParams.DetailLevel, detailLevel);

            var format = reportParams.Properties.OutputFormat;
            var dataSet = new SBETaxSummaryDataSet();
            // Fills the dataset's Transactions table with the records selected by reportParams.
            new BusinessSession().GetRecords(dataSet.Transactions, reportParams);
            // The raw-data formats return before the empty check, so an empty result comes back as
            // an empty dataset here instead of throwing.
            if (format == OutputFormat.ExtendedDocInfo || format == OutputFormat.TransactionsDataSet)
            {
                return new SBETaxSummaryReportData { DataSet = dataSet };
            }

            // Every later format needs at least one transaction row.
            if (dataSet.Transactions.Count == 0)
            {
                throw new RecordsNotFoundException();
            }

            // Rows are kept unless they are Sales-type tax codes whose threshold exceeds the line
            // amount. For example, a Sales row with threshold 100 and line amount 80 is dropped,
            // while one with amount 120 is kept. Gross-levelling rows and non-resident remittance
            // rows are always kept.
            var query = from t in dataSet.Transactions
                        where t.TaxCodePayedBehavior == (int)TaxCodePayedBehavior.GrossLevelling
                                || !t.TaxTransactionTaxCodeType.HasValue
                                || t.TaxTransactionTaxCodeType != (int)Huxley.DataAccess.TaxCodeType.Sales
                                || !t.TaxTransactionTaxCodeThreshold.HasValue
                                || t.TaxTransactionTaxCodeThreshold <= t.LineAmount
                                || t.GetIsNonResidentRemittanceTax()
                        group t
                        by new
                        {
                            // A null or negative StateKey becomes null, so a row with state -1
                            // groups together with rows that have no state.
                            t.TaxCodeKey.CompanyFileKey,
                            t.TaxCodeKey.Identity,
                            t.TaxCodeKey.BusinessAccountKey,
                            StateKey = t.StateKey.IsNullOrNegative() ? null : t.StateKey
                        }
                            into g
                            let UncappedExclGSTTotal = (g
                                    .Sum(s => s.TaxTransactionRate) - g.Where(s => s.TaxTransactionTaxCodeType == 6
                                                                    && s.TaxTransactionTaxCodeThreshold > s.LineAmount)
                                        .Sum(s => s.TaxTransactionRate))
                                    .GetValueOrDefault(0m)
                            let ItemLevelGSTAmount = g.Where(s => s.TaxCodePayedBehavior == 4)
                                    .Sum(s => s.TaxTransactionCalculatedTaxAmount)
                            let CachedTaxAmount = g
                                    .Select(s => s.CachedTaxAmount)
                                    .First()
                            let CachedAmountHeader = g
                                    .Select(s => s.CachedAmount)
                                    .First()
                            let PayLineAmount = g
                                    .Select(s => s.PayLineAmount)
                                    .First()
                            let TaxTransactionAmount = g
                                    .Select(s => s.LineAmount)
                                    .First()
                            select new
                            {
                                // Each group carries derived totals. These are the summed rates
                                // minus the rates of type-6 rows below their threshold, and the
                                // calculated tax of behaviour-4 rows. The cached, pay-line and
                                // line amounts are taken from the group's first row.
                                g,
                                UncappedExclGSTTotal,
                                ItemLevelGSTAmount,
                                CachedTaxAmount,
                                CachedAmountHeader,
                                PayLineAmount,
                                TaxTransactionAmount
                            };

            var reportData = new SBETaxSummaryReportData();
            var taxSummaryModel = new SBETaxSummaryModel(reportParams.Request, reportParams.Response, reportParams.User, reportParams.Debugging, reportParams.Culture, reportParams.Version);
            reportData.SBETaxSummaryView = taxSummaryModel.CreateDisplayRecords(query);

            // Spreadsheet formats need only the display records, so no report object is built.
            if ((format == OutputFormat.Excel || format == OutputFormat.CSV))
            {
                return reportData;
            }

            // When the request sets this flag to "1", printing is skipped, but the date is still
            // added.
            if (taxSummaryModel.Request.Parameters.Get("rptDoNotPrintTaxSummary") == "1")
            {
                return AddDateToTaxSummaryReportData(reportData, reportParams);
            }

            // The report is bound to a fresh dataset holding only the transactions behind the
            // display records, in the model's order.
            dataSet = new SBETaxSummaryDataSet();
            var transQuery = from t in reportData.SBETaxSummaryView
                             select t.Trans;

            foreach (var trans in transQuery)
            {
                dataSet.Transactions.AddTransactionsRow(trans);
            }

            var report = new SBETaxSummary
            {
                CultureName = reportParams.Culture.ToCultureName(),
                ShowAsPaymentFootnote = reportParams.ShowAsPaymentFootnote
            };

            // The data source is set before the formula fields and format settings are changed.
            report.SetDataSource(dataSet);

            if (taxSummaryModel.Request.Parameters.Get("rptShowTaxablePurchaseLabels") == "1")
            {
                // The formula field is overridden only when the request flag is "1"; otherwise the
                // report keeps its own default.
                report.DataDefinition.FormulaFields["ShowTaxablePurchaseLabels"].Text = "True";
            }

            // Format-specific settings are applied last, once data and formulas are in place.
            report.ApplyDefaultReportSettingsForFormat(reportParams);
            reportData.Report = report;

            return AddDateToTaxSummaryReportData(reportData, reportParams);
        }
    }
}
