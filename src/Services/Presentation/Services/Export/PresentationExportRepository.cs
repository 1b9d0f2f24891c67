/*
 * Reads presentation data for export through Entity Framework contexts obtained from the factory
 * held by the base repository. GetCustomList and GetJob each open a presentation context, project
 * its rows into export detail objects, and materialize them with ToList before the using block
 * disposes the context. The two GetTags overloads join cards to tags through the mapping table,
 * for the normal or the flat context, and return each card's tags sorted. GetAccounts instead
 * works on a context the caller supplies and owns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export;

namespace VALNEVIK.Huxley.Services.Presentation.Services.Export
{
    public partial class PresentationExportRepository : BasePresentationRepository
    {
        private const string Layout = "Layout";
        private bool? _useAlphaAccountIdentifiers;

        /// <summary>
        /// The internal constructor passes only the company file to the base, while the public one
        /// also passes the factory that both context helpers read from
        /// PresentationDataContextFactory.
        /// </summary>
        internal PresentationExportRepository(VALNEVIK.Huxley.API.Core.ICompanyFile companyFile)
            : base(companyFile)
        {
        }

        public PresentationExportRepository(VALNEVIK.Huxley.API.Core.ICompanyFile companyFile, VALNEVIK.Huxley.Services.Presentation.Core.IPresentationDataContextFactory presentationDataContextFactory)
            : base(companyFile, presentationDataContextFactory)
        {
        }

        #region Helper methods

        /// <summary>
        /// Creates EF DataContext
        /// </summary>
        /// <returns>Returns EF DataContext</returns>
        private IEFPresentationContext CreateEFDataContext()
        {
            // Callers in this class wrap the returned context in a using block, so it is disposed
            // when they finish.
            return PresentationDataContextFactory.GetEFPresentationContext(CompanyFile);
        }
        
        /// <summary>
        /// Creates EF flat DataContext
        /// </summary>
        /// <returns>Returns EF flat DataContext</returns>
        private IEFFlatPresentationContext CreateEFFlatDataContext()
        {
            return PresentationDataContextFactory.GetEFFlatPresentationContext(CompanyFile);
        }

        /// <summary>
        /// Gets the tags.
        /// </summary>
        /// <param name="dataContext">The data context.</param>
        /// <returns>Dictionary card and the tags list.</returns>
        private Dictionary<int, List<string>> GetTags(IEFPresentationContext dataContext)
        {
            // Both joins are inner joins, so cards with no tag mapping get no key. AsEnumerable
            // moves grouping and sorting into memory. For example, card 7 mapped to tags "b" and
            // "a" yields 7 -> ["a", "b"]. A tag mapped twice to one card appears twice.
            return dataContext.GetTable<PCard>()
                .Join(dataContext.GetTable<PCardTagMapping>(), c => c.RecordID, m => m.CardId, (c, m) => new { c, m })
                .Join(dataContext.GetTable<PTag>(), h => h.m.TagId, t => t.RecordID, (h, t) => new { cardid = h.c.RecordID, tag = t.Tag1 })
                .AsEnumerable()
                .GroupBy(x => x.cardid)
                .ToDictionary(x => x.Key, x => x.Select(y => y.tag).OrderBy(o => o).ToList());
        }

        /// <summary>
        /// Gets the flat tags.
        /// </summary>
        /// <param name="dataContext">The data context.</param>
        /// <returns>Dictionary card and the tags list.</returns>
        private Dictionary<int, List<string>> GetTags(IEFFlatPresentationContext dataContext)
        {
            // This is the same join, grouping and sorting as the other overload, run over the flat
            // card, mapping and tag tables.
            return dataContext.GetTable<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFCard>()
                .Join(dataContext.GetTable<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFCardTagMapping>(), c => c.RecordID, m => m.CardId, (c, m) => new { c, m })
                .Join(dataContext.GetTable<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFTag>(), h => h.m.TagId, t => t.RecordID, (h, t) => new { cardid = h.c.RecordID, tag = t.Tag1 })
                .AsEnumerable()
                .GroupBy(x => x.cardid)
                .ToDictionary(x => x.Key, x => x.Select(y => y.tag).OrderBy(o => o).ToList());
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Gets the static lists.
        /// </summary>
        /// <returns>Returns list of static list from database.</returns>
        public IEnumerable<ICustomListDetails> GetCustomList()
        {
            using (var dataContext = CreateEFDataContext())
            {
                // The inner join yields one row per list value, so a list with three values gives
                // three rows sharing one CustomListId, and a list with no values is left out.
                // ListIndex is shifted by one, so a stored 0 is exported as 1.
                var query = dataContext.GetTable<PCustomList>()
                    .Join(dataContext.GetTable<PCustomListValue>(), c => c.RecordID, v => v.CustomListRecordId, (c, v) => new CustomListDetails
                    {
                        CustomListId = c.RecordID,
                        Type = (CustomListType)c.ListType,
                        ListIndex = (c.ListIndex + 1),
                        Value = v.Value,
                        UpdateName = string.Empty
                    });

                // ToList runs the query while the context is still open. A deferred query returned
                // here would run only after disposal.
                return query.Cast<ICustomListDetails>().ToList();
            }
        }

        /// <summary>
        /// Gets the list of accounts
        /// </summary>
        /// <param name="dataContext">The data context.</param>
        /// <returns>Returns the list of accounts</returns>
        public IEnumerable<IAccountDetails> GetAccounts(IEFPresentationContext dataContext)
        {
            // This method neither creates nor disposes a context; the caller keeps ownership of
            // the one it passes in.
            return GetAccountsInfo(dataContext);
        }

        /// <summary>
        /// Gets the list of jobs
        /// </summary>
        /// <returns>Returns the list of jobs</returns>
        public IEnumerable<IJobDetail> GetJob()
        {
            using (var dataContext = CreateEFDataContext())
            {
                // Flags become letters. IsInActive is the inverse of IsActive, so an active job
                // gets "N". Header jobs report 0 percent. An individual customer shows as "Name,
                // Name2", and any other customer shows its company name.
                var query = dataContext.GetTable<PJob>().Select(j => new JobDetail
                {
                    Identifier = j.Identifier,
                    Name = j.Name,
                    Description = j.Description,
                    Contact = j.Contact,
                    Manager = j.Manager,
                    IsTrackingReimbursements = j.IsTrackReimbursements ? "Y" : "N",
                    IsHeader = j.IsHeader ? "H" : "D",
                    IsInActive = j.IsActive ? "N" : "Y",
                    StartDate = j.StartDate,
                    EndDate = j.EndDate,
                    PercentCompleted = j.IsHeader ? 0d : j.PercentCompleted,
                    CustomerCardId = j.Card.IsIndividual ? j.Card.Name + ", " + j.Card.Name2 : j.Card.CompanyName,
                    ParentJobId = j.ParentPtrJob.Identifier
                });

                // The query is materialized here, before the context is disposed, for the same
                // reason as in GetCustomList.
                return query.Cast<IJobDetail>().ToList();
            }
        }

        #endregion
    }
}
