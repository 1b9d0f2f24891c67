/*
 * Exports general journal entries from the flat presentation context, rewriting each entry's
 * AccountId into the formatted identifier. GetAllItems returns every entry. GetItems narrows the
 * entries by an optional inclusive from date and to date taken from its criteria. Each call opens
 * and disposes its own context, and both methods turn the query into a list before that happens.
 */
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Export;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;
using VALNEVIK.Huxley.Presentation.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.ServiceModel;

namespace VALNEVIK.Huxley.Services.Presentation.Services.Export
{
    [RegisterProfiledType(typeof(IGeneralJournalPresentationExportService), VALNEVIK.Huxley.API.Configuration.ProductCode.Global, VALNEVIK.Huxley.API.Configuration.ComplianceRegion.Global)]
    [EndpointContract(typeof(IGeneralJournalPresentationExportService))]
    public class GeneralJournalPresentationExportService : PresentationExportService<IGeneralJournalDetail>, VALNEVIK.Huxley.Presentation.API.Export.IGeneralJournalPresentationExportService
    {
        public GeneralJournalPresentationExportService(ICompanyFile companyFile) : base(companyFile)
        {

        }

        /// <summary>
        /// Uses the flat context rather than the nested one used for accounts; each call returns a
        /// new instance owned by the caller.
        /// </summary>
        private IEFFlatPresentationContext CreateEFDataContext()
        {
            return VALNEVIK.Huxley.Presentation.Core.DataContextFactory.GetEFFlatContext(CompanyFile);
        }

        /// <summary>
        /// Get all items for export
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IGeneralJournalDetail> GetAllItems()
        {
            using (var dataContext = CreateEFDataContext())
            {
                PresentationExportRepository presentationExportRepository = new PresentationExportRepository(CompanyFile);
                // Turned into a list first so ForEach can rewrite AccountId in place while the
                // context is still open.
                var journalDetails = presentationExportRepository.GetGeneralJournalEntries(dataContext).ToList();
                journalDetails.ForEach(i => i.AccountId = presentationExportRepository.GetFormattedAccountIdentifier(CompanyFile, i.AccountId, true));
                return journalDetails;
            }
        }

        /// <summary>
        /// Get specified attributes of export items
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IGeneralJournalDetail> GetItems(object[] criterias)
        {
            using (var dataContext = CreateEFDataContext()) 
            {
                PresentationExportRepository presentationExportRepository = new PresentationExportRepository(CompanyFile);
                // Kept as an unexecuted query so the date filters below add to it before anything
                // is read.
                var result = presentationExportRepository.GetGeneralJournalEntries(dataContext);

                //Exclude entries before the first date criteria
                if (criterias.Count() > 0 && criterias[0] != null)
                {
                    DateTime from;
                    // Going through ToString and TryParse accepts either a DateTime or a date
                    // string; a value that fails to parse is ignored rather than rejected.
                    if (DateTime.TryParse(criterias[0].ToString(), out from))
                        result = result.Where(j => j.DateOccurred.Date >= from.Date);
                }

                //Exclude entries after the second date criteria
                if (criterias.Count() > 1 && criterias[1] != null)
                {
                    DateTime to;
                    if (DateTime.TryParse(criterias[1].ToString(), out to))
                        result = result.Where(j => j.DateOccurred.Date <= to.Date);
                }

                // Executes the filtered query inside the using block; formatting then runs on the
                // loaded entries, not on the database query.
                var journalDetails = result.ToList();
                journalDetails.ForEach(i => i.AccountId = presentationExportRepository.GetFormattedAccountIdentifier(CompanyFile, i.AccountId, true));

                return journalDetails;
            }
        }
    }
}
