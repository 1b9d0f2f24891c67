using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.API.Entities.TimeBilling;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Utilities.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.DataAccessLayer.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// Wraps API access to Time Billing data
    /// </summary>
    /// <threadsafety static="true" instance="false" />
    /// <preliminary/>
    public partial class PresentationTimeBillingRepository
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PresentationTimeBillingRepository"/> class.
        /// </summary>
        /// <param name="companyFile">The company file.</param>
        internal PresentationTimeBillingRepository(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        /// <summary>
        /// Gets or sets the company file.
        /// </summary>
        /// <value>The company file.</value>
        private ICompanyFile CompanyFile { get; set; }

        /// <summary>
        /// Creates the data context.
        /// </summary>
        private IEFPresentationContext CreateEfDataContext()
        {
            // A fresh context is created for each call; none is shared between methods.
            return DataContextFactory.GetEFContext(CompanyFile);
        }

        /// <summary>
        /// Get all activities in the database.
        /// </summary>
        /// <returns>A read-only list of all activity summaries.</returns>
        /// <exception cref="DataAccessException">Thrown when data access error occurs.</exception>
        public IEnumerable<IActivitySummary> GetActivitySummary()
        {
            using (IEFPresentationContext dataContext = CreateEfDataContext())
            {
                return dataContext.GetTable<PActivity>().Select(activity => new ActivitySummary
                {
                    Id = activity.RecordID,
                    Name = activity.Name,
                    Identifier = activity.Identifier,
                    IsInactive = !activity.IsVisible,
                    Chargeable = activity.Chargeable,
                    UnitType = (ActivityUnit)activity.UnitType
                }).ToList().AsReadOnly();
            }
        }

        /// <summary>
        /// Get all activities of the given unit type in the database.
        /// </summary>
        /// <returns>A read-only list of the matching activity summaries.</returns>
        /// <exception cref="DataAccessException">Thrown when data access error occurs.</exception>
        public IEnumerable<IActivitySummary> GetActivitySummaryByType(ActivityUnit activityType)
        {
            using (IEFPresentationContext dataContext = CreateEfDataContext())
            {
                // ActivityUnit is converted to short so that the comparison matches the stored
                // UnitType column.
                IQueryable<PActivity> dataSource = dataContext.GetTable<PActivity>().Where(activity => activity.UnitType == Convert.ToInt16(activityType));

                return dataSource.Select(activity => new ActivitySummary
                {
                    Id = activity.RecordID,
                    Name = activity.Name,
                    Identifier = activity.Identifier,
                    Chargeable = activity.Chargeable,
                    UnitType = (ActivityUnit)activity.UnitType,
                    IsInactive = !activity.IsVisible
                }).ToList().AsReadOnly();
            }
        }

        /// <summary>
        /// Formats the display name for a card: the company name for non-individuals, "Name, Name2"
        /// only when both parts are set, otherwise Name alone. A null card gives an empty string.
        /// </summary>
        private static string GetCustomerName(PCard card)
        {
            if (card == null)
            {
                return string.Empty;
            }

            if (!card.IsIndividual)
            {
                return card.CompanyName;
            }

            if (!string.IsNullOrEmpty(card.Name2) && !string.IsNullOrEmpty(card.Name))
            {
                return $"{card.Name}, {card.Name2}";
            }

            return card.Name;
        }

        /// <summary>
        /// Gets the already completed (fully billed) activity slip summaries.
        /// </summary>
        /// <param name="customerId">The customer card id.</param>
        /// <param name="providerCardId">The employee card id.</param>
        /// <param name="jobId">The job id.</param>
        /// <param name="allJobs">True to retrieve all jods.</param>
        /// <param name="allEmployees">Whether include all employees.</param>
        /// <returns>Returns list of the already completed activity slips.</returns>
        public IEnumerable<IActivitySlipSummary> GetCompletedActivitySlipSummary(int customerId, int? providerCardId, int? jobId, bool allJobs, bool allEmployees)
        {
            using (IEFPresentationContext dataContext = CreateEfDataContext())
            {
                IQueryable<PActivitySlip> activitySlips = this.GetActivitySlipUsingFilters(customerId, providerCardId, jobId, allJobs, allEmployees, dataContext);

                // The filter helper always returns a query, so the null branch below is not
                // reached by the shown code.
                if (activitySlips != null)
                {
                    // A slip counts as completed only when the remaining amount and the remaining
                    // count are both exactly zero. The remaining amount is Rate times UnitCount
                    // rounded to two places, plus AdjustmentAmount, minus AlreadyBilledAmount.
                    // Example: 1.5 units at 33.333 gives 50.00 after rounding; with no adjustment
                    // and 50.00 already billed, 0 remains.
                    return activitySlips.Where(activitySlip => activitySlip.Activity.Chargeable && (Math.Round(activitySlip.Rate * activitySlip.UnitCount, 2) + activitySlip.AdjustmentAmount - activitySlip.AlreadyBilledAmount) == (decimal)0 && (activitySlip.UnitCount + activitySlip.AdjustmentCount - activitySlip.AlreadyBilledCount) == (decimal)0)
                                .Select(activitySlip => new ActivitySlipSummary
                                    {
                                        Date = activitySlip.Date,
                                        Id = activitySlip.RecordID,
                                        ActivityName = activitySlip.Activity.Name,
                                        ProviderCardName =
                                                          activitySlip.Card.IsIndividual
                                                              ? string.IsNullOrEmpty(activitySlip.Card.Name)
                                                                    ? activitySlip.Card.Name2
                                                                    : activitySlip.Card.Name + ", " + activitySlip.Card.Name2
                                                              : activitySlip.Card.CompanyName,
                                        JobId = activitySlip.JobId,
                                        JobIdentifier = activitySlip.Job != null ? activitySlip.Job.Identifier : string.Empty,
                                        Actual = Math.Round(activitySlip.UnitCount * activitySlip.Rate, 2),
                                        AdjustmentAmount = activitySlip.AdjustmentAmount,
                                        AdjustmentCount = activitySlip.AdjustmentCount,
                                        Billed = Math.Round(activitySlip.UnitCount * activitySlip.Rate, 2) + activitySlip.AdjustmentAmount,
                                        AlreadyBilledCount = activitySlip.AlreadyBilledCount,
                                        Rate = activitySlip.Rate,
                                        UnitCount = activitySlip.UnitCount,
                                        ActivityUnitType = (ActivityUnit)activitySlip.Activity.UnitType
                                    })
                                .ToList()
                                .OrderBy(a => a.Date)
                                .ThenBy(a => a.ActivityId)
                                .ThenBy(a => a.ProviderCardName)
                                .ToList()
                                .AsReadOnly();
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the ActivitySlipSummary for Work in Progress.
        /// </summary>
        /// <param name="customerId">The customer card id.</param>
        /// <param name="providerCardId">The employee card id.</param>
        /// <param name="jobId">The job id.</param>
        /// <param name="allJobs">True to retrieve all jods.</param>
        /// <param name="allEmployees">Whether include all employees.</param>
        /// <returns>Returns list of activity slip for work progress.</returns>
        public IEnumerable<IActivitySlipSummary> GetWorkProgActivitySlipSummary(int customerId, int? providerCardId, int? jobId, bool allJobs, bool allEmployees)
        {
            using (IEFPresentationContext dataContext = CreateEfDataContext())
            {
                // The tax decision is made once per call, before the query, so the projection only
                // captures a constant flag and code id.
                bool isUseCustomerTax = this.IsUseCustomerTaxCode(dataContext, customerId, out int customerTaxCodeId);

                var availableActsHC = this.GetActivitySlipUsingFilters(customerId, providerCardId, jobId, allJobs, allEmployees, dataContext);
                if (availableActsHC != null)
                {
                    // This is the exact complement of the completed filter: a chargeable slip with
                    // either a non-zero remaining amount or a non-zero remaining count is still in
                    // progress. The two lists therefore never share a slip, and together they
                    // cover every chargeable slip that passes the filters.
                    return availableActsHC.Where(activitySlip => activitySlip.Activity.Chargeable && ((Math.Round(activitySlip.Rate * activitySlip.UnitCount, 2) + activitySlip.AdjustmentAmount - activitySlip.AlreadyBilledAmount) != (decimal)0 || (activitySlip.UnitCount + activitySlip.AdjustmentCount - activitySlip.AlreadyBilledCount) != (decimal)0))
                                .Select(activitySlip => new ActivitySlipSummary
                                {
                                    Date = activitySlip.Date,
                                    ProviderCardName = activitySlip.Card.IsIndividual ? (Convert.ToString(activitySlip.Card.Name ?? "") == "" ? activitySlip.Card.Name2 : activitySlip.Card.Name + ", " + activitySlip.Card.Name2) : activitySlip.Card.CompanyName,
                                    Id = activitySlip.RecordID,
                                    ActivityId = activitySlip.ActivityId,
                                    ActivityName = activitySlip.Activity.Name,
                                    JobId = activitySlip.JobId,
                                    JobIdentifier = activitySlip.Job != null ? activitySlip.Job.Identifier : string.Empty,
                                    UnitCount = activitySlip.UnitCount,
                                    Rate = activitySlip.Rate,
                                    AdjustmentAmount = activitySlip.AdjustmentAmount,
                                    AlreadyBilledAmount = activitySlip.AlreadyBilledAmount,
                                    AdjustmentCount = activitySlip.AdjustmentCount,
                                    AlreadyBilledCount = activitySlip.AlreadyBilledCount,
                                    Billable = (activitySlip.AdjustmentAmount + Math.Round(activitySlip.UnitCount * activitySlip.Rate, 2)) - activitySlip.AlreadyBilledAmount,
                                    Bill = (activitySlip.AdjustmentAmount + Math.Round(activitySlip.UnitCount * activitySlip.Rate, 2)) - activitySlip.AlreadyBilledAmount,
                                    Tax = isUseCustomerTax ? customerTaxCodeId : activitySlip.Activity.TaxCode.RecordID,
                                    Notes = activitySlip.Notes,
                                    CustomerId = activitySlip.CustomerId
                                })
                                .OrderBy(activitySlip => activitySlip.Date)
                                .ThenBy(activitySlip => activitySlip.ActivityName)
                                .ThenBy(activitySlip => activitySlip.ProviderCardName).ToList().AsReadOnly();
                }

                return null;
            }
        }

        /// <summary>
        /// Get whether to use the customer tax code.
        /// </summary>
        private bool IsUseCustomerTaxCode(IEFPresentationContext dataContext, int customerId, out int taxCodeId)
        {
            // A customer with no selling details row behaves like one that does not use a customer
            // tax code; the out value is then 0.
            var custSellingDetails = dataContext.GetTable<PCustomerSellingDetails>().Where(details => details.CustomerId == customerId).FirstOrDefault();

            if (custSellingDetails != null)
            {
                if (custSellingDetails.UseCustomerTaxCode)
                {
                    taxCodeId = custSellingDetails.TaxCodeId;
                    return true;
                }
            }

            taxCodeId = 0;
            return false;
        }

        /// <summary>
        /// Gets the activity slip using filters.
        /// </summary>
        /// <param name="customerId">The customer card id.</param>
        /// <param name="providerCardId">The employee card id.</param>
        /// <param name="jobId">The job id.</param>
        /// <param name="allJobs">True to retrieve all jods.</param>
        /// <param name="allEmployees">Whether include all employees.</param>
        /// <param name="context">The database context.</param>
        /// <returns>Returns the list of available activity slip using filters.</returns>
        private IQueryable<PActivitySlip> GetActivitySlipUsingFilters(int customerId, int? providerCardId, int? jobId, bool allJobs, bool allEmployees, IEFPresentationContext context)
        {
            return GetActivitySlipsWithContext(context, customerId, providerCardId, jobId, allJobs, allEmployees);
        }

        /// <summary>
        /// Builds a search query on the basis of supplied parameter and returns the resulting <see cref="PActivitySlip"/> query to caller.
        /// </summary>
        /// <param name="customerId">The customer id.</param>
        /// <param name="providerCardId">The provider card id.</param>
        /// <param name="jobId">The job id.</param>
        /// <param name="allJobs">Whether to include all jobs.</param>
        /// <param name="allEmployees">Whether to include all employees.</param>
        /// <returns>A query of <see cref="PActivitySlip"/> records which satisfies supplied parameters.</returns>
        private IQueryable<PActivitySlip> GetActivitySlipsWithContext(IEFPresentationContext dataContext, int customerId, int? providerCardId, int? jobId, bool allJobs, bool allEmployees)
        {
            var activitySlips = dataContext.GetTable<PActivitySlip>();

            var customerExpression = PredicateBuilder.True<PActivitySlip>();
            // The filters start from an always-true predicate and are ANDed on. The customer
            // filter always applies; the employee and job filters are added only when their "all"
            // flag is false.
            customerExpression = customerExpression.And(c => c.CustomerId == customerId);

            if (!allEmployees)
            {
                // When allEmployees is false, a null providerCardId is passed through to the
                // comparison unchanged.
                customerExpression = customerExpression.And(c => c.ProviderCardId == providerCardId);
            }

            if (!allJobs)
            {
                // When allJobs is false, a null jobId is passed through to the comparison
                // unchanged.
                customerExpression = customerExpression.And(c => c.JobId == jobId);
            }

            return activitySlips.Where(customerExpression);
        }

        /// <summary>
        /// Gets the timesheet summary.
        /// </summary>
        /// <param name="employeeId">The employee id.</param>
        /// <param name="startDate">The timesheet start date.</param>
        /// <param name="endDate">The timesheet end date.</param>
        /// <returns>A list of timesheet summary objects.</returns>
        public IEnumerable<ITimesheetSummary> GetTimesheetSummary(int employeeId, DateTime? initialDate, DateTime startDate, DateTime endDate)
        {
            using (IEFPresentationContext dataContext = CreateEfDataContext())
            {
                var provider = dataContext.GetTable<PCompanyPreferences>().FirstOrDefault();

                if (provider != null && provider.UseTimesheetsAction == 0)
                {
                    // Slips count as timesheet entries only when they carry an hourly payroll
                    // category and the company preference UseTimesheetsAction is 0; otherwise the
                    // method returns null rather than an empty list, so callers must test for
                    // null.
                    return (from activitySlip in dataContext.GetTable<PActivitySlip>()
                            where activitySlip.Date >= startDate.StartOfDay() &&
                                  activitySlip.Date < endDate.StartOfNextDay() &&
                                  activitySlip.ProviderCardId == employeeId &&
                                  activitySlip.HourlySalaryPayrollCategoryId != null
                            select new TimesheetSummary
                            {
                                Id = activitySlip.RecordID,
                                Date = GetCurrentWeekDate(initialDate, activitySlip.Date, startDate.StartOfDay()),
                                PayrollCategory = Convert.ToInt32(activitySlip.HourlySalaryPayrollCategoryId),
                                Activity = activitySlip.ActivityId,
                                Customer = activitySlip.CustomerId,
                                Job = activitySlip.JobId,
                                Hour = activitySlip.UnitCount,
                                HoursPaid = activitySlip.PaidToEmployeeAmount,
                                Notes = activitySlip.Notes,
                                StartStopDescription = activitySlip.StartStopDescription
                            }).ToList().AsReadOnly();
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the previous timesheet date.
        /// </summary>
        /// <param name="employeeId">The employee id.</param>
        /// <param name="startDate">The days start date.</param>
        /// <returns>The previous timesheet date for the employee or null.</returns>
        public DateTime? GetPreviousTimesheetDate(int employeeId, DateTime startDate)
        {
            using (IEFPresentationContext dataContext = CreateEfDataContext())
            {
                var provider = dataContext.GetTable<PCompanyPreferences>().FirstOrDefault();

                if (provider != null && provider.UseTimesheetsAction == 0)
                {
                    var timesheetSummary = (from activitySlip in dataContext.GetTable<PActivitySlip>()
                                            where activitySlip.Date < startDate.StartOfDay() &&
                                                  activitySlip.ProviderCardId == employeeId &&
                                                  activitySlip.HourlySalaryPayrollCategoryId != null
                                            orderby activitySlip.Date descending
                                            select new TimesheetSummary
                                            {
                                                Id = activitySlip.RecordID,
                                                Date = activitySlip.Date,
                                                PayrollCategory = Convert.ToInt32(activitySlip.HourlySalaryPayrollCategoryId),
                                                Activity = activitySlip.ActivityId,
                                                Customer = activitySlip.CustomerId,
                                                Job = activitySlip.JobId,
                                                Hour = activitySlip.UnitCount,
                                                HoursPaid = activitySlip.PaidToEmployeeAmount,
                                                Notes = activitySlip.Notes,
                                                StartStopDescription = activitySlip.StartStopDescription
                                            }).FirstOrDefault();

                    if (timesheetSummary != null)
                    {
                        return timesheetSummary.Date;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the current week date.
        /// </summary>
        /// <param name="initialDate">The initial date.</param>
        /// <param name="exisitingSummaryDate">The existing timesheet date.</param>
        /// <param name="startDate">The start date.</param>
        /// <returns>The current days timesheet date.</returns>
        private static DateTime GetCurrentWeekDate(DateTime? initialDate, DateTime exisitingSummaryDate, DateTime startDate)
        {
            // Shifts a slip's date into the week that begins at initialDate, keeping its offset
            // from the start of the queried period. Example: startDate 3 June, slip dated 5 June,
            // initialDate 10 June gives 12 June. With no initialDate the slip's own date is
            // returned unchanged.
            return initialDate.HasValue ? (DateTime)(initialDate + (exisitingSummaryDate - startDate)) : exisitingSummaryDate;
        }
    }
}
