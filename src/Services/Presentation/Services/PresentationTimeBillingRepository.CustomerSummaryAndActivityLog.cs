using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// The customers with time to bill and the activity log of a provider.
    /// </summary>
    public partial class PresentationTimeBillingRepository
    {
        /// <summary>
        /// The customers that have chargeable activity slips with something left to bill, one row
        /// a customer with the amount (Billable) and units (UnitCount) left to bill, by name.
        /// </summary>
        public IEnumerable<IActivitySlipSummary> GetCustomerSummary()
        {
            // Only slips with a customer whose activity is chargeable are read. The arithmetic
            // runs in memory after ToList.
            using (var dataContext = CreateEfDataContext())
            {
                // Amount = round(Rate × UnitCount, 2) + adjustment − already billed. Example: a
                // rate of 45.50 for 1.5 units gives 68.25, and after 20.00 already billed, 48.25
                // is left. A slip is kept while either its amount or its units left is non-zero.
                var slips = dataContext.GetTable<PActivitySlip>()
                    .Where(slip => slip.CustomerId != null && slip.Activity.Chargeable)
                    .Select(slip => new
                    {
                        CustomerId = slip.CustomerId.Value,
                        slip.Rate,
                        slip.UnitCount,
                        slip.AdjustmentAmount,
                        slip.AdjustmentCount,
                        slip.AlreadyBilledAmount,
                        slip.AlreadyBilledCount
                    })
                    .ToList()
                    .Select(slip => new
                    {
                        slip.CustomerId,
                        Amount = Math.Round(slip.Rate * slip.UnitCount, 2) + slip.AdjustmentAmount - slip.AlreadyBilledAmount,
                        Units = slip.UnitCount + slip.AdjustmentCount - slip.AlreadyBilledCount
                    })
                    .Where(slip => slip.Amount != 0 || slip.Units != 0)
                    .GroupBy(slip => slip.CustomerId)
                    .ToList();

                var customerIds = slips.Select(g => g.Key).ToList();
                // Only the cards of customers with something to bill are loaded, in one query.
                var customers = dataContext.GetTable<PCard>()
                    .Where(card => customerIds.Contains(card.RecordID))
                    .ToDictionary(card => card.RecordID);

                // A customer id without a card row passes null to GetCustomerName. Id breaks ties
                // between equal names, so the order is stable.
                return slips
                    .Select(g => new ActivitySlipSummary
                    {
                        Id = g.Key,
                        CustomerId = g.Key,
                        CustomerName = GetCustomerName(customers.TryGetValue(g.Key, out PCard card) ? card : null),
                        Billable = g.Sum(slip => slip.Amount),
                        UnitCount = g.Sum(slip => slip.Units)
                    })
                    .OrderBy(s => s.CustomerName)
                    .ThenBy(s => s.Id)
                    .Cast<IActivitySlipSummary>()
                    .ToList()
                    .AsReadOnly();
            }
        }

        /// <summary>
        /// The activity slips of one provider dated from fromDate to toDate (both days in full), in
        /// date order.
        /// </summary>
        public IEnumerable<IActivityLogSummary> GetActivityLogSummary(int providerCardId, DateTime fromDate, DateTime toDate)
        {
            var fromDay = fromDate.Date;
            // toDay is midnight after toDate, used as an exclusive bound. A toDate at 15:00 still
            // takes in that whole day.
            var toDay = toDate.Date.AddDays(1);
            using (var dataContext = CreateEfDataContext())
            {
                // A slip without a job gets an empty JobIdentifier rather than null.
                var slips = dataContext.GetTable<PActivitySlip>()
                    .Where(slip => slip.ProviderCardId == providerCardId && slip.Date >= fromDay && slip.Date < toDay)
                    .Select(slip => new
                    {
                        slip.RecordID,
                        slip.Date,
                        slip.ActivityId,
                        ActivityName = slip.Activity.Name,
                        slip.CustomerId,
                        slip.Customer,
                        slip.JobId,
                        JobIdentifier = slip.Job != null ? slip.Job.Identifier : string.Empty,
                        slip.UnitCount,
                        slip.Rate,
                        slip.ElapsedTime,
                        slip.StartStopDescription,
                        slip.Notes
                    })
                    .ToList();

                // Sorting is in memory, by date and then id for slips on the same date.
                return slips
                    .Select(slip => new ActivityLogSummary
                    {
                        Id = slip.RecordID,
                        Date = slip.Date,
                        ActivityId = slip.ActivityId,
                        ActivityName = slip.ActivityName,
                        CustomerId = slip.CustomerId,
                        CustomerName = GetCustomerName(slip.Customer),
                        JobId = slip.JobId,
                        JobIdentifier = slip.JobIdentifier,
                        UnitCount = slip.UnitCount,
                        Rate = slip.Rate,
                        ElapsedTime = slip.ElapsedTime,
                        StartStopDescription = slip.StartStopDescription,
                        Notes = slip.Notes
                    })
                    .OrderBy(slip => slip.Date)
                    .ThenBy(slip => slip.Id)
                    .Cast<IActivityLogSummary>()
                    .ToList()
                    .AsReadOnly();
            }
        }
    }
}
