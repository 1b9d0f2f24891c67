/*
 * Exposes payroll summaries, report rows and form data for presentation by forwarding each call to
 * a repository built from the company file given at construction. Most calls go through the
 * Repository property, which creates a fresh PresentationPayrollRepository on every access, so no
 * repository instance or query state carries over between calls. The payment summary calls create
 * a PresentationPaymentSummariesRepository the same way. The company file is the only state held.
 * Many report methods finish with ToListWithCheck, and one uses ToList, before returning, while
 * the others hand back the repository's sequence as it is.
 */
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Enums.Payroll;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque.LaserCheque;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Payroll;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.ServiceModel;
using VALNEVIK.Huxley.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;


namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// Registered against IPresentationPayrollService for the product code and compliance region
    /// given here, and marked as that interface's endpoint contract.
    /// </summary>
    [RegisterProfiledType(typeof(IPresentationPayrollService), ProductCode.HUXLEY, ComplianceRegion.CA)]
    [EndpointContract(typeof(IPresentationPayrollService))]
    public class PresentationPayrollService : VALNEVIK.Huxley.Presentation.API.IPresentationPayrollService
    {
        /// <summary>
        /// The company file is stored without a null check, and both the repositories and the
        /// Application property read it later.
        /// </summary>
        public PresentationPayrollService(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        /// <summary>
        /// Read through CompanyFile on each access rather than cached, so it always reflects what
        /// the company file currently returns.
        /// </summary>
        public IApplication Application { get { return CompanyFile.Application; } }

        /// <summary>
        /// Set only by the constructor; every method in the class depends on it.
        /// </summary>
        public ICompanyFile CompanyFile { get; private set; }

        /// <summary>
        /// Builds a new repository on every read, so each service call gets its own instance, and
        /// two reads within one method would create two repositories.
        /// </summary>
        private PresentationPayrollRepository Repository { get { return new PresentationPayrollRepository(CompanyFile); } }

        /// <summary>
        /// Returns the repository result unchanged without materialising it; the category,
        /// classification and fund summary methods that follow work the same way.
        /// </summary>
        public IEnumerable<IWagesPayrollCategorySummary> GetWagesPayrollCategorySummary()
        {
            return Repository.GetWagesPayrollCategorySummary();
        }

        public IEnumerable<ISuperannuationPayrollCategorySummary> GetSuperannuationPayrollCategorySummary()
        {
            return Repository.GetSuperannuationPayrollCategorySummary();
        }

        public IEnumerable<IEntitlementsPayrollCategorySummary> GetEntitlementsPayrollCategorySummary()
        {
            return Repository.GetEntitlementsPayrollCategorySummary();
        }

        /// <summary>
        /// Forwards to the repository's differently named current-year entitlements query, scoped
        /// to one employee payroll details record id.
        /// </summary>
        public IEnumerable<IEntitlementsPayrollCategorySummary> GetCurrentPayrollYearEntitlementsWithAccrualsSummary(int employeePayrollDetailsId)
        {
            return Repository.GetCurrentPayrollYearEntitlementsPayrollCategorySummary(employeePayrollDetailsId);
        }

        public IEnumerable<IExpensePayrollCategorySummary> GetExpensePayrollCategorySummary()
        {
            return Repository.GetExpensePayrollCategorySummary();
        }

        public IEnumerable<ITaxesPayrollCategorySummary> GetTaxesPayrollCategorySummary()
        {
            return Repository.GetTaxesPayrollCategorySummary();
        }

        public IEnumerable<IDeductionPayrollCategorySummary> GetDeductionPayrollCategorySummary()
        {
            return Repository.GetDeductionPayrollCategorySummary();
        }

        public IEnumerable<IEmploymentClassificationSummary> GetEmploymentClassificationSummary()
        {
            return Repository.GetEmploymentClassificationSummary();
        }

        public IEnumerable<ISuperannuationFundSummary> GetSuperannuationFundSummary()
        {
            return Repository.GetSuperannuationFundSummary();
        }

        /// <summary>
        /// The report methods from here through GetRFEmploymentDetails return the repository
        /// sequence untouched, unlike the later report methods that end with ToListWithCheck.
        /// </summary>
        public IEnumerable<IRptDeductionPayrollCategory> GetRFDeductionPayrollCategoryList()
        {
            return Repository.GetRFDeductionPayrollCategoryList();
        }

        /// <summary>
        /// The date pair is forwarded as given, and no check that fromDate precedes toDate happens
        /// here.
        /// </summary>
        public IEnumerable<IRptEmployeesActivitySummary> GetRFEmployeesActivitySummary(DateTime fromDate, DateTime toDate)
        {
            return Repository.GetRFEmployeesActivitySummary(fromDate, toDate);
        }

        public IEnumerable<IRptEmployeesActivityDetail> GetRFEmployeesActivityDetail(DateTime fromDate, DateTime toDate)
        {
            return Repository.GetRFEmployeesActivityDetail(fromDate, toDate);
        }

        public IEnumerable<IRptEmployeesPayrollAdvice> GetRFEmployeesPayrollAdvice(DateTime fromDate, DateTime toDate)
        {
            return Repository.GetRFEmployeesPayrollAdvice(fromDate, toDate);
        }

        public IEnumerable<IRptStatePayrollTax> GetRFStatePayrollTax(DateTime fromDate, DateTime toDate)
        {
            return Repository.GetRFStatePayrollTax(fromDate,toDate);
        }

        public IEnumerable<IRptSuperannuationAccrualByFund> GetRFSuperannuationAccrualByFundDetail(DateTime fromDate, DateTime toDate)
        {
            return Repository.GetRFSuperannuationAccrualByFundDetail(fromDate, toDate);
        }

        public IEnumerable<IRptSuperannuationAccrualByFund> GetRFSuperannuationAccrualByFundSummary(DateTime fromDate, DateTime toDate)
        {
            return Repository.GetRFSuperannuationAccrualByFundSummary(fromDate, toDate);
        }

        public IEnumerable<IRptEmploymentDetails> GetRFEmploymentDetails()
        {
            return Repository.GetRFEmploymentDetails();
        }

        /// <summary>
        /// All ten filters, including nulls and the identifiers string, reach the repository
        /// unchanged, and it decides how a null filter or selectUnprintedOnly narrows the pay
        /// slips.
        /// </summary>
        public IEnumerable<IEmployeePaymentEventSummary> GetEmployeePaySlipsToBePrinted(int? cardId, string chequeFromId, string chequeToId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, bool selectUnprintedOnly)
        {
            return Repository.GetEmployeePaySlipsToBePrinted(cardId, chequeFromId, chequeToId, customListValue1, customListValue2, customListValue3, fromDate, toDate, identifiers, selectUnprintedOnly);
        }

        /// <summary>
        /// Mirrors the print variant's parameter list exactly and differs only in the repository
        /// query it calls.
        /// </summary>
        public IEnumerable<IEmployeePaymentEventSummary> GetEmployeePaySlipsToBeEmailed(int? cardId, string chequeFromId, string chequeToId, int? customListValue1, int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate, string identifiers, bool selectUnprintedOnly)
        {
            return Repository.GetEmployeePaySlipsToBeEmailed(cardId, chequeFromId, chequeToId, customListValue1, customListValue2, customListValue3, fromDate, toDate, identifiers, selectUnprintedOnly);
        }      

        /// <summary>
        /// Unlike the pay slip queries, this one has no date or cheque range;
        /// includeInactiveEmployees is forwarded for the repository to apply.
        /// </summary>
        public IEnumerable<IEmployeeSuperFundSummary> GetEmployeeSuperFundSummary(int? cardId, int? customListValue1, int? customListValue2, int? customListValue3,string identifiers,bool includeInactiveEmployees)
        {
            return Repository.GetEmployeeSuperFundSummary(cardId, customListValue1, customListValue2, customListValue3,identifiers, includeInactiveEmployees);
        }

        /// <summary>
        /// This parameterless overload requests the summary with no record filter, while the
        /// overload below narrows it by one record id.
        /// </summary>
        public IEnumerable<IPayLiabilitySummary> GetPayLiabilitySummary()
        {
            return Repository.GetPayLiabilitySummary();
        }

        public IEnumerable<IPayLiabilitySummary> GetPayLiabilitySummary(int recordId)
        {
            return Repository.GetPayLiabilitySummary(recordId);
        }

        /// <summary>
        /// Returns a list of employee ids rather than summaries; the filter sequences are passed on
        /// without being enumerated here, so the repository decides what an empty or null filter
        /// means.
        /// </summary>
        public IList<int> GetEmployeeIdsByPaymentFrequency(EmployeePaymentFrequency paymentFrequency, PayrollEmploymentType employmentType,
                                                           PayrollEmploymentStatus employmentStatus,
                                                           IEnumerable<int> employmentClassificationFilter,
                                                           IEnumerable<int> customList1Filter,
                                                           IEnumerable<int> customList2Filter,
                                                           IEnumerable<int> customList3Filter,
                                                           string identifiers,
                                                           bool ignoreInActiveAndTerminated)
        {
            return Repository.GetEmployeeIdsByPaymentFrequency(paymentFrequency, employmentType, employmentStatus, employmentClassificationFilter, customList1Filter, customList2Filter, customList3Filter, identifiers, ignoreInActiveAndTerminated);
        }

        /// <summary>
        /// Maps to the repository's GetPayrollTimesheetSummary, passing the employee id list, the
        /// date range and the startWeek day unchanged.
        /// </summary>
        public IEnumerable<IPayrollTimesheetSummary> GetTimesheetForPayroll(IList<int> employeeIds, DateTime startDate, DateTime endDate, DayOfWeek startWeek)
        {
            return Repository.GetPayrollTimesheetSummary(employeeIds, startDate, endDate, startWeek);
        }

        /// <summary>
        /// Maps to the repository's differently named GetEntitlementsWithLinkedPayrollCategory for
        /// one employee and one hourly payroll category id.
        /// </summary>
        public IEnumerable<IEntitlementsPayrollCategorySummary> GetEntitlementsForEmployeeWithLinkedPayrollCategory(int employeeId, int linkedHourlyPayrollCategoryId)
        {
            return Repository.GetEntitlementsWithLinkedPayrollCategory(employeeId, linkedHourlyPayrollCategoryId);
        }

        /// <summary>
        /// From here on most report methods pass the repository result through ToListWithCheck
        /// before returning; frequency is a plain string forwarded as given.
        /// </summary>
        public IEnumerable<IRptPayRunVerification> GetPayRunSummary(int payRunId, string frequency)
        {
            return Repository.GetPayRunSummary(payRunId, frequency).ToListWithCheck();

        }

        /// <summary>
        /// Maps to the repository's GetRFStandardPayDetails and takes no filter at all.
        /// </summary>
        public IEnumerable<IRptStandardPayDetails> GetStandardPayDetails()
        {
            return Repository.GetRFStandardPayDetails().ToListWithCheck();
        }

        /// <summary>
        /// Uses plain ToList rather than ToListWithCheck, copying the templates for one pay run
        /// into a new list.
        /// </summary>
        public IEnumerable<IEmployeePaymentTemplateSummary> GetEmployeePaymentTemplatesByPayRun(int payRunId)
        {
            return Repository.GetEmployeePaymentTemplatesByPayRun(payRunId).ToList();
        }

        /// <summary>
        /// Maps to the repository's differently named period summary query,
        /// GetPayrollSummaryForPeriod.
        /// </summary>
        public IEnumerable<IRptPayrollSummary> GetRFPayrollSummary(DateTime fromDate, DateTime toDate)
        {
            return Repository.GetPayrollSummaryForPeriod(fromDate, toDate).ToListWithCheck();
        }

        public IEnumerable<IRptSuperannuationCategory> GetRFSuperannuationPayrollCategoryList()
        {
            return Repository.GetRFSuperannuationPayrollCategoryList().ToListWithCheck();
        }

        public IEnumerable<IRptRegisterDetail> GetRegisterDetail(DateTime fromDate, DateTime toDate, ReportingPeriod reportingPeriod)
        {
            return Repository.GetRegisterDetail(fromDate, toDate, reportingPeriod).ToListWithCheck();
        }

        public IEnumerable<IRptRegisterDetail> GetPayrollCategorySummary(DateTime fromDate, DateTime toDate, ReportingPeriod reportingPeriod)
        {
            return Repository.GetPayrollCategorySummary(fromDate, toDate, reportingPeriod).ToListWithCheck();
        }

        public IEnumerable<IRptPayrollCategoryTransactions> GetRptPayrollCategoryTransactions(DateTime fromDate, DateTime toDate)
        {
            return Repository.GetPayrollCategoryTransactions(fromDate, toDate).ToListWithCheck();
        }

        /// <summary>
        /// Uses the separate payment summaries repository, built fresh for this call from the same
        /// company file; employeeIds is forwarded without being enumerated here.
        /// </summary>
        public IEnumerable<IRptEmployeePaymentSummary> GetRptPaymentSummaryVerification(int payrollYear, int paymentSummarySessionId, IEnumerable<int> employeeIds)
        {
            return new PresentationPaymentSummariesRepository(CompanyFile).GetRptPaymentSummaryVerification(payrollYear, paymentSummarySessionId, employeeIds).ToListWithCheck();
        }

        /// <summary>
        /// Payment summary form data comes from that same separate repository but is returned
        /// without ToListWithCheck.
        /// </summary>
        public IEnumerable<IFrmPaymentSummary> GetFrmPaymentSummary(IFormFilterParameters parameters)
        {
            return new PresentationPaymentSummariesRepository(CompanyFile).GetFrmPaymentSummary(parameters);
        }

        public IEnumerable<IFrmPaymentSummaryETP> GetFrmPaymentSummaryETP(IFormFilterParameters parameters)
        {
            return new PresentationPaymentSummariesRepository(CompanyFile).GetFrmPaymentSummaryETP(parameters);
        }

        /// <summary>
        /// The pay slip and cheque form methods take the shared IFormFilterParameters and return
        /// the main repository's sequence as it is.
        /// </summary>
        public IEnumerable<IFrmPaySlipSummary> GetFrmPaySlipSummary(IFormFilterParameters parameters)
        {
            return Repository.GetFrmPaySlipSummary(parameters);
        }

        public IEnumerable<IFrmPaySlipSummaryMYOBB> GetFrmPaySlipSummaryMYOBB(IFormFilterParameters parameters)
        {
            return Repository.GetFrmPaySlipSummaryMYOBB(parameters);
        }

        public IEnumerable<IFrmLaserChequePayCheque> GetLaserChequePayChequeDetails(IFormFilterParameters parameters)
        {
            return Repository.GetLaserChequePayChequeDetails(parameters);
        }

        /// <summary>
        /// The entitlement balance reports accept the range as fromDate and todate and pass both
        /// through unchanged.
        /// </summary>
        public IEnumerable<IRptEntitlementBalance> GetRptEntitlementBalanceSummaries(DateTime fromDate, DateTime todate)
        {
            return Repository.GetRptEntitlementBalanceSummaries(fromDate, todate).ToListWithCheck();
        }

        public IEnumerable<IRptEntitlementBalanceDetail> GetRptEntitlementBalanceDetails(DateTime fromDate, DateTime todate)
        {
            return Repository.GetRptEntitlementBalanceDetails(fromDate, todate).ToListWithCheck();
        }

        public IEnumerable<IRptSuperannuationEmployeeAdviceDetail> GetRFSuperannuationEmployeeAdviceDetail(DateTime fromDate, DateTime toDate)
        {
            return Repository.GetRFSuperannuationEmployeeAdviceDetail(fromDate, toDate).ToListWithCheck();
        }

        public IEnumerable<IRptLiabilitiesPaymentRegisterDetail> GetRFPayLiabilitiesPayRegisterDetail(DateTime fromDate, DateTime toDate)
        {
            return Repository.GetRFPayLiabilitiesPayRegisterDetail(fromDate, toDate).ToListWithCheck();
        }

        public IEnumerable<IRptPayrollJournal> GetRFPayrollJournal(DateTime fromDate, DateTime toDate)
        {
            return Repository.GetRFPayrollJournal(fromDate, toDate).ToListWithCheck();
        }

        public IEnumerable<IRptPayrollAmountByCategory> GetRFPayrollAmountByCategory(DateTime fromDate, DateTime toDate)
        {
            return Repository.GetRFPayrollAmountByCategory(fromDate, toDate).ToListWithCheck();
        }

        /// <summary>
        /// Takes only an end date, so any start of the period is left to the repository.
        /// </summary>
        public IEnumerable<IRptPayrollTimesheet> GetRFTimesheets(DateTime toDate)
        {
            return Repository.GetRFTimesheets(toDate).ToListWithCheck();
        }

        public IEnumerable<IRptPayrollTimesheetUnprocessed> GetRFTimesheetsUnprocessed(DateTime fromDate, DateTime toDate)
        {
            return Repository.GetRFTimesheetsUnprocessed(fromDate,toDate).ToListWithCheck();
        }

        public IEnumerable<IRptPayrollLiabilityByCategory> GetRFPayrollLiabilityByCategory(DateTime fromDate, DateTime toDate)
        {
            return Repository.GetRFPayrollLiabilityByCategory(fromDate, toDate).ToListWithCheck();
        }

        /// <summary>
        /// A new query object is created on each call and handed to the repository with the
        /// caller's filter, so no query instance is reused between calls.
        /// </summary>
        public IEnumerable<IRptSuperannuationPaymentsByFund> GetRFSuperannuationPaymentsByFund(IRptSuperannuationPaymentsFilter filter)
        {
            return Repository.GetRFSuperannuationPaymentsByFund(new GetRfSuperannuationPaymentsByFundQueryQuery(),filter).ToListWithCheck();
        }

        /// <summary>
        /// Like the other late report wrappers, it passes the repository result through
        /// ToListWithCheck before returning.
        /// </summary>
        public IEnumerable<IRptEmployeeSuperannuationAdviceSummary> GetRptEmployeeSuperanuationAdviceSummary(DateTime fromDate, DateTime todate)
        {
            return Repository.GetRptEmployeeSuperanuationAdviceSummary(fromDate, todate).ToListWithCheck();
        }
    }
}
