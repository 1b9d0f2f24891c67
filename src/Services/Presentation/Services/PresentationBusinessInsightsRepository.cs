/*
 * Builds business-insights cash-position data for the company file from an EF presentation
 * context. Each public method opens its own context and disposes it before returning. The two
 * estimate methods rewrite the customer and supplier due-date SQL by replacing each whole-word
 * select keyword with an embedded select fragment. They run that SQL with the sale or purchase
 * event type id as its parameter. They then call GetCashPosition for month offsets 0, 1 and 2,
 * passing each month's ClosingCashPosition into the next call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Services.Presentation.Core;
using VALNEVIK.Huxley.Services.Presentation.DynamicQueries;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationBusinessInsightsRepository : BasePresentationRepository
    {
        #region Constructor

        public PresentationBusinessInsightsRepository(ICompanyFile companyFile) : base(companyFile) { }

        public PresentationBusinessInsightsRepository(ICompanyFile companyFile, IPresentationDataContextFactory presentationDataContextFactory) : base(companyFile, presentationDataContextFactory) { }

        #endregion Constructor
        
        /// <summary>
        /// Each call asks the factory for a new context for CompanyFile, and the caller owns it;
        /// every shown caller disposes it through a using block.
        /// </summary>
        private IEFPresentationContext CreateEFDataContext()
        {
            return PresentationDataContextFactory.GetEFPresentationContext(CompanyFile);
        }

        private IEFFlatPresentationContext CreateEFFlatDataContext()
        {
            return PresentationDataContextFactory.GetEFFlatPresentationContext(CompanyFile);
        }
        
        
        public IEnumerable<IBusinessInsightsCashPositionSummary> GetCashPosition()
        {
            // ToList forces evaluation while efContext is still open, so callers never enumerate a
            // query whose context has been disposed.
            using (var efContext = CreateEFDataContext())
                return GetCashPosition(efContext).ToList();
        }

        public IEnumerable<IBusinessInsightsCashPositionEstimateSummary> GetCashPositionEstimate(bool isPayrollApplicable, IEnumerable<IScheduleList> recurringIncomeList, IEnumerable<IScheduleList> recurringExpenditureList, DateTime fromDate, DateTime toDate)
        {
            // Truncates to the start of the month, so a fromDate on the 17th becomes the 1st of
            // that month; the offsets 0, 1 and 2 passed below are counted from this day.
            var fromDateFirstDay = DateUtility.GetFirstDayOfThisMonth(fromDate);
            using (var efContext = CreateEFDataContext())
            {
                // Payroll is generated once for the whole fromDate to toDate range, and the same
                // list is shared by all three monthly calls.
                var payrollSummaryList = GeneratePayroll(efContext, fromDate, toDate);

                var embeddedQueries = SqlEmbeddedQueries.Init(CompanyFile.Connection);
                var queries = SqlQueries.Init(CompanyFile.Connection);

                // The word boundaries mean only a standalone select is replaced,
                // case-insensitively, and never one inside a longer identifier. Every such
                // occurrence is replaced, including any in subqueries. The padding spaces stop the
                // fragment from fusing with neighbouring tokens.
                var embeddedCustomerDateDueQuery = Regex.Replace(queries.CustomerDateDueQuery, @"\bselect\b", " " + embeddedQueries.Select_Balance_CustomerDataRecordId_ForeignCurrencyId_OverdueDays_As_Zero + " ", RegexOptions.IgnoreCase);

                var embeddedSupplierDateDueQuery = Regex.Replace(queries.SupplierDateDueQuery, @"\bselect\b", " " + embeddedQueries.Select_OverdueDays_SupplierDataRecordId_As_Zero + " ", RegexOptions.IgnoreCase);
                // The cast throws InvalidCastException if GetQuery returns anything other than a
                // DbSet. These results are left as unexecuted queries with no ToList, unlike in
                // GetCashPositionEstimateDetail, so they are only enumerated inside the
                // GetCashPosition calls while efContext is open.
                var customersOwingList = ((DbSet<BusinessInsightsCustomersOwingSummary>)efContext.GetQuery<BusinessInsightsCustomersOwingSummary>()).FromSqlRaw(embeddedCustomerDateDueQuery, PSaleEvent.PSaleEvent_TypeId);
                var suppliersOwedList = ((DbSet<BusinessInsightsSuppliersOwedSummary>)efContext.GetQuery<BusinessInsightsSuppliersOwedSummary>()).FromSqlRaw(embeddedSupplierDateDueQuery, PPurchaseEvent.PPurchaseEvent_TypeId);

                // Month offset 0 receives null as the prior closing position because no earlier
                // month has been computed.
                var cashPositionEstimateDetailSummaryList = GetCashPosition(efContext, 0, null, isPayrollApplicable, suppliersOwedList, customersOwingList, recurringIncomeList, 
                    recurringExpenditureList, payrollSummaryList, fromDateFirstDay).ToList();

                // First() throws InvalidOperationException if the previous month produced no rows.
                // Only that first row's ClosingCashPosition is carried forward, so the months must
                // be computed in this order.
                var cashPositionEstimateDetailSummaryList1 = GetCashPosition(efContext, 1,
                    cashPositionEstimateDetailSummaryList.First().ClosingCashPosition, isPayrollApplicable, suppliersOwedList, customersOwingList, recurringIncomeList,
                    recurringExpenditureList, payrollSummaryList, fromDateFirstDay).ToList();

                var cashPositionEstimateDetailSummaryList2 = GetCashPosition(efContext, 2,
                    cashPositionEstimateDetailSummaryList1.First().ClosingCashPosition, isPayrollApplicable, suppliersOwedList, customersOwingList, recurringIncomeList,
                    recurringExpenditureList, payrollSummaryList, fromDateFirstDay).ToList();

                // Holds one row per month in offset order 0, 1, 2, which fixes the order of every
                // series built below.
                var cashPositionEstimateDetailSummaryList3 = new[]
                {
                    cashPositionEstimateDetailSummaryList.First(),
                    cashPositionEstimateDetailSummaryList1.First(),
                    cashPositionEstimateDetailSummaryList2.First()
                };

                // Pivots the three monthly rows into six series of three entries each. Every entry
                // is labelled with MonthShortDescription(fromDate) and carries one figure, such as
                // RecurringIncome or ClosingCashPosition as NetCash.
                var cashPositionEstimateSummary = new BusinessInsightsCashPositionEstimateSummary()
                {
                    RecurringIncome = cashPositionEstimateDetailSummaryList3.Select(x => new BusinessInsightsCashPositionEstimateSummary()
                    {
                        Description = x.MonthShortDescription(fromDate),
                        Value = x.RecurringIncome,
                    }).ToList(),
                    OutstandingInvoiceDue = cashPositionEstimateDetailSummaryList3.Select(x => new BusinessInsightsCashPositionEstimateSummary()
                    {
                        Description = x.MonthShortDescription(fromDate),
                        Value = x.OutstandingInvoicesDue,
                    }).ToList(),
                    EstimatedPayroll = cashPositionEstimateDetailSummaryList3.Select(x => new BusinessInsightsCashPositionEstimateSummary()
                    {
                        Description = x.MonthShortDescription(fromDate),
                        Value = x.Payroll,
                    }).ToList(),
                    RecurringExpenses = cashPositionEstimateDetailSummaryList3.Select(x => new BusinessInsightsCashPositionEstimateSummary()
                    {
                        Description = x.MonthShortDescription(fromDate),
                        Value = x.RecurringExpenses,
                    }).ToList(),
                    OutstandingBillsDue = cashPositionEstimateDetailSummaryList3.Select(x => new BusinessInsightsCashPositionEstimateSummary()
                    {
                        Description = x.MonthShortDescription(fromDate),
                        Value = x.OutstandingBillsDue,
                    }).ToList(),
                    NetCash = cashPositionEstimateDetailSummaryList3.Select(x => new BusinessInsightsCashPositionEstimateSummary()
                    {
                        Description = x.MonthShortDescription(fromDate),
                        Value = x.ClosingCashPosition
                    }).ToList()
                };

                // The whole estimate is returned as a single-element list that wraps the six
                // series.
                return new List<IBusinessInsightsCashPositionEstimateSummary>() { cashPositionEstimateSummary };
            }
        }

        /// <summary>
        /// Runs the same three-month chain as GetCashPositionEstimate but returns the monthly
        /// detail rows themselves instead of pivoted series.
        /// </summary>
        public IEnumerable<IBusinessInsightsCashPositionEstimateDetailSummary> GetCashPositionEstimateDetail(bool isPayrollApplicable, IEnumerable<IScheduleList> recurringIncomeList, IEnumerable<IScheduleList> recurringExpenditureList, DateTime fromDate, DateTime toDate)
        {
            using (var efContext = CreateEFDataContext())
            {
                var queries = SqlQueries.Init(CompanyFile.Connection);
                var embeddedQueries = SqlEmbeddedQueries.Init(CompanyFile.Connection);

                var embeddedCustomerDateDueQuery = Regex.Replace(queries.CustomerDateDueQuery, @"\bselect\b", " " + embeddedQueries.Select_Balance_CustomerDataRecordId_ForeignCurrencyId_OverdueDays_As_Zero + " ", RegexOptions.IgnoreCase);

                var embeddedSupplierDateDueQuery =
                    Regex.Replace(queries.SupplierDateDueQuery, @"\bselect\b", " " + embeddedQueries.Select_OverdueDays_SupplierDataRecordId_As_Zero + " ", RegexOptions.IgnoreCase);
                // ToList executes both raw queries here, once each, and the same lists are reused
                // by all three monthly calls.
                var customersOwingList = ((DbSet<BusinessInsightsCustomersOwingSummary>)efContext.GetQuery<BusinessInsightsCustomersOwingSummary>()).FromSqlRaw(embeddedCustomerDateDueQuery, PSaleEvent.PSaleEvent_TypeId).ToList();
                var suppliersOwedList = ((DbSet<BusinessInsightsSuppliersOwedSummary>)efContext.GetQuery<BusinessInsightsSuppliersOwedSummary>()).FromSqlRaw(embeddedSupplierDateDueQuery, PPurchaseEvent.PPurchaseEvent_TypeId).ToList();

                var payrollSummaryList = GeneratePayroll(efContext, fromDate, toDate);
                var fromDateFirstDay = DateUtility.GetFirstDayOfThisMonth(fromDate);
                var cashPositionEstimateDetailSummaryList = GetCashPosition(efContext, 0, null, isPayrollApplicable, suppliersOwedList, customersOwingList, recurringIncomeList,
                    recurringExpenditureList, payrollSummaryList, fromDateFirstDay).ToList();

                var cashPositionEstimateDetailSummaryList1 = GetCashPosition(efContext, 1,
                    cashPositionEstimateDetailSummaryList.First().ClosingCashPosition, isPayrollApplicable, suppliersOwedList, customersOwingList, recurringIncomeList,
                    recurringExpenditureList, payrollSummaryList, fromDateFirstDay).ToList();

                var cashPositionEstimateDetailSummaryList2 = GetCashPosition(efContext, 2, 
                    cashPositionEstimateDetailSummaryList1.First().ClosingCashPosition, isPayrollApplicable, suppliersOwedList, customersOwingList, recurringIncomeList,
                    recurringExpenditureList, payrollSummaryList, fromDateFirstDay).ToList();

                // Union drops rows that compare equal under the element type's default equality.
                // The remaining rows keep month order 0, 1, 2.
                return cashPositionEstimateDetailSummaryList.Union(cashPositionEstimateDetailSummaryList1).Union(cashPositionEstimateDetailSummaryList2).ToList();
            }
        }
    }
}
