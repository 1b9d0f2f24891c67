/*
 * Produces the New Zealand GST return form and a set of GST and tax-code report lists for one
 * company file. Validate checks the reporting frequency, the data-purge, conversion and
 * financial-year dates, and the extended fiscal-year window. GetNZGSTReturnForm runs Validate
 * first and throws on any error, then builds cash and/or invoice GST reports by reporting basis.
 * It accumulates box totals per output tax code, adds adjustment-account journals, and derives the
 * payable or refund figures. The list methods each build a fresh repository through the Repository
 * property and return its results as lists.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Core.Validation;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using TaxCodeType = VALNEVIK.Huxley.API.Entities.TaxCodeType;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.API.Services.Entities;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation;
using VALNEVIK.Huxley.Services.Presentation.Core;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.GstSalesTax;
using VALNEVIK.Huxley.ServiceModel;
using VALNEVIK.Huxley.Utilities;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// Presentation laeyr GST Sales tax reports services.
    /// </summary>
    [EndpointContract(typeof(IPresentationGstSalesTaxReportsService))]
    [RegisterProfiledType(typeof(IPresentationGstSalesTaxReportsService), ProductCode.HuxleyTI, ComplianceRegion.NZ)]
    public class PresentationGstSalesTaxReportsService : IPresentationGstSalesTaxReportsService
    {
        /// <summary>
        /// Cutoff compared with the report's start date: periods starting on or after it use the
        /// 3/23 and /3*23 box formulas and the rate-12.5 handling, while earlier periods use the
        /// multiply-by-9 formulas.
        /// </summary>
        private static readonly DateTime NZGSTChange = new DateTime(2010, 10, 1);

        /// <summary>
        /// Initializes a new instance of the <see cref="PresentationGstSalesTaxReportsService" /> class.
        /// </summary>
        /// <param name="companyFile">The company file.</param>
        public PresentationGstSalesTaxReportsService(ICompanyFile companyFile)
        {
            // Every other member reads the application, company, accounting properties and data
            // contexts through this company file.
            CompanyFile = companyFile;
        }

        /// <summary>
        /// Gets the application.
        /// </summary>
        /// <value>
        /// The application.
        /// </value>
        public IApplication Application { get { return CompanyFile.Application; } }

        /// <summary>
        /// Gets the company file.
        /// </summary>
        /// <value>
        /// The company file.
        /// </value>
        public ICompanyFile CompanyFile { get; private set; }

        /// <summary>
        /// Validates the specified options.
        /// </summary>
        /// <param name="options">The options.</param>
        /// <returns></returns>
        [PLTransformation(PLTransformationComplexity.M, PLTransformationStatus.Done, null)]
        public IEnumerable<IValidationResult> Validate(INZGSTReturnOptions options)
        {
            // Collects every failed rule rather than stopping at the first one, except when the
            // frequency is unset.
            var results = new List<IValidationResult>();

            // With no frequency the reporting period cannot be derived, so the date checks below
            // are skipped and only this error is returned.
            if (options.ReportingFrequency == NZGSTReportingPeriod.None)
            {
                results.Add(new Huxley.ValidationFramework.ValidationResult { Code = ValidationCodes.NZGSTReportingFrequencyNotSet, Severity = Severity.Error });
                return results;
            }

            // The period is always aligned to whole months, ending at the month end of the chosen
            // last reporting date.
            var reportToDate = options.LastReportingDate.GetMonthEnd();
            var reportFromDate = GetReportFromDate(reportToDate, options.ReportingFrequency);
            bool needPurgedDataWarning = false;

            // If the period starts or ends before the conversion date, or ends before the start of
            // the financial year, the purged-data error is raised without reading the purge
            // settings.
            if (ValidatePreConversionDate(reportFromDate, reportToDate) && ValidatePreFinancialYearDate(reportToDate))
            {
                using (var services = CreateEFFlatDataContext())
                {
                    // Only the first company-settings row is read; if none exists, no purge date
                    // can trigger the error.
                    var compSettings = services.GetTable<PFCompanySettings>().FirstOrDefault();
                    if (compSettings != null)
                    {
                        // Any purge date later than the period start triggers the error, and a
                        // null purge date never does. Example: a sales purge on 1 May with a
                        // period starting 1 April fails the check.
                        if (!ValidatePrePurgeDate(compSettings.PurgeDate, reportFromDate) ||
                            !ValidatePrePurgeDate(compSettings.PurgeSaleDetailsDate, reportFromDate) ||
                            !ValidatePrePurgeDate(compSettings.PurgeSalesDate, reportFromDate) ||
                            !ValidatePrePurgeDate(compSettings.PurgePurchaseDetailsDate, reportFromDate) ||
                            !ValidatePrePurgeDate(compSettings.PurgePurchasesDate, reportFromDate))
                        {
                            needPurgedDataWarning = true;
                        }
                    }
                }
            }
            else
            {
                needPurgedDataWarning = true;
            }

            if (needPurgedDataWarning)
            {
                results.Add(new Huxley.ValidationFramework.ValidationResult { Code = ValidationCodes.NZGSTDataPurgedWarning, Severity = Severity.Error });
            }

            // Builds the window that may be reported on: twelve months ending with the last fiscal
            // month, plus one extra month. Example: fiscal year 2024 and last fiscal month 3 give
            // 1 April 2023 to 30 April 2024.
            var fiscalYear = CompanyFile.AccountingProperties.CurrentFiscalYear;
            var lastFiscalMonth = CompanyFile.AccountingProperties.LastFiscalMonth;
            var fyStart = new DateTime(fiscalYear, lastFiscalMonth, 1).AddMonths(-11);
            var fyEnd = new DateTime(fiscalYear, lastFiscalMonth, 1).AddMonths(2).AddDays(-1);

            // The start is checked against the derived period start, while the end is checked
            // against the raw LastReportingDate, not its month end.
            if (reportFromDate.CompareTo(fyStart) < 0 || options.LastReportingDate.CompareTo(fyEnd) > 0)
            {
                results.Add(new Huxley.ValidationFramework.ValidationResult { Code = ValidationCodes.NZGSTYearExceedsExtended13PeriodYear, Severity = Severity.Error });
            }

            return results;
        }

        /// <summary>
        /// Gets the NZ GST Return for this company file.
        /// </summary>
        /// <param name="options">The options.</param>
        /// <returns></returns>
        /// <exception cref="HuxleyValidationException"></exception>
        [PLTransformation(PLTransformationComplexity.M, PLTransformationStatus.Done, null)]
        public IRptNZGSTReturnForm GetNZGSTReturnForm(INZGSTReturnOptions options)
        {
            // Validation runs again here, so callers do not need to call Validate before this
            // method.
            var validationResults = Validate(options);

            // Any Error-severity result aborts the build, including the purged-data and
            // fiscal-window results; the unset-frequency case is therefore never computed below.
            if (validationResults.Where(t => t.Severity == Severity.Error).Any())
            {
                throw new HuxleyValidationException(validationResults);
            }

            var companyName = CompanyFile.Company.CompanyName;
            var address = CompanyFile.Company.Address;
            var phone = CompanyFile.Company.PhoneNumber;
            var gstRegistrationNumber = CompanyFile.Company.SalesTaxNO;

            var reportToDate = options.LastReportingDate.GetMonthEnd();
            var reportFromDate = GetReportFromDate(reportToDate, options.ReportingFrequency);
            // Defaults the due date to the 28th of the month after the period end, moved by
            // GetNextWorkingDay and keeping the end date's DateTimeKind. Example: a period ending
            // 30 June gives 28 July before the working-day shift.
            var dueDate = new DateTime(reportToDate.AddMonths(1).Year, reportToDate.AddMonths(1).Month, 28, 0, 0, 0, reportToDate.Kind).GetNextWorkingDay();
            // Periods ending in March are due on 7 May of the same year instead.
            if (reportToDate.Month == 3)
            {
                dueDate = new DateTime(reportToDate.Year, 5, 7, 0, 0, 0, reportToDate.Kind).GetNextWorkingDay();
            }
            // Periods ending in November are due on 15 January of the following year, which is why
            // the year is incremented.
            if (reportToDate.Month == 11)
            {
                dueDate = new DateTime(reportToDate.Year + 1, 1, 15, 0, 0, 0, reportToDate.Kind).GetNextWorkingDay();
            }

            var reportRunnerService = CompanyFile.Application.CreateService<IReportRunnerService>(CompanyFile);
            var taxCodeService = CompanyFile.Application.CreateService<ITaxCodeService>(CompanyFile);

            // Which report exists depends on the basis: Cash builds only the cash report, Accrual
            // only the invoice report, and Hybrid builds both. Each use below is guarded by the
            // same basis tests.
            IGSTReport gstCashReport = null;
            IGSTReport gstInvoiceReport = null;

            if (options.ReportingBasis == NZGSTAccountingBasis.Cash || options.ReportingBasis == NZGSTAccountingBasis.Hybrid)
            {
                // The last argument false selects the cash-based GST report and true the
                // invoice-based one; both cover the same dates and 13th-period flag.
                gstCashReport = reportRunnerService.GetGSTReport(reportFromDate, reportToDate, options.Is13PeriodIncluded, false);
            }
            if (options.ReportingBasis == NZGSTAccountingBasis.Accrual || options.ReportingBasis == NZGSTAccountingBasis.Hybrid)
            {
                gstInvoiceReport = reportRunnerService.GetGSTReport(reportFromDate, reportToDate, options.Is13PeriodIncluded, true);
            }

            var taxCodes = taxCodeService.GetAllItems();
            // Running totals for the return boxes, all accumulated in the loop over tax codes
            // below.
            decimal box5_1 = 0, box4_2 = 0, box5_2 = 0, box6_2 = 0, box8_2 = 0;

            foreach (var taxCode in taxCodes)
            {
                // Only output tax codes flagged for the GST return contribute; other codes are
                // ignored entirely.
                if (taxCode.IncludeInGstReturn == true && taxCode.CodeType == TaxCodeType.Output)
                {
                    // Zero-rate codes add their sale value to box5_1 less any positive tax
                    // collected. They also fall into the else branch below, because their rate is
                    // not 12.5.
                    if (taxCode.CodeType == TaxCodeType.Output && taxCode.Rate == 0.0)
                    {
                        if (options.ReportingBasis == NZGSTAccountingBasis.Cash)
                        {
                            box5_1 = box5_1 + gstCashReport.GetSaleValue(taxCode.Id);
                            var outputTaxAmount = gstCashReport.GetTaxCollected(taxCode.Id);
                            if (outputTaxAmount > 0)
                            {
                                box5_1 = box5_1 - outputTaxAmount;
                            }
                        }
                        else
                        {
                            box5_1 = box5_1 + gstInvoiceReport.GetSaleValue(taxCode.Id);
                            var outputTaxAmount = gstInvoiceReport.GetTaxCollected(taxCode.Id);
                            if (outputTaxAmount > 0)
                            {
                                box5_1 = box5_1 - outputTaxAmount;
                            }
                        }
                    }

                    // Rate-12.5 codes in periods starting on or after the cutoff are handled
                    // separately from all other codes.
                    if (reportFromDate.Date >= NZGSTChange && taxCode.Rate == 12.5)
                    {
                        // Accrual and Hybrid both accumulate invoice-basis tax collected in
                        // box6_2, but only Accrual accumulates invoice tax paid in box8_2. These
                        // two totals are later netted into the adjustments.
                        if (options.ReportingBasis == NZGSTAccountingBasis.Accrual ||
                            options.ReportingBasis == NZGSTAccountingBasis.Hybrid)
                        {
                            var ctaxAmount = gstInvoiceReport.GetTaxCollected(taxCode.Id);
                            box6_2 += ctaxAmount;
                        }
                        if (options.ReportingBasis == NZGSTAccountingBasis.Accrual)
                        {
                            var ataxAmount = gstInvoiceReport.GetTaxPaid(taxCode.Id);
                            box8_2 += ataxAmount;
                        }

                        // Cash basis converts sale value with the 3/23 fraction and adds tax
                        // collected times 9 times 3/23, each rounded to cents. Example: a sale
                        // value of 230 adds 30, and tax collected of 23 adds 27.
                        if (options.ReportingBasis == NZGSTAccountingBasis.Cash)
                        {
                            var saleAmt = (gstCashReport.GetSaleValue(taxCode.Id, false)) * (3M / 23M);
                            box4_2 += VALNEVIK.Huxley.Utilities.RoundingUtility.Round(saleAmt, 2);
                            var taxCollectedAmt = (gstCashReport.GetTaxCollected(taxCode.Id, true)) * 9 * (3M / 23M);
                            box4_2 += VALNEVIK.Huxley.Utilities.RoundingUtility.Round(taxCollectedAmt, 2);
                        }
                        // Purchases use the same conversion on the cash report for both Cash and
                        // Hybrid. Example: a purchase value of 460 adds 60 to box5_2.
                        if (options.ReportingBasis == NZGSTAccountingBasis.Cash || options.ReportingBasis == NZGSTAccountingBasis.Hybrid)
                        {
                            var purchaeValue = gstCashReport.GetPurchaseValue(taxCode.Id, false);
                            box5_2 += VALNEVIK.Huxley.Utilities.RoundingUtility.Round(purchaeValue * (3M / 23M), 2);
                            var taxPaidAmt = gstCashReport.GetTaxPaid(taxCode.Id, true);
                            box5_2 += VALNEVIK.Huxley.Utilities.RoundingUtility.Round(taxPaidAmt * 9 * (3M / 23M), 2);
                        }
                    }
                    else
                    {
                        // For all other codes, sales tax comes from the cash report under Cash and
                        // from the invoice report otherwise. Purchase tax comes from the cash
                        // report under Cash or Hybrid, and from the invoice report under Accrual.
                        box4_2 += options.ReportingBasis == NZGSTAccountingBasis.Cash ? gstCashReport.GetTaxCollected(taxCode.Id) : gstInvoiceReport.GetTaxCollected(taxCode.Id);
                        box5_2 += (options.ReportingBasis == NZGSTAccountingBasis.Cash || options.ReportingBasis == NZGSTAccountingBasis.Hybrid) ? gstCashReport.GetTaxPaid(taxCode.Id) : gstInvoiceReport.GetTaxPaid(taxCode.Id);
                    }
                }
            }

            decimal outputAdjustment = 0;
            decimal inputAdjustment = 0;

            // The 13th period is shown when requested, otherwise hidden. This choice only affects
            // the adjustment-account journal queries.
            var period13Option = options.Is13PeriodIncluded ? Period13Options.Show13ThPeriod : Period13Options.HideNext13ThPeriod;

            // Each adjustment stays zero when no adjustment account is configured.
            if (options.GSTOutputTaxAdjustmentAccountId.HasValue)
            {
                outputAdjustment = GetBox9Adjustments(options.GSTOutputTaxAdjustmentAccountId.Value, reportFromDate, reportToDate, period13Option);
            }
            if (options.GSTInputTaxAdjustmentAccountId.HasValue)
            {
                inputAdjustment = GetBox13Adjustments(options.GSTInputTaxAdjustmentAccountId.Value, reportFromDate, reportToDate, period13Option);
            }

            decimal box5_Total;
            decimal box5_1_SaleCarsAmt;
            decimal totalGstCollected;
            decimal box4_2_Complete;
            decimal box5_2_Complete;
            decimal ntp;
            decimal difference;
            bool refund;
            bool noOwnership;

            // Sales and purchase totals are grossed up from the tax totals. Example: box4_2 of 30
            // gives 230 here, but 270 in the pre-cutoff branch that multiplies by 9.
            if (reportFromDate.Date >= NZGSTChange)
            {
                box5_Total = VALNEVIK.Huxley.Utilities.RoundingUtility.Round(box4_2 / 3 * 23, 2) + box5_1;
                box5_1_SaleCarsAmt = VALNEVIK.Huxley.Utilities.RoundingUtility.Round(box4_2 / 3 * 23, 2);

                // Accrual nets invoice tax collected against tax paid on rate-12.5 codes. Example:
                // box6_2 of 50 and box8_2 of 80 add 30 to the input adjustment. A net of exactly
                // zero goes to the input side and adds nothing.
                if (options.ReportingBasis == NZGSTAccountingBasis.Accrual)
                {
                    var net = Convert.ToDecimal(box6_2 - box8_2);
                    if (net > 0)
                    {
                        outputAdjustment = outputAdjustment + net;
                    }
                    else
                    {
                        inputAdjustment = inputAdjustment + Math.Abs(net);
                    }
                }
                else if (options.ReportingBasis == NZGSTAccountingBasis.Hybrid)
                {
                    if (box6_2 > 0)
                    {
                        outputAdjustment = outputAdjustment + box6_2;
                    }
                    else
                    {
                        inputAdjustment = inputAdjustment + Math.Abs(box6_2);
                    }
                }

                box4_2_Complete = box4_2 + outputAdjustment;
                box5_2_Complete = VALNEVIK.Huxley.Utilities.RoundingUtility.Round(box5_2 / 3 * 23, 2);
                // Total input tax is the purchase-tax box plus the input adjustment; the name does
                // not match this content.
                totalGstCollected = box5_2 + inputAdjustment;
            }
            else
            {
                box5_Total = VALNEVIK.Huxley.Utilities.RoundingUtility.Round(box4_2 * 9, 2) + box5_1;
                box5_1_SaleCarsAmt = VALNEVIK.Huxley.Utilities.RoundingUtility.Round(box4_2 * 9, 2);
                box4_2_Complete = box4_2 + outputAdjustment;
                box5_2_Complete = VALNEVIK.Huxley.Utilities.RoundingUtility.Round(box5_2 * 9, 2);
                totalGstCollected = box5_2 + inputAdjustment;
            }

            // ntp is the size of the gap between output and input tax, and difference is the same
            // gap only when positive. refund is set when input tax exceeds output tax, and
            // noOwnership when it does not. Example: 500 output against 650 input gives ntp 150,
            // difference 0, refund true, noOwnership false.
            ntp = Math.Abs(box4_2_Complete - totalGstCollected);
            difference = (box4_2_Complete - totalGstCollected) > 0 ? (box4_2_Complete - totalGstCollected) : 0;
            refund = (box4_2_Complete - totalGstCollected) < 0 ? true : false;
            noOwnership = (box4_2_Complete - totalGstCollected) >= 0 ? true : false;

            // Arguments are positional, so their order must match the RptNZGSTReturnForm
            // constructor exactly.
            return new RptNZGSTReturnForm(companyName, address, phone, gstRegistrationNumber,
                reportFromDate, reportToDate, dueDate, box5_Total, box5_1, box5_1_SaleCarsAmt,
                box4_2, outputAdjustment, box4_2_Complete, box5_2_Complete, box5_2, inputAdjustment,
                totalGstCollected, ntp, difference, refund, noOwnership, options.ReportingBasis);
        }

        /// <summary>
        /// Gets the tax code exceptions cash list.
        /// </summary>
        /// <param name="fromDate">From date.</param>
        /// <param name="toDate">To date.</param>
        /// <param name="transactionType">Type of the transaction.</param>
        /// <param name="option">The option.</param>
        /// <returns></returns>
        public IEnumerable<IRptTaxCodeExceptions> GetTaxCodeExceptionsCashList(DateTime fromDate, DateTime toDate, int transactionType, Period13Options option)
        {
            // Forwards to a new repository and materialises the result with ToList before
            // returning.
            return Repository.GetTaxCodeExceptionsCashList(fromDate, toDate, transactionType, option).ToList();
        }

        /// <summary>
        /// Gets the tax code exceptions invoice list.
        /// </summary>
        /// <param name="fromDate">From date.</param>
        /// <param name="toDate">To date.</param>
        /// <param name="transactionType">Type of the transaction.</param>
        /// <param name="status">The status.</param>
        /// <param name="defaultCodeType">Default type of the code.</param>
        /// <returns></returns>
        public IEnumerable<IRptTaxCodeExceptionsInvoice> GetTaxCodeExceptionsInvoiceList(DateTime fromDate, DateTime toDate, int transactionType, SalePurchaseReportStatus status, int defaultCodeType)
        {
            // The status and default code type are passed through unchanged to the repository
            // query.
            return Repository.GetTaxCodeExceptionsInvoiceList(fromDate, toDate, transactionType, status, defaultCodeType).ToList();
        }

        /// <summary>
        /// Gets the RPT tax linked account list.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IRptTaxLinkedAccount> GetRptTaxLinkedAccountList()
        {
            // Takes no parameters, so the linked-account list is not limited to any date range.
            return Repository.GetTaxLinkedAccountList().ToListWithCheck();
        }

        /// <summary>
        /// Gets the tax information reconciliation summary list.
        /// </summary>
        /// <param name="from">From.</param>
        /// <param name="to">To.</param>
        /// <param name="option">The option.</param>
        /// <returns></returns>
        public IEnumerable<IRptTaxInformationReconciliation> GetTaxInformationReconciliationSummaryList(DateTime from, DateTime to, Period13Options option)
        {
            // Summary and detail reconciliation lists take the same date range and 13th-period
            // option but come from different repository queries.
            return Repository.GetTaxInformationReconciliationSummaryList(from, to, option).ToList();
        }

        /// <summary>
        /// Each access constructs a new repository for the current company file; no repository
        /// instance is cached or shared between calls.
        /// </summary>
        private PresentationGstSalesTaxReportsRepository Repository
        {
            get { return new PresentationGstSalesTaxReportsRepository(CompanyFile); }
        }

        /// <summary>
        /// Gets the tax information reconciliation detail list.
        /// </summary>
        /// <param name="from">From.</param>
        /// <param name="to">To.</param>
        /// <param name="option">The option.</param>
        /// <returns></returns>
        public IEnumerable<IRptTaxInformationReconciliationDetail> GetTaxInformationReconciliationDetailList(DateTime from, DateTime to, Period13Options option)
        {

            // Same inputs as the summary list, returned through ToListWithCheck.
            return Repository.GetTaxInformationReconciliationDetailList(from, to, option).ToListWithCheck();
        }

        /// <summary>
        /// Gets the tax amount variance list.
        /// </summary>
        /// <param name="from">From.</param>
        /// <param name="to">To.</param>
        /// <param name="option">The option.</param>
        /// <returns></returns>
        public IEnumerable<IRptTaxAmountVariance> GetTaxAmountVarianceList(DateTime from, DateTime to, Period13Options option)
        {
            // Forwards the date range and 13th-period option to the variance query.
            return Repository.GetTaxAmountVarianceList(from, to, option).ToListWithCheck();
        }

        /// <summary>
        /// Gets the transaction tax codes.
        /// </summary>
        /// <param name="from">From.</param>
        /// <param name="to">To.</param>
        /// <param name="option">The option.</param>
        /// <param name="sourceJournalType">Type of the source journal.</param>
        /// <returns></returns>
        public IEnumerable<IRptTransactionTaxCodes> GetTransactionTaxCodes(DateTime from, DateTime to, Period13Options option, int? sourceJournalType)
        {
            // A null source journal type is passed through to the repository as is.
            return Repository.GetTransactionTaxCodes(from, to, option, sourceJournalType).ToListWithCheck();
        }

        /// <summary>
        /// Gets the transaction tax codes parent.
        /// </summary>
        /// <param name="recId">The rec identifier.</param>
        /// <returns></returns>
        public IEnumerable<IRptTransactionTaxCodesParent> GetTransactionTaxCodesParent(int recId)
        {
            // Looks up parent transactions by the given record identifier.
            return Repository.GetTransactionTaxCodesParent(recId).ToListWithCheck();
        }

        /// <summary>
        /// Gets the taxlist.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ITaxCodeList> GetTaxlist()
        {
            // GetTaxlist and GetRptTaxCodeList call different repository queries and return
            // different element types.
            return Repository.GetTaxlist().ToListWithCheck();
        }

        /// <summary>
        /// Gets the RPT tax code list.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IRptTaxCodeList> GetRptTaxCodeList()
        {
            return Repository.GetRptTaxlist().ToListWithCheck();
        }

        private IEFFlatPresentationContext CreateEFFlatDataContext()
        {
            // Callers own the returned context and dispose it in a using block.
            return DataContextFactory.GetEFFlatContext(CompanyFile);
        }

        private static bool ValidatePrePurgeDate(DateTime? purgeDate, DateTime reportDate)
        {
            // Passes when no purge date is set, or when the report date is on or after the purge
            // date.
            return !purgeDate.HasValue || reportDate >= purgeDate.Value;
        }

        private bool ValidatePreFinancialYearDate(DateTime reportDate)
        {
            // Fails for dates before the financial-year start recorded in the accounting
            // properties.
            return reportDate >= CompanyFile.AccountingProperties.StartOfFinancialYear;
        }

        private bool ValidatePreConversionDate(DateTime reportFromDate, DateTime reportToDate)
        {
            // Both ends of the period must be on or after the conversion date.
            return reportFromDate >= CompanyFile.AccountingProperties.ConvertDate && reportToDate >= CompanyFile.AccountingProperties.ConvertDate;
        }

        private static DateTime GetReportFromDate(DateTime toDate, NZGSTReportingPeriod period)
        {
            // Steps back from the first day of the end month by one less than the period's integer
            // value. Example: an end of 31 March with a value of 2 gives 1 February; a value of 1
            // keeps the single month.
            return toDate.GetFirstDayOfThisMonth().AddMonths(-((int)period - 1));
        }

        /// <summary>
        /// Sums journals on the output-adjustment account for the period, with credits counted
        /// positive and debits negative. Example: a credit of 100 and a debit of 40 give 60.
        /// </summary>
        private decimal GetBox9Adjustments(int accountId, DateTime fromDate, DateTime toDate, Period13Options period13Option)
        {
            using (var services = CreateEFFlatDataContext())
            {
                var journals = new ReportAccountBalanceHelper(CompanyFile).GetJournals(services, accountId, fromDate, toDate, period13Option);

                // An account with no journals in range yields zero.
                if (journals.Any())
                {
                    return journals.Sum(a => a.IsCredit ? a.Amount : -a.Amount);
                }

                return 0M;
            }
        }

        /// <summary>
        /// Mirrors GetBox9Adjustments with the opposite sign: debits count positive and credits
        /// negative. The same credit of 100 and debit of 40 give -60.
        /// </summary>
        private decimal GetBox13Adjustments(int accountId, DateTime fromDate, DateTime toDate, Period13Options period13Option)
        {
            using (var services = CreateEFFlatDataContext())
            {
                var journals = new ReportAccountBalanceHelper(CompanyFile).GetJournals(services, accountId, fromDate, toDate, period13Option);

                if (journals.Any())
                {
                    // The input-adjustment total is signed this way so debit balances raise the
                    // input tax total in the return.
                    return journals.Sum(a => a.IsCredit ? -a.Amount : a.Amount);
                }

                return 0M;
            }
        }
    }
}
