/*
 * Builds an employee's timesheet view by merging entries from the time-billing repository and the
 * payroll repository into one list ordered by date. GetTimesheetSummary queries both sources with
 * the same employee and dates and combines their results. GetPreviousTimesheetSummary first asks
 * both sources for a previous timesheet date relative to startDate and keeps the later one. It
 * then calls GetTimesheetSummary for the seven-day week anchored on that date. Each query uses a
 * new repository built from the shared CompanyFile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.ServiceModel;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    [RegisterProfiledType(typeof(IPresentationTimesheetService))]
    [EndpointContract(typeof(IPresentationTimesheetService))]
    public class PresentationTimesheetService : IPresentationTimesheetService
    {
        public PresentationTimesheetService(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        public IApplication Application
        {
            get { return CompanyFile.Application; }
        }

        public ICompanyFile CompanyFile { get; private set; }

        /// <summary>
        /// The merged result is sorted and then materialised with ToList. Because OrderBy is
        /// stable, entries sharing a Date keep time-billing entries ahead of payroll entries. The
        /// method returns null only when both sources return null.
        /// </summary>
        public IEnumerable<ITimesheetSummary> GetTimesheetSummary(int employeeId, DateTime? initialDate, DateTime startDate, DateTime endDate)
        {
            IEnumerable<ITimesheetSummary> activities = new PresentationTimeBillingRepository(CompanyFile).GetTimesheetSummary(employeeId, initialDate, startDate, endDate);
            IEnumerable<ITimesheetSummary> payroll = new PresentationPayrollRepository(CompanyFile).GetTimesheetSummary(employeeId, initialDate, startDate, endDate);

            // A null payroll result is treated as empty when activities is not null, so Concat
            // never receives a null argument.
            if(activities == null)
            {
                return payroll != null ? payroll.OrderBy(x => x.Date).ToList() : null;
            }

            return activities.Concat(payroll ?? Enumerable.Empty<ITimesheetSummary>()).OrderBy(x => x.Date).ToList();
        }

        public IEnumerable<ITimesheetSummary> GetPreviousTimesheetSummary(int employeeid, DateTime startDate)
        {
            var dtTimeBillingLastEndDate = new PresentationTimeBillingRepository(CompanyFile).GetPreviousTimesheetDate(employeeid, startDate);
            var dtPayrollLastEndDate = new PresentationPayrollRepository(CompanyFile).GetPreviousTimesheetDate(employeeid, startDate);

            DateTime lastEndDate;

            // When both sources have a date, the later one wins. For example, if the time-billing
            // date is later, Compare returns a positive value and that date is used. On a tie the
            // two values are equal, and payroll's is taken.
            if(dtTimeBillingLastEndDate.HasValue && dtPayrollLastEndDate.HasValue)
            {
                var comparisonResult = DateTime.Compare((DateTime) dtTimeBillingLastEndDate, (DateTime) dtPayrollLastEndDate);

                if(comparisonResult == 0)
                {
                    lastEndDate = (DateTime)dtPayrollLastEndDate;
                }
                else if(comparisonResult < 0)
                {
                    lastEndDate = (DateTime)dtPayrollLastEndDate;
                }
                else
                {
                    lastEndDate = (DateTime)dtTimeBillingLastEndDate;
                }
            }
            else if(dtPayrollLastEndDate != null)
            {
                lastEndDate = (DateTime) dtPayrollLastEndDate;
            }
            else if(dtTimeBillingLastEndDate != null)
            {
                lastEndDate = (DateTime) dtTimeBillingLastEndDate;
            }
            else
            {
                // Neither source has a previous date, so there is no earlier timesheet to build.
                return null;
            }

            // The week is anchored on the chosen date using startDate's weekday, then the seven
            // days from startWeek through startWeek.AddDays(6) are requested. The original
            // startDate is forwarded as initialDate.
            DateTime startWeek = DateUtility.GetStartOfWeek(lastEndDate, startDate.DayOfWeek);
            return GetTimesheetSummary(employeeid, startDate, startWeek, startWeek.AddDays(6)).ToList();
        }
    }
}
