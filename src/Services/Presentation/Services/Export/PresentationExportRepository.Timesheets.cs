/*
 * Builds the timesheet export in two passes. First, a database query turns each timesheet entry,
 * in date then record id order, into a detail row paired with its employee id. Then an in-memory
 * loop replaces each row's empty tag list with that employee's tags from the GetTags lookup. The
 * employee id travels alongside the row only to key that lookup and is dropped from what is
 * returned.
 */
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export;

namespace VALNEVIK.Huxley.Services.Presentation.Services.Export
{
    public partial class PresentationExportRepository : BasePresentationRepository
    {
        /// <summary>
        /// One row per timesheet entry in date order, with the employee card's tags (an empty list
        /// where it has none); the caller filters by date and tags.
        /// </summary>
        public IEnumerable<ITimeSheetDetail> GetTimesheets(IEFPresentationContext dataContext)
        {
            var tags = GetTags(dataContext);
            IQueryable<PTimesheetEntry> entries = dataContext.GetTable<PTimesheetEntry>();
            // ToList materialises the rows so the loop below can assign TagsList on them. For an
            // individual customer card with Name Smith and Name2 Jo, CustomerName becomes "Smith,
            // Jo"; for any other card it is CompanyName.
            var details = entries
                .OrderBy(e => e.Date)
                .ThenBy(e => e.RecordID)
                .Select(e => new
                {
                    e.EmployeeId,
                    Detail = new TimeSheetDetail
                    {
                        EmployeeLastName = e.Employee.IsIndividual ? e.Employee.Name : e.Employee.CompanyName,
                        EmployeeFirstName = e.Employee.Name2,
                        EmployeeCardIdentifier = e.Employee.CardIdentifier,
                        Date = e.Date,
                        PayrollCategory = e.PayrollCategory.Description,
                        JobNumber = e.Job.Identifier,
                        CustomerName = e.Card.IsIndividual ? e.Card.Name + ", " + e.Card.Name2 : e.Card.CompanyName,
                        Hours = e.Hours,
                        Notes = e.Notes,
                        StartStopDescription = e.StartStopDescription,
                        TagsList = new List<string>()
                    }
                })
                .ToList();
            // Employees missing from the lookup keep the empty list created in the projection.
            // Rows of the same employee all end up holding the one list instance taken from the
            // lookup.
            foreach (var entry in details)
            {
                List<string> cardTags;
                if (tags.TryGetValue(entry.EmployeeId, out cardTags))
                    entry.Detail.TagsList = cardTags;
            }
            return details.Select(e => e.Detail).Cast<ITimeSheetDetail>().ToList();
        }
    }
}
