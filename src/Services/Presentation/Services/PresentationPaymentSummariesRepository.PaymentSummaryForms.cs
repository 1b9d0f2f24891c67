/*
 * Turns stored payment summaries into rows for a verification report and into printed payment
 * summary and termination payment forms. The verification path checks the session's payroll year,
 * loads the session's template and field values, pads each employee's lines against the template
 * and maps them to report rows in card-name order. The form paths share one loader that keeps the
 * caller's id order. They fetch each summary's field lines in a separate query, fill the payer
 * through a callback and place standard amounts by matching normalised field names. Each public
 * method materialises its results before its data context is disposed.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.EntityFrameworkCore;
    using VALNEVIK.Huxley.Presentation.API;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Forms;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Payroll;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
    using VALNEVIK.Huxley.Presentation.Entities.EF;
    using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Payroll;
    using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards;
    using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll;
    using VALNEVIK.Huxley.Services.Presentation.Helper;

    public partial class PresentationPaymentSummariesRepository
    {
        /// <summary>
        /// Every field of the payment summaries of the session (of the given employees' cards, or
        /// of all when none are given), the fields the template has and an employee lacks filled in
        /// with zero, by employee name and field.
        /// </summary>
        public IEnumerable<IRptEmployeePaymentSummary> GetRptPaymentSummaryVerification(int payrollYear, int paymentSummarySessionId, IEnumerable<int> employeeIds)
        {
            using (var dataContext = CreateEFDataContext())
            {
                // A null employee list becomes an empty one, and an empty list means no filter:
                // every summary of the session is kept.
                var ids = employeeIds?.ToList() ?? new List<int>();
                var session = BuildReportSpecBySession(dataContext, new[] { paymentSummarySessionId })[paymentSummarySessionId];
                // A session from another payroll year is treated like a missing one: asking for
                // 2023 with a session of year 2024 returns an empty list.
                if (session == null || session.PayrollYear != payrollYear)
                {
                    return new List<IRptEmployeePaymentSummary>();
                }

                // First throws when no template has the specification's template id. Its fields
                // are included because each line's name and generated description are looked up in
                // them below.
                var template = dataContext.GetTable<PElectronicReportingSpecificationDataTemplate>()
                    .Include(t => t.ReportablePaymentSummaryField)
                    .First(t => t.RecordID == session.ElectronicReportingSpecification.ElectronicReportingSpecificationDataTemplateId);
                // The field values of every summary of the session come in one load and are split
                // per summary inside the loop.
                var fieldsBySession = BuildReportableEmployeePaymentSummaryFieldsBySession(dataContext, new[] { paymentSummarySessionId })[paymentSummarySessionId];
                // All rows of the session are loaded first and the employee filter runs in memory
                // on the loaded EmployeeId, so an id with no summary in this session simply adds
                // nothing.
                var summaries = dataContext.GetTable<PEmployeePaymentSummary>()
                    .Include(s => s.EmployeePayrollDetails).ThenInclude(d => d.Card)
                    .Where(s => s.PaymentSummarySessionId == paymentSummarySessionId)
                    .ToList()
                    .Where(s => ids.Count == 0 || ids.Contains(s.EmployeePayrollDetails.EmployeeId))
                    .ToList();

                var result = new List<IRptEmployeePaymentSummary>();
                // Employees come out in "Last, First" or company-name order, and each employee's
                // rows stay together in the order of its lines.
                foreach (var summary in summaries.OrderBy(s => GetCardName(s.EmployeePayrollDetails.Card)))
                {
                    // A fresh list per summary, so whatever the padding step adds never reaches
                    // fieldsBySession or another summary.
                    IList<PReportableEmployeePaymentSummaryField> lines = fieldsBySession.Where(f => f.EmployeePaymentSummaryId == summary.RecordID).ToList();
                    // Runs on the per-summary list before the mapping, so whatever it leaves in
                    // lines is exactly what becomes rows.
                    AddDefaultLines(summary.RecordID, lines, template);
                    var card = summary.EmployeePayrollDetails.Card;
                    var fields = lines.Select(line =>
                    {
                        // First throws if a line refers to a field that is not in the template, so
                        // every stored line must belong to the session's template.
                        var templateField = template.ReportablePaymentSummaryField.First(f => f.RecordID == line.ReportablePaymentSummaryFieldId);
                        // Only nameable lines carry their own description. For other lines, and
                        // for nameable lines whose description is null, the template's generated
                        // description is used, and the flag passed after the name records which
                        // kind the line was.
                        var nameable = line as PNameableEmployeePaymentSummaryField;
                        return new RptEmployeePaymentSummaryFields(paymentSummarySessionId, summary.RecordID, summary.EmployeePayrollDetailsId,
                            card.RecordID, templateField.RecordID, summary.EmployeePayrollDetails.EmploymentBasis, GetCardName(card), card.CardIdentifier,
                            templateField.Name, nameable != null, templateField.GeneratedDescription,
                            nameable?.Description ?? templateField.GeneratedDescription, line.GeneratedAmount, line.Amount, false);
                    }).ToList();

                    // The intermediate field rows pass through ResetFbtFieldNamesIfExempt before
                    // being narrowed to report rows; the session, summary and payroll-detail ids
                    // go no further than that step.
                    result.AddRange(ResetFbtFieldNamesIfExempt(fields).Select(f => new RptEmployeePaymentSummary(f.ReportablePaymentSummaryFieldId,
                        f.EmployeeId, f.EmploymentBasis, f.CardName, f.CardIdentifier, f.Name, f.Description, f.GeneratedAmount, f.Amount)));
                }

                return result;
            }
        }

        /// <summary>
        /// The payment summary of each employee payment summary of the form ids: the payer from the
        /// session's template, the employee's name, address and tax file number, and the amounts of
        /// its fields (standard fields by their name, superannuation, fringe benefit and exempt
        /// fringe benefit fields totalled, nameable fields as allowances).
        /// </summary>
        public IEnumerable<IFrmPaymentSummary> GetFrmPaymentSummary(IFormFilterParameters parameters)
        {
            using (var dataContext = CreateEFDataContext())
            {
                // The order is that of parameters.FormIds. The ToList at the end runs the whole
                // projection while dataContext is still open, which matters because LoadFields
                // queries it once per summary.
                return LoadPaymentSummaries(dataContext, parameters).Select(s =>
                {
                    // One query per summary. The template field is included because its name and
                    // generated description are read below.
                    var lines = LoadFields(dataContext, s.RecordID);
                    var form = new FrmPaymentSummary();
                    // The callback receives trading name, company name, ABN, branch and signatory
                    // in that order. Without a template or its details they arrive as null and
                    // branch as 0.
                    FillPayer(s, (payerTrading, payerCompany, abn, branch, signatory) =>
                    {
                        form.PayerTradingName = payerTrading;
                        form.PayerCompanyName = payerCompany;
                        form.PayerAbn = abn;
                        form.PayerAbnBranch = branch;
                        form.PayerAuthorisedSignatory = signatory;
                    });
                    var details = s.EmployeePayrollDetails;
                    var card = details.Card;
                    var address = card.GetCardAddress(1);
                    form.Id = s.RecordID;
                    form.PaymentSummarySessionId = s.PaymentSummarySessionId;
                    form.CompanyName = card.CompanyName;
                    form.Name1 = card.Name2;
                    form.Name2 = card.Name;
                    form.IsIndividual = card.IsIndividual;
                    form.TaxFileNumber = details.TaxFileNumber;
                    form.PayrollYear = s.PaymentSummarySession.PayrollYear;
                    form.Street = address.Street;
                    form.City = address.City;
                    form.State = address.State;
                    form.PostalCode = address.PostalCode;
                    form.Country = address.Country;
                    form.StartDate = details.StartDate;
                    // No termination details gives a null termination date.
                    form.TerminationDate = details.EmployeeTerminationDetails?.TerminationDate;
                    form.Uid = s.UID;
                    // Each total is zero when the summary has no line of that type. For example,
                    // two super lines of 100 and 50 give 150.
                    form.Superannuation = lines.Where(l => l.Type == (int)PayLineType.SuperPaymentSummaryField).Sum(l => l.Amount);
                    form.FringeBenefit = lines.Where(l => l.Type == (int)PayLineType.FringeBenefitPaymentSummaryField).Sum(l => l.Amount);
                    form.ExemptFringeBenefit = lines.Where(l => l.Type == (int)PayLineType.ExemptFringeBenefitPaymentSummaryField).Sum(l => l.Amount);
                    // Lines with a zero amount are left off. The two arrays below are built from
                    // the same list, so AllowanceDesc[i] names Allowance[i].
                    var allowances = lines.OfType<PNameableEmployeePaymentSummaryField>().Where(l => l.Amount != 0).ToList();
                    form.AllowanceDesc = allowances.Select(l => l.Description ?? l.ReportablePaymentSummaryField.GeneratedDescription).ToArray();
                    form.Allowance = allowances.Select(l => l.Amount).ToArray();
                    // Workplace giving and deductions are not filled here; they are set to empty
                    // arrays rather than left null.
                    form.WorkPlaceGivingDesc = new string[0];
                    form.WorkPlaceGiving = new decimal[0];
                    form.DeductionDesc = new string[0];
                    form.Deduction = new decimal[0];
                    // Standard lines are matched by name alone. A name with no case in
                    // SetStandardField is ignored, and a later line with the same normalised name
                    // overwrites an earlier one.
                    foreach (var line in lines.Where(l => l.Type == (int)PayLineType.StandardPaymentSummaryField))
                    {
                        SetStandardField(form, line.ReportablePaymentSummaryField.Name, line.Amount);
                    }

                    return (IFrmPaymentSummary)form;
                }).ToList();
            }
        }

        /// <summary>
        /// The employment termination payment summary of each employee payment summary of the form
        /// ids that has termination payment details.
        /// </summary>
        public IEnumerable<IFrmPaymentSummaryETP> GetFrmPaymentSummaryETP(IFormFilterParameters parameters)
        {
            using (var dataContext = CreateEFDataContext())
            {
                // Summaries without termination payment details are dropped, so there can be fewer
                // forms than ids. The rest keep the ids' order.
                return LoadPaymentSummaries(dataContext, parameters).Where(s => s.EtpDetails != null).Select(s =>
                {
                    var lines = LoadFields(dataContext, s.RecordID);
                    var form = new FrmPaymentSummaryETP();
                    FillPayer(s, (payerTrading, payerCompany, abn, branch, signatory) =>
                    {
                        form.PayerTradingName = payerTrading;
                        form.PayerCompanyName = payerCompany;
                        form.PayerAbn = abn;
                        form.PayerAbnBranch = branch;
                        form.PayerAuthorisedSignatory = signatory;
                    });
                    var details = s.EmployeePayrollDetails;
                    var card = details.Card;
                    var address = card.GetCardAddress(1);
                    form.Id = s.RecordID;
                    form.PaymentSummarySessionId = s.PaymentSummarySessionId;
                    form.CompanyName = card.CompanyName;
                    form.Name1 = card.Name2;
                    form.Name2 = card.Name;
                    form.IsIndividual = card.IsIndividual;
                    form.TaxFileNumber = details.TaxFileNumber;
                    form.PayrollYear = s.PaymentSummarySession.PayrollYear;
                    form.Street = address.Street;
                    form.City = address.City;
                    form.State = address.State;
                    form.PostalCode = address.PostalCode;
                    form.Country = address.Country;
                    // Read straight from EtpDetails, which the filter above has made sure is not
                    // null.
                    form.DateOfPayment = s.EtpDetails.PaymentDate;
                    form.IsTransitional = s.EtpDetails.IsTransitional;
                    form.IsFromEarlyIncomeYear = s.EtpDetails.IsFromEarlyIncomeYear;
                    form.DeathBenefit = s.EtpDetails.DeathBenefit;
                    form.EtpCode = s.EtpDetails.EtpCode;
                    form.Uid = s.UID;
                    // Only three standard names are read after normalising; for example, "Taxable
                    // component" becomes TAXABLECOMPONENT. Every other line leaves the form
                    // untouched, including lines of non-standard types.
                    foreach (var line in lines.Where(l => l.Type == (int)PayLineType.StandardPaymentSummaryField))
                    {
                        switch (Normalise(line.ReportablePaymentSummaryField.Name))
                        {
                            case "TOTALTAXWITHHELD":
                                form.TotalTaxWithheld = line.Amount;
                                break;
                            case "TAXABLECOMPONENT":
                                form.TaxableComponent = line.Amount;
                                break;
                            case "TAXFREECOMPONENT":
                                form.TaxfreeComponent = line.Amount;
                                break;
                        }
                    }

                    return (IFrmPaymentSummaryETP)form;
                }).ToList();
            }
        }

        /// <summary>
        /// The reportable fields of every employee payment summary of the session, with their
        /// template field.
        /// </summary>
        private static IQueryable<PReportableEmployeePaymentSummaryField> GetReportableEmployeePaymentSummaryFields(IEFPresentationContext dataContext, int sessionId)
        {
            // Returns a query that has not run yet, so a caller can add conditions before it
            // reaches the database. The session filter goes through each field's summary.
            return dataContext.GetTable<PReportableEmployeePaymentSummaryField>()
                .Include(f => f.ReportablePaymentSummaryField)
                .Where(f => f.EmployeePaymentSummary.PaymentSummarySessionId == sessionId);
        }

        /// <summary>
        /// Loads the summaries named by the form ids together with everything both form builders
        /// read. That covers the termination payment details, the payer company and contact details
        /// through session, specification and template, the employee's termination details, and the
        /// card with its addresses. Each ThenInclude path repeats its prefix because one EF Core
        /// Include chain reaches only one leaf.
        /// </summary>
        private static List<PEmployeePaymentSummary> LoadPaymentSummaries(IEFPresentationContext dataContext, IFormFilterParameters parameters)
        {
            // A null FormIds throws here. Ids that match no summary are simply absent from the
            // result.
            var ids = parameters.FormIds.ToList();
            // Sorting happens in memory after loading, by each id's first position in the list.
            // For example, ids [7, 3] give summary 7 then summary 3, and an id given twice still
            // yields one summary.
            return dataContext.GetTable<PEmployeePaymentSummary>()
                .Include(s => s.EtpDetails)
                .Include(s => s.PaymentSummarySession).ThenInclude(p => p.ElectronicReportingSpecification).ThenInclude(e => e.ElectronicReportingSpecificationDataTemplate).ThenInclude(t => t.PaymentSummaryCompanyDetails)
                .Include(s => s.PaymentSummarySession).ThenInclude(p => p.ElectronicReportingSpecification).ThenInclude(e => e.ElectronicReportingSpecificationDataTemplate).ThenInclude(t => t.PaymentSummaryCompanyContactDetails)
                .Include(s => s.EmployeePayrollDetails).ThenInclude(d => d.EmployeeTerminationDetails)
                .Include(s => s.EmployeePayrollDetails).ThenInclude(d => d.Card).ThenInclude(c => c.CardAddress).ThenInclude(a => a.Address)
                .Where(s => ids.Contains(s.RecordID))
                .ToList()
                .OrderBy(s => ids.IndexOf(s.RecordID))
                .ToList();
        }

        /// <summary>
        /// All reportable field lines of one summary, each with its template field, run as its own
        /// query.
        /// </summary>
        private static List<PReportableEmployeePaymentSummaryField> LoadFields(IEFPresentationContext dataContext, int employeePaymentSummaryId)
        {
            return dataContext.GetTable<PReportableEmployeePaymentSummaryField>()
                .Include(f => f.ReportablePaymentSummaryField)
                .Where(f => f.EmployeePaymentSummaryId == employeePaymentSummaryId)
                .ToList();
        }

        /// <summary>
        /// The null-conditional steps let a summary without a session, specification, template,
        /// company details or contact details still fill the form, with nulls and branch 0.
        /// </summary>
        private static void FillPayer(PEmployeePaymentSummary summary, Action<string, string, string, int, string> fill)
        {
            var template = summary.PaymentSummarySession?.ElectronicReportingSpecification?.ElectronicReportingSpecificationDataTemplate;
            var company = template?.PaymentSummaryCompanyDetails;
            var contact = template?.PaymentSummaryCompanyContactDetails;
            fill(company?.TradingName, company?.CompanyName, contact?.AbnWpn, contact?.AbnBranch ?? 0, contact?.AuthorizedSignatory);
        }

        /// <summary>Sets the amount of the form field whose name the standard field has.</summary>
        private static void SetStandardField(FrmPaymentSummary form, string name, decimal amount)
        {
            // Matching is on the normalised name. "Gross payments", "gross-payments" and "GROSS
            // PAYMENTS" all reach Gross, and "Lump sum payments A (termination)" reaches
            // LumpSumPaymentsATermination.
            switch (Normalise(name))
            {
                case "GROSS":
                // Both spellings of the gross field set the same property.
                case "GROSSPAYMENTS":
                    form.Gross = amount;
                    break;
                case "TOTALTAXWITHHELD":
                    form.TotalTaxWithheld = amount;
                    break;
                case "CDEP":
                    form.CDEP = amount;
                    break;
                case "EXEMPTFOREIGNINCOME":
                    form.ExemptForeignIncome = amount;
                    break;
                case "LUMPSUMPAYMENTSATERMINATION":
                    form.LumpSumPaymentsATermination = amount;
                    break;
                case "LUMPSUMPAYMENTSAREDUNDANCY":
                    form.LumpSumPaymentsARedundancy = amount;
                    break;
                case "LUMPSUMPAYMENTSB":
                    form.LumpSumPaymentsB = amount;
                    break;
                case "LUMPSUMPAYMENTSD":
                    form.LumpSumPaymentsD = amount;
                    break;
                case "LUMPSUMPAYMENTSE1":
                    form.LumpSumPaymentsE1 = amount;
                    break;
                case "LUMPSUMPAYMENTSE2":
                    form.LumpSumPaymentsE2 = amount;
                    break;
                case "LUMPSUMPAYMENTSE3":
                    form.LumpSumPaymentsE3 = amount;
                    break;
            }
        }

        /// <summary>The name in capitals without spaces or punctuation ("Total tax withheld" gives "TOTALTAXWITHHELD").</summary>
        private static string Normalise(string name)
        {
            // A null name gives an empty string. Letters and digits are kept by their Unicode
            // category and then upper-cased with the invariant culture, so the result does not
            // depend on the current culture.
            return new string((name ?? string.Empty).Where(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();
        }

        /// <summary>"Last, First" for an individual, the company name otherwise.</summary>
        private static string GetCardName(PCard card)
        {
            return RepositoryHelper.GetCardNameLastCommaFirst(card.IsIndividual, card.CompanyName, card.Name, card.Name2);
        }
    }
}
