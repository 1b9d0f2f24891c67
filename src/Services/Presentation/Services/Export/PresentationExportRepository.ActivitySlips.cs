/*
 * Reads every activity slip through a data context it opens and disposes itself, turns each into a
 * detail row ordered by date then identifier, and then attaches the tags of the slip's provider
 * card. The provider card id travels beside each detail in an anonymous pair, so the tag lookup
 * can happen in memory after the query has run.
 */
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export;

namespace VALNEVIK.Huxley.Services.Presentation.Services.Export
{
    public partial class PresentationExportRepository : BasePresentationRepository
    {
        /// <summary>
        /// Every activity slip in date and identifier order, with the tags of the employee (or
        /// supplier) card that provided it; an empty list where that card has none. The caller
        /// filters by date and tags.
        /// </summary>
        public IEnumerable<IActivitySlipDetail> GetActivitySlips()
        {
            // Everything is materialized with ToList before the context is disposed at the end of
            // this block.
            using (var dataContext = CreateEFDataContext())
            {
                var tags = GetTags(dataContext);
                IQueryable<PActivitySlip> slips = dataContext.GetTable<PActivitySlip>();
                // Individual customers read "Name, Name2", for example "Smith, Jo", while
                // companies give CompanyName. TagsList starts empty so slips of untagged cards
                // still get a list.
                var details = slips
                    .OrderBy(s => s.Date)
                    .ThenBy(s => s.Identifier)
                    .Select(s => new
                    {
                        s.ProviderCardId,
                        Detail = new ActivitySlipDetail
                        {
                            SlipId = s.Identifier,
                            Date = s.Date,
                            EmployeeLastName = s.Card.IsIndividual ? s.Card.Name : s.Card.CompanyName,
                            EmployeeFirstName = s.Card.Name2,
                            CustomerName = s.Customer.IsIndividual ? s.Customer.Name + ", " + s.Customer.Name2 : s.Customer.CompanyName,
                            ActivityId = s.Activity.Identifier,
                            JobId = s.Job.Identifier,
                            Units = s.UnitCount,
                            Rate = s.Rate,
                            Notes = s.Notes,
                            TagsList = new List<string>()
                        }
                    })
                    .ToList();
                foreach (var slip in details)
                {
                    List<string> cardTags;
                    // The dictionary's list is assigned, not copied, so all slips of the same card
                    // share one list instance.
                    if (tags.TryGetValue(slip.ProviderCardId, out cardTags))
                        slip.Detail.TagsList = cardTags;
                }

                return details.Select(s => s.Detail).Cast<IActivitySlipDetail>().ToList();
            }
        }
    }
}
