/*
 * Reads payment summary sessions and employee payment summary lines through a presentation data
 * context bound to one company file, and reshapes them for reporting. AddDefaultLines merges an
 * employee's stored lines with a reporting specification template, filling gaps with typed blank
 * lines built by CreateEmployeeLineFromTemplate. The two Build methods run one lookup per distinct
 * session id and key the results by that id. ResetFbtFieldNamesIfExempt relabels fringe benefit
 * fields in place on a result list.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.API.Core;
    using VALNEVIK.Huxley.DataAccessLayer;
    using VALNEVIK.Huxley.Domain.LLBLGen;
    using VALNEVIK.Huxley.Presentation.API;
    using VALNEVIK.Huxley.Presentation.Core;
    using VALNEVIK.Huxley.Presentation.Entities.EF;
    using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Payroll;
    using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll;
    using VALNEVIK.Huxley.ServiceModel;
    using VALNEVIK.Huxley.Utilities;
    using SD.LLBLGen.Pro.ORMSupportClasses;

    public partial class PresentationPaymentSummariesRepository
    {
        public PresentationPaymentSummariesRepository(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        private ICompanyFile CompanyFile { get; set; }

        /// <summary>
        /// Uses the company file stored by the constructor; callers pass the returned context into
        /// the Build methods.
        /// </summary>
        private IEFPresentationContext CreateEFDataContext()
        {
            return DataContextFactory.GetEFContext(CompanyFile);
        }

        // Replaces "Reportable Fringe Benefit" with "Other Reportable Fringe Benefits" when there is an
        // "Exempt Reportable Fringe Benefit" payment summary item with a positive amount.
        private List<RptEmployeePaymentSummaryFields> ResetFbtFieldNamesIfExempt(List<RptEmployeePaymentSummaryFields> resultsList)
        {
            // Only a positive exempt amount triggers the rename, so a zero or negative exempt line
            // leaves every name unchanged; items are renamed in place and the same list is
            // returned.
            if (resultsList.Any(psf => psf.Name == "Exempt Reportable Fringe Benefit" && psf.Amount > 0))
            {
                resultsList.Where(psf => psf.Name == "Reportable Fringe Benefit").ForEach(psf => psf.Name = "Other Reportable Fringe Benefits");
            }

            return resultsList;
        }

        private void AddDefaultLines(int employeePaymentSummaryId, IList<PReportableEmployeePaymentSummaryField> lines, PElectronicReportingSpecificationDataTemplate template)
        {
            // Both lists are sorted by field id so that positions can be compared index by index
            // against the template.
            var templateLines = template.ReportablePaymentSummaryField.OrderBy(f => f.RecordID).ToList();
            var paymentSummaryEmployeeExistingLines = lines.OrderBy(f => f.ReportablePaymentSummaryFieldId).ToList();

            for (var index = 0; index < templateLines.Count; index++)
            {
                var templateLine = templateLines[index];
                // Past the end of the stored lines this yields null, so missing trailing fields
                // are appended. For example, template ids 1,2,3 and stored ids 1,3: index 1 holds
                // 3, not 2, so a line for 2 is inserted there, shifting 3 to index 2, where it
                // then matches.
                var employeeSummaryField = paymentSummaryEmployeeExistingLines.ElementAtOrDefault(index);
                if (employeeSummaryField == null || employeeSummaryField.ReportablePaymentSummaryFieldId != templateLine.RecordID)
                {
                    employeeSummaryField = CreateEmployeeLineFromTemplate(templateLine);
                    employeeSummaryField.ReportablePaymentSummaryFieldId = templateLine.RecordID;
                    employeeSummaryField.EmployeePaymentSummaryId = employeePaymentSummaryId;
                    paymentSummaryEmployeeExistingLines.Insert(index, employeeSummaryField);
                }
            }

            // Stored lines whose ids are not in the template, or are duplicated, survive the loop
            // as extras and fail this check; with template 1,2 and stored 1,1 the loop yields
            // 1,2,1, which does not match, so it throws.
            if (!paymentSummaryEmployeeExistingLines.Select(a => a.ReportablePaymentSummaryFieldId).SequenceEqual(templateLines.Select(a => a.RecordID)))
            {
                throw new HuxleyApplicationException("Invalid merge from a template");
            }

            // The caller's list is only replaced after the check passes, because the merge works
            // on a copy; a failed merge leaves it as it was.
            lines.Clear();
            lines.AddRange(paymentSummaryEmployeeExistingLines);
        }

        private static PReportableEmployeePaymentSummaryField CreateEmployeeLineFromTemplate(PReportablePaymentSummaryField templateLine)
        {
            // Type is stored as an int and compared against PayLineType values; any other value
            // throws.
            switch (templateLine.Type)
            {
                case (int)PayLineType.NameablePaymentSummaryField:
                    return new PNameableEmployeePaymentSummaryField();
                case (int)PayLineType.StandardPaymentSummaryField:
                    return new PStandardEmployeePaymentSummaryField();
                case (int)PayLineType.SuperPaymentSummaryField:
                    return new PSuperannuationEmployeePaymentSummaryField();
                case (int)PayLineType.FringeBenefitPaymentSummaryField:
                    return new PFringeBenefitEmployeePaymentSummaryField();
                case (int)PayLineType.ExemptFringeBenefitPaymentSummaryField:
                    return new PExemptFringeBenefitEmployeePaymentSummaryField();
                default:
                    throw new HuxleyApplicationException("Invalid line type");
            }
        }

        private Dictionary<int, PPaymentSummarySession> BuildReportSpecBySession(IEFPresentationContext dataContext, IEnumerable<int> sessionIds)
        {
            var result = new Dictionary<int, PPaymentSummarySession>();

            // Distinct means a repeated session id is queried once. The inner join drops sessions
            // without a matching specification record, so FirstOrDefault stores null for that id.
            foreach (var sessionId in sessionIds.Distinct())
            {
                var paySummSessQuery =
                    from paySummSess in dataContext.GetTable<PPaymentSummarySession>()
                    join e in dataContext.GetTable<PElectronicReportingSpecification>()
                        on paySummSess.ElectronicReportingSpecificationId equals e.RecordID
                    where paySummSess.RecordID == sessionId
                    select paySummSess;

                var paymentSummarySession = paySummSessQuery.FirstOrDefault();

                result[sessionId] = paymentSummarySession;
            }

            return result;
        }

        private Dictionary<int, List<PReportableEmployeePaymentSummaryField>> BuildReportableEmployeePaymentSummaryFieldsBySession(IEFPresentationContext dataContext, IEnumerable<int> sessionIds)
        {
            var result = new Dictionary<int, List<PReportableEmployeePaymentSummaryField>>();

            foreach (var sessionId in sessionIds.Distinct())
            {
                // ToList turns each session's fields into a list before it is stored under that
                // session id.
                result[sessionId] = GetReportableEmployeePaymentSummaryFields(dataContext, sessionId).ToList();
            }

            return result;
        }
    }
}
