/*
 * Declares the payroll queries that the presentation layer calls as a service. They cover payroll
 * category lists, employee entitlement and superannuation lookups, pay slip selection for printing
 * or emailing, pay run data, and the rows behind payroll reports and forms. Every member returns a
 * collection, either of rows or of employee ids. GetEmployeeIdsByPaymentFrequency returns an
 * IList<int>, the type GetTimesheetForPayroll takes as employeeIds, so a caller can pick the
 * employees of a pay run first and then read their timesheets for the pay period.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Enums.Payroll;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque.LaserCheque;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Payroll;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// Reads the payroll of a company file: the payroll categories, the employees' payroll details,
    /// pay slips and the payroll reports.
    /// </summary>
    public interface IPresentationPayrollService : IService
    {
        /// <summary>
        /// The category summary queries take no arguments, so no caller-supplied filter reaches
        /// them, and each kind of payroll category has its own row type.
        /// </summary>
        IEnumerable<IWagesPayrollCategorySummary> GetWagesPayrollCategorySummary();

        IEnumerable<ISuperannuationPayrollCategorySummary> GetSuperannuationPayrollCategorySummary();

        IEnumerable<IEntitlementsPayrollCategorySummary> GetEntitlementsPayrollCategorySummary();

        /// <summary>
        /// Keyed by an employee payroll details id rather than the employee id that
        /// GetEntitlementsForEmployeeWithLinkedPayrollCategory takes. It returns the same row type
        /// as GetEntitlementsPayrollCategorySummary.
        /// </summary>
        IEnumerable<IEntitlementsPayrollCategorySummary> GetCurrentPayrollYearEntitlementsWithAccrualsSummary(int employeePayrollDetailsId);

        IEnumerable<IExpensePayrollCategorySummary> GetExpensePayrollCategorySummary();

        IEnumerable<ITaxesPayrollCategorySummary> GetTaxesPayrollCategorySummary();

        IEnumerable<IDeductionPayrollCategorySummary> GetDeductionPayrollCategorySummary();

        IEnumerable<IEmploymentClassificationSummary> GetEmploymentClassificationSummary();

        IEnumerable<ISuperannuationFundSummary> GetSuperannuationFundSummary();

        IEnumerable<IRptDeductionPayrollCategory> GetRFDeductionPayrollCategoryList();

        /// <summary>
        /// The activity summary and detail take the same fromDate and toDate pair, so one range can
        /// be passed to both.
        /// </summary>
        IEnumerable<IRptEmployeesActivitySummary> GetRFEmployeesActivitySummary(DateTime fromDate, DateTime toDate);

        IEnumerable<IRptEmployeesActivityDetail> GetRFEmployeesActivityDetail(DateTime fromDate, DateTime toDate);

        IEnumerable<IRptEmployeesPayrollAdvice> GetRFEmployeesPayrollAdvice(DateTime fromDate, DateTime toDate);

        IEnumerable<IRptStatePayrollTax> GetRFStatePayrollTax(DateTime fromDate, DateTime toDate);

        /// <summary>
        /// Detail and summary share the row type IRptSuperannuationAccrualByFund, so code that
        /// renders one can read the other.
        /// </summary>
        IEnumerable<IRptSuperannuationAccrualByFund> GetRFSuperannuationAccrualByFundDetail(DateTime fromDate, DateTime toDate);

        IEnumerable<IRptSuperannuationAccrualByFund> GetRFSuperannuationAccrualByFundSummary(DateTime fromDate, DateTime toDate);

        IEnumerable<IRptEmploymentDetails> GetRFEmploymentDetails();

        /// <summary>
        /// Printing and emailing share one parameter list. The card, custom list values and dates
        /// are nullable and may be left without a value, chequeFromId and chequeToId are strings
        /// rather than numbers, and selectUnprintedOnly is the only flag.
        /// </summary>
        IEnumerable<IEmployeePaymentEventSummary> GetEmployeePaySlipsToBePrinted(int? cardId, string chequeFromId, string chequeToId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, bool selectUnprintedOnly);

        IEnumerable<IEmployeePaymentEventSummary> GetEmployeePaySlipsToBeEmailed(int? cardId, string chequeFromId, string chequeToId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, bool selectUnprintedOnly);

        /// <summary>
        /// Unlike the pay slip queries this takes no cheque range or dates, and
        /// includeInactiveEmployees is its only switch on employee status.
        /// </summary>
        IEnumerable<IEmployeeSuperFundSummary> GetEmployeeSuperFundSummary(int? cardId, int? customListValue1, int? customListValue2, int? customListValue3, string identifiers, bool includeInactiveEmployees);

        IEnumerable<IPayLiabilitySummary> GetPayLiabilitySummary();

        /// <summary>
        /// Overload of GetPayLiabilitySummary that takes a recordId; the parameterless form takes
        /// no key.
        /// </summary>
        IEnumerable<IPayLiabilitySummary> GetPayLiabilitySummary(int recordId);

        /// <summary>
        /// Returns ids only, not rows. The enum arguments are single values, while the
        /// classification and custom list filters are sets of ids.
        /// </summary>
        IList<int> GetEmployeeIdsByPaymentFrequency(EmployeePaymentFrequency paymentFrequency, PayrollEmploymentType employmentType, PayrollEmploymentStatus employmentStatus, IEnumerable<int> employmentClassificationFilter, IEnumerable<int> customList1Filter, IEnumerable<int> customList2Filter, IEnumerable<int> customList3Filter, string identifiers, bool ignoreInActiveAndTerminated);

        /// <summary>
        /// startWeek is a DayOfWeek passed alongside the date range, so the caller supplies the
        /// weekday that goes with the period.
        /// </summary>
        IEnumerable<IPayrollTimesheetSummary> GetTimesheetForPayroll(IList<int> employeeIds, DateTime startDate, DateTime endDate, DayOfWeek startWeek);

        IEnumerable<IEntitlementsPayrollCategorySummary> GetEntitlementsForEmployeeWithLinkedPayrollCategory(int employeeId, int linkedHourlyPayrollCategoryId);

        /// <summary>
        /// The pay run is given by id. Frequency is a string rather than the
        /// EmployeePaymentFrequency enum that GetEmployeeIdsByPaymentFrequency takes.
        /// </summary>
        IEnumerable<IRptPayRunVerification> GetPayRunSummary(int payRunId, string frequency);

        IEnumerable<IRptStandardPayDetails> GetStandardPayDetails();

        IEnumerable<IEmployeePaymentTemplateSummary> GetEmployeePaymentTemplatesByPayRun(int payRunId);

        IEnumerable<IRptPayrollSummary> GetRFPayrollSummary(DateTime fromDate, DateTime toDate);

        IEnumerable<IRptSuperannuationCategory> GetRFSuperannuationPayrollCategoryList();

        /// <summary>
        /// Register detail and category summary have the same signature apart from the name. Both
        /// return IRptRegisterDetail and take a ReportingPeriod with the range.
        /// </summary>
        IEnumerable<IRptRegisterDetail> GetRegisterDetail(DateTime fromDate, DateTime toDate, ReportingPeriod reportingPeriod);

        IEnumerable<IRptRegisterDetail> GetPayrollCategorySummary(DateTime fromDate, DateTime toDate, ReportingPeriod reportingPeriod);

        IEnumerable<IRptPayrollCategoryTransactions> GetRptPayrollCategoryTransactions(DateTime fromDate, DateTime toDate);

        /// <summary>
        /// Takes a payroll year, a payment summary session id and an explicit set of employee ids,
        /// unlike the date-ranged report queries.
        /// </summary>
        IEnumerable<IRptEmployeePaymentSummary> GetRptPaymentSummaryVerification(int payrollYear, int paymentSummarySessionId, IEnumerable<int> employeeIds);

        /// <summary>
        /// GetFrmPaymentSummary through GetLaserChequePayChequeDetails take an
        /// IFormFilterParameters object instead of separate arguments.
        /// </summary>
        IEnumerable<IFrmPaymentSummary> GetFrmPaymentSummary(IFormFilterParameters parameters);

        IEnumerable<IFrmPaymentSummaryETP> GetFrmPaymentSummaryETP(IFormFilterParameters parameters);

        IEnumerable<IFrmPaySlipSummary> GetFrmPaySlipSummary(IFormFilterParameters parameters);

        IEnumerable<IFrmPaySlipSummaryMYOBB> GetFrmPaySlipSummaryMYOBB(IFormFilterParameters parameters);

        IEnumerable<IFrmLaserChequePayCheque> GetLaserChequePayChequeDetails(IFormFilterParameters parameters);

        /// <summary>
        /// Summary and detail of entitlement balances take the same date pair and return separate
        /// row types.
        /// </summary>
        IEnumerable<IRptEntitlementBalance> GetRptEntitlementBalanceSummaries(DateTime fromDate, DateTime todate);

        IEnumerable<IRptEntitlementBalanceDetail> GetRptEntitlementBalanceDetails(DateTime fromDate, DateTime todate);

        IEnumerable<IRptSuperannuationEmployeeAdviceDetail> GetRFSuperannuationEmployeeAdviceDetail(DateTime fromDate, DateTime toDate);

        IEnumerable<IRptLiabilitiesPaymentRegisterDetail> GetRFPayLiabilitiesPayRegisterDetail(DateTime fromDate, DateTime toDate);

        IEnumerable<IRptPayrollJournal> GetRFPayrollJournal(DateTime fromDate, DateTime toDate);

        IEnumerable<IRptPayrollAmountByCategory> GetRFPayrollAmountByCategory(DateTime fromDate, DateTime toDate);

        /// <summary>
        /// Takes only an end date, unlike GetRFTimesheetsUnprocessed, which takes a full range.
        /// </summary>
        IEnumerable<IRptPayrollTimesheet> GetRFTimesheets(DateTime toDate);

        IEnumerable<IRptPayrollTimesheetUnprocessed> GetRFTimesheetsUnprocessed(DateTime fromDate, DateTime toDate);

        IEnumerable<IRptPayrollLiabilityByCategory> GetRFPayrollLiabilityByCategory(DateTime fromDate, DateTime toDate);

        /// <summary>
        /// Unlike the other RF reports, this takes a filter object,
        /// IRptSuperannuationPaymentsFilter, instead of a date pair.
        /// </summary>
        IEnumerable<IRptSuperannuationPaymentsByFund> GetRFSuperannuationPaymentsByFund(IRptSuperannuationPaymentsFilter filter);

        IEnumerable<IRptEmployeeSuperannuationAdviceSummary> GetRptEmployeeSuperanuationAdviceSummary(DateTime fromDate, DateTime todate);
    }
}
