/*
 * Builds the time adjustment journal report and returns it as a byte array. It resolves the user's
 * grid view of time entries and fetches the record numbers of the selected entries. It then pulls
 * adjustment register rows for those entries, folds them into one tax-inclusive line per
 * transaction with conversion rates, and summarises the lines into report header totals before
 * rendering a report definition. A progress window opens first. An empty selection throws, and an
 * empty result returns an empty array.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Huxley.BusinessLayer.ReportsBusinessLayer;
using Huxley.Core.Solution_Settings;
using Huxley.Domain;
using Huxley.Domain.LLBLGen;
using Huxley.PresentationDomain;
using Huxley.Report.API;
using Huxley.Services;
using Huxley.Utilities;
using VALNEVIK.ARLive.CommonLedger.Utility;
using Microsoft.EntityFrameworkCore;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Huxley.DataAccessLayer;
using Huxley.DataAccessLayer.Entities.TimeBillingSystem;
using Huxley.DataAccessLayer.Persistence.Components;
using VALNEVIK.ARLive.CommonLedger.Utility.DataTypes;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// Holds no fields, so GetTimeAdjustment depends only on its arguments and the services it
    /// calls.
    /// </summary>
    public class PresentationSBEReportsRepository
    {
        /// <summary>
        /// Takes the view and LINQ units of work, the grid's data context and custom view, the
        /// adjustment pool id strings and rates passed to the register query, and the output format
        /// options. Returns the rendered report bytes, or an empty array when no rows remain.
        /// </summary>
        public byte[] GetTimeAdjustment(IUnitOfWorkViewEntities viewEntities, IUnitOfWorkLinqPoco dbLinqPoco, int baselocale, Guid dataContextId, string adderpooladjustentriesidp, string adderpooladjustentitiesidp, decimal? payrate, decimal tavadjustmentrate, string userid, string showcurrencyoutputp, string rateformatp, GridMeta customMeta, GridMeta gridMeta, PreferredFormats preferredFormat, int? userCustomViewId, int reportformat, int timeZoneId, int memberEntityId, long? lastOperationLogRecordNo, Interop_AJAXProClass CloseAjaxWindow)
        {
            // Opens the progress window with the message and location ids cached for this data
            // context; if a cached id is null, the ?. operator passes null through.
            CloseAjaxWindow.OpenProgressWindow(CacheFactory.GetByAssetName<GridQueryCacheHandler>(dataContextId.ToString(), "PresentationSBEReportsRepository.cs").GetReportProgressMessageCachedId()?.ToString(), CacheFactory.GetByAssetName<GridQueryCacheHandler>(dataContextId.ToString(), "PresentationSBEReportsRepository.cs").GetReportProgressLocationCachedId()?.ToString());

            // Both start as null: no row subset is passed to the view request, and childEntityView
            // is assigned by the call below.
            RecordNoList selectedHiddenColumnRows = null;

            ChildEntityViewData childEntityView = null;

            int? lastOperationLogRecordNoAsInt = null;

            // The long record number is narrowed to int for the request's LastOperationLogId; a
            // value outside the int range makes Convert.ToInt32 throw an OverflowException.
            if (lastOperationLogRecordNo != null)
            {
                lastOperationLogRecordNoAsInt = Convert.ToInt32(lastOperationLogRecordNo);
            }

            // Resolves the child entity view for the user's custom view, using the member entity
            // id as both category and master entity, with RefreshData off and no record-number
            // subset.
            childEntityView = viewEntities.GetChildEntityViewData(new ChildEntityViewRequest { DataContextId = dataContextId, ActionType = GridActionType.Grid, EntityFieldList = null, UserSelectedEntities = null, AdhocViewFilter = null, UserId = userid, CurrentLocale = baselocale, ViewId = customMeta.CustomView.ViewId, FromFixedView = false, CategoryId = memberEntityId, MasterEntityId = memberEntityId, LastOperationLogId = (int?)lastOperationLogRecordNoAsInt, RefreshData = false, RecordNos = selectedHiddenColumnRows });

            // Gets the record numbers of TimeEntryDO rows that belong to the view and match its
            // selected-rows where clause; this list limits which entries the register query reads.
            RecordNoList selectedAllColumnRows = dbLinqPoco.FetchEntityListRecordNo<TimeEntryDO>(viewEntities.GetChildEntityViewIds<TimeEntryDO>(childEntityView), viewEntities.GetSelectedRowsWhereClause<TimeEntryDO>(childEntityView, GridActionType.Grid, userid, timeZoneId, baselocale, null), null, null, CloseAjaxWindow);

            // An empty selection is treated as an error rather than an empty report, so the caller
            // gets the at-least-one-time-entry exception.
            if (!(bool)selectedAllColumnRows.Any())
            {
                throw new ExceptionWrapper((int)TimeBSystemExceptions.AtLeastOneTimeEntryShouldBeSelected);
            }

            TimeAdjustmentSBEReport timeAdjustmentReport = new TimeAdjustmentSBEReport();

            // Two-stage query. The inner stage keeps register rows whose calculated tax amount is
            // null and groups them per transaction. The outer stage turns each group into a line
            // whose invoice and foreign totals already include tax, so both tax columns are 0.
            // BillingAmount, BillingTaxAmount and PostedAmount are rounded to 5 places, are null
            // when the grouped foreign amount or foreign tax is null, and become 0 when their rate
            // is null. BillingTaxAmount is reimbursableRate times foreign tax / 100, or times
            // TaxRate / 100 in the type 6 threshold case.
            var reportData = (from e in (from e in TimeBillingReports.GetAdjustmentRegisterReportData(viewEntities, dataContextId, GridActionType.Grid, userid, timeZoneId, baselocale, null, childEntityView, selectedAllColumnRows, adderpooladjustentriesidp, adderpooladjustentitiesidp, payrate, tavadjustmentrate, null)
                                 where e.TaxTransactionCalculatedTaxAmount == null
                                 group e by new { e.TransEntityTransactionId, e.TransactionLocaleId, e.TimeZoneId, e.TransactionId } into g
                                 let calculatedTaxAmount = g.Sum(s => s.TaxTransactionCalculatedTaxAmount)
                                 let nonThresholdTaxRate = (g.Sum(s => s.TaxTransactionRate) - g.Where(s => s.TaxTransactionTaxCodeType == 6 && s.TaxTransactionTaxCodeThreshold > s.LineAmount).Sum(i => i.TaxTransactionRate)) ?? 0m
                                 let cachedTaxAmount = g.Select(s => s.CachedTaxAmount).First()
                                 let cachedAmount = g.Select(s => s.CachedAmount).First()
                                 let payLineAmount = g.Select(s => s.PayLineAmount).First()
                                 let lineAmount = g.Select(s => s.LineAmount).First()
                                 let taxTransactionId = g.Select(s => s.TaxTransactionId).First()
                                 select new
                                 {
                                     // Each group takes first-row values for number, debtor, SEB
                                     // entity, date, email and hold flag, and sums line, tax,
                                     // foreign, retention and WIP amounts. TaxType, TaxThreshold
                                     // and TaxRate come from the first row whose tax code type is
                                     // 6 and whose threshold exceeds its line amount. When no row
                                     // qualifies they take their defaults, which sends the later
                                     // formulas down the plain amount-plus-tax path.
                                     g.Key.TransEntityTransactionId,
                                     g.Key.TransactionLocaleId,
                                     g.Key.TimeZoneId,
                                     g.Key.TransactionId,
                                     Number = (from e0 in g select e0.TransactionNumber).FirstOrDefault(),
                                     Debtor = (from e0 in g select e0.DebtorName).FirstOrDefault(),
                                     DebtorId = (from e0 in g select e0.DebtorId).FirstOrDefault(),
                                     SEBEntityName = (from e0 in g select e0.SEBEntityName).FirstOrDefault(),
                                     SEBEntityId = (from e0 in g select e0.SEBEntityId).FirstOrDefault(),
                                     SEBDate = (from e0 in g select e0.TransEntityTransactionDate).FirstOrDefault(),
                                     EmailAddress = (from e0 in g select e0.EmailAddress).FirstOrDefault(),
                                     InvoiceTotalAmount = (decimal?)g.Sum(p => p.LineAmount),
                                     InvoiceTotalTaxAmount = (decimal?)g.Sum(p => p.TaxAmount),
                                     ForeignTotalAmount = (decimal?)g.Sum(p => p.TransCurrencyLineAmount),
                                     ForeignTotalTaxAmount = (decimal?)g.Sum(p => p.TransCurrencyTaxAmount),
                                     IsOnHold = (from e0 in g select e0.AccumulateCAH).FirstOrDefault(),
                                     RetentionPercentage = (decimal?)g.Sum(p => p.RetentionPercentage),
                                     RetentionAmount = (decimal?)g.Sum(p => p.RetentionAmount),
                                     TotalWIPAmount = (decimal?)g.Sum(p => p.TotalWIPAmount),
                                     TaxType = (from m in g where m.TaxTransactionTaxCodeType == 6 && m.TaxTransactionTaxCodeThreshold > m.LineAmount select m.TaxTransactionTaxCodeType).FirstOrDefault(),
                                     TaxThreshold = (from m in g where m.TaxTransactionTaxCodeType == 6 && m.TaxTransactionTaxCodeThreshold > m.LineAmount select m.TaxTransactionTaxCodeThreshold).FirstOrDefault(),
                                     TaxRate = (from m in g where m.TaxTransactionTaxCodeType == 6 && m.TaxTransactionTaxCodeThreshold > m.LineAmount select m.TaxTransactionRate).FirstOrDefault(),
                                 }) let grossReimbursableRate = e.InvoiceTotalAmount != null && e.InvoiceTotalTaxAmount != null ? e.TaxType == 6 && e.TaxThreshold != null ? (e.InvoiceTotalAmount - e.InvoiceTotalTaxAmount + e.InvoiceTotalTaxAmount * ((100 + e.TaxRate) / 100)) == 0 ? null : e.ForeignTotalAmount / (e.InvoiceTotalAmount - e.InvoiceTotalTaxAmount + e.InvoiceTotalTaxAmount * ((100 + e.TaxRate) / 100)) : (e.InvoiceTotalAmount + e.InvoiceTotalTaxAmount) == 0 ? null : e.ForeignTotalAmount / (e.InvoiceTotalAmount + e.InvoiceTotalTaxAmount) : null
                             let reimbursableRate = e.InvoiceTotalAmount != null && e.InvoiceTotalTaxAmount != null ? e.TaxType == 6 && e.TaxThreshold != null ? grossReimbursableRate * (e.InvoiceTotalAmount - e.InvoiceTotalTaxAmount + e.InvoiceTotalTaxAmount * ((100 + e.TaxRate) / 100)) : grossReimbursableRate * (e.InvoiceTotalAmount + e.InvoiceTotalTaxAmount) : null
                             select new
                             {
                                 // grossReimbursableRate divides the foreign total by the
                                 // tax-inclusive invoice total: amount + tax, or amount - tax +
                                 // tax × (100 + rate) / 100 in the threshold case. A zero divisor
                                 // or a null invoice total gives null. reimbursableRate multiplies
                                 // back by the same divisor, so it equals the foreign total
                                 // whenever the divisor is non-zero. Example: amount 200, tax 20
                                 // and foreign 330 give divisor 220, gross 1.5 and reimbursable
                                 // 330. In the threshold case with rate 10, the divisor is 200 -
                                 // 20 + 22 = 202.
                                 e.TransEntityTransactionId,
                                 e.TransactionLocaleId,
                                 e.TimeZoneId,
                                 e.TransactionId,
                                 e.Number,
                                 e.Debtor,
                                 e.DebtorId,
                                 e.SEBEntityName,
                                 e.SEBEntityId,
                                 e.SEBDate,
                                 e.EmailAddress,
                                 InvoiceTotalAmount = e.InvoiceTotalAmount == null ? null : e.TaxType == 6 && e.TaxThreshold != null ? e.InvoiceTotalAmount - e.InvoiceTotalTaxAmount + (e.InvoiceTotalTaxAmount * ((100 + e.TaxRate) / 100)) : e.InvoiceTotalAmount + e.InvoiceTotalTaxAmount,
                                 InvoiceTotalTaxAmount = 0,
                                 ForeignTotalAmount = e.ForeignTotalAmount == null || e.ForeignTotalTaxAmount == null ? null : e.TaxType == 6 && e.TaxThreshold != null ? e.ForeignTotalAmount - e.ForeignTotalTaxAmount + (e.ForeignTotalTaxAmount * ((100 + e.TaxRate) / 100)) : e.ForeignTotalAmount + e.ForeignTotalTaxAmount,
                                 ForeignTotalTaxAmount = 0,
                                 e.RetentionPercentage,
                                 e.RetentionAmount,
                                 e.TotalWIPAmount,
                                 BillingAmount = e.ForeignTotalAmount == null || e.ForeignTotalTaxAmount == null ? null : (decimal?)decimal.Round(reimbursableRate.GetValueOrDefault(), 5),
                                 BillingTaxAmount = e.ForeignTotalAmount == null || e.ForeignTotalTaxAmount == null ? null : (decimal?)decimal.Round(reimbursableRate.GetValueOrDefault() * ((e.TaxType != 6 || e.TaxThreshold == null) ? (e.ForeignTotalTaxAmount / 100) : (e.TaxRate / 100)).GetValueOrDefault(), 5),
                                 PostedAmount = e.ForeignTotalAmount == null || e.ForeignTotalTaxAmount == null ? null : (decimal?)decimal.Round(grossReimbursableRate.GetValueOrDefault(), 5),
                                 e.IsOnHold,
                             }).ToList();

                // Each header total groups the lines by SEB entity name and keeps only the first
                // group, so only lines for the first name in list order are counted; with no
                // lines, each total falls back to its default. The invoice counts and the billing
                // and posted totals split lines on whether the tax-inclusive foreign total is
                // null, which happens when the foreign amount or foreign tax was null.
                timeAdjustmentReport = new TimeAdjustmentSBEReport
                {
                    SBETime = (from e in reportData
                               group e by new { e.SEBEntityName } into g
                               select g.Key.SEBEntityName).FirstOrDefault(),
                    SEBDate = (from e in reportData
                               group e by new { e.SEBEntityName } into g
                               select g.Select(a => a.SEBDate).FirstOrDefault()).FirstOrDefault(),
                    TotalInvoiceAmount = (from e in reportData
                                          group e by new { e.SEBEntityName } into g
                                          select g.Sum(s => s.InvoiceTotalAmount)).FirstOrDefault(),
                    TotalInvoiceTaxAmount = (from e in reportData
                                             group e by new { e.SEBEntityName } into g
                                             select g.Sum(s => s.InvoiceTotalTaxAmount)).FirstOrDefault(),
                    TotalForeignAmount = (from e in reportData
                                          group e by new { e.SEBEntityName } into g
                                          select g.Sum(s => s.ForeignTotalAmount)).FirstOrDefault(),
                    TotalForeignTaxAmount = (from e in reportData
                                             group e by new { e.SEBEntityName } into g
                                             select g.Sum(s => s.ForeignTotalTaxAmount)).FirstOrDefault(),
                    TotalRetentionAmount = (from e in reportData
                                            group e by new { e.SEBEntityName } into g
                                            select g.Sum(s => s.RetentionAmount)).FirstOrDefault(),
                    PostedInvoices = (from e in reportData
                                      where e.ForeignTotalAmount != null
                                      group e by new { e.SEBEntityName } into g
                                      select g.Count()).FirstOrDefault(),
                    ErrorInvoices = (from e in reportData
                                     where e.ForeignTotalAmount == null
                                     group e by new { e.SEBEntityName } into g
                                     select g.Count()).FirstOrDefault(),
                    TotalBillingAmount = (from e in reportData
                                          where e.ForeignTotalAmount != null
                                          group e by new { e.SEBEntityName } into g
                                          select g.Sum(s => s.BillingAmount)).FirstOrDefault(),
                    TotalPostedAmount = (from e in reportData
                                         where e.ForeignTotalAmount != null
                                         group e by new { e.SEBEntityName } into g
                                         select g.Sum(s => s.PostedAmount)).FirstOrDefault(),
                    TotalBillingTaxAmount = (from e in reportData
                                             where e.ForeignTotalAmount != null
                                             group e by new { e.SEBEntityName } into g
                                             select g.Sum(s => s.BillingTaxAmount)).FirstOrDefault()
                };
            // The header is built before this check, but an empty result returns a zero-length
            // array instead of rendering the report.
            if (reportData.Count == 0)
            {
                return new byte[0];
            }

            // The projected lines become the report's detail rows.
            timeAdjustmentReport.DataSource = reportData;

            try
            {
                // The numeric format is looked up from the custom view id and preferred format;
                // the showcurrencyoutputp and rateformatp strings default to "N" when null.
                string rateFormat = PreferencesDAO.GetNumericFormatForOutput(userCustomViewId, preferredFormat);
                return TimeBillingReports.GetRptReportdef(timeAdjustmentReport, "VALNEVIK.Huxley.BussinessLayer/ReportsBusinessLayer/Report_Definition/SBETimeAdjustmentJournal.repx", "SBETimeAdjustmentJournal", reportformat, rateFormat, showcurrencyoutputp ?? "N", rateformatp ?? "N");
            }
            catch (Exception ex)
            {
                // Any rendering failure is rethrown as ExceptionWrapper around the inner
                // exception, or around the base exception when there is no inner one.
                throw new ExceptionWrapper(ex.InnerException ?? ex.GetBaseException());
            }
        }
    }
}
