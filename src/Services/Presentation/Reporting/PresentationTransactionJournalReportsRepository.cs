/*
 * Serves transaction-journal report data for one company file. The public service creates a fresh
 * repository for each call and forwards to it. The repository opens an EF context from
 * DataContextFactory for that company file, projects entity rows into report records, and
 * materializes them with ToList before the using block disposes the context. Static helpers turn
 * card fields into display names and pick a description for job lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TransactionJournals;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.TransactionJournals;
using VALNEVIK.Huxley.Utilities.Context;
using VALNEVIK.Huxley.Presentation.Entities;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    #region Transaction Journal Service

    public partial class PresentationTransactionJournalReportsRepository
    {
        /// <summary>
        /// Internal, so only code in this assembly, such as the service below, can build
        /// repositories; the company file is kept so each query can create its own context.
        /// </summary>
        internal PresentationTransactionJournalReportsRepository(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }


        private ICompanyFile CompanyFile { get; set; }

        #region Database methods

        /// <summary>
        /// Each call returns a new context that the caller owns and must dispose, as the query
        /// methods do with using.
        /// </summary>
        private IEFPresentationContext CreateEFDataContext()
        {

            return DataContextFactory.GetEFContext(CompanyFile);
        }

        private IEFFlatPresentationContext CreateEFFlatDataContext()
        {
            return DataContextFactory.GetEFFlatContext(CompanyFile);
        }

        #endregion


        #region Helper Methods

        /// <summary>
        /// Builds a display name from card fields. For example, a null cardId gives an empty
        /// string, and isIndividual null or false gives companyName. An individual with name Smith
        /// and name2 Ann gives "Smith, Ann", and with name2 empty or null it gives just Smith.
        /// </summary>
        internal static string GetCardName(int? cardId, bool? isIndividual, string companyName, string name, string name2)
        {
            if (!cardId.HasValue)
            {
                return string.Empty;
            }

            if (!isIndividual.GetValueOrDefault())
            {
                return companyName;
            }

            return !string.IsNullOrEmpty(name2) ? name + ", " + name2 : name;
        }

        /// <summary>
        /// When there is no card, or the card is not an individual, journal type 3 with
        /// displayPayee set uses address if it is non-empty and otherwise memo, and any other type
        /// uses memo. A card for an individual always yields cardName.
        /// </summary>
        private static string GetJobDescription(int? cardId, bool? isIndividual, string cardName, int journalType, bool displayPayee, string address, string memo)
        {
            if (!cardId.HasValue || !isIndividual.GetValueOrDefault())
            {
                switch (journalType)
                {
                    case 3:
                        return displayPayee ? (!string.IsNullOrEmpty(address) ? address : memo) : memo;

                    default:
                        return memo;
                }
            }
            return cardName;
        }
        #endregion

        internal IEnumerable<IRptTransactionJournal> GetTransactionJournalFiltered()
        {
            using (var pDataContext = CreateEFDataContext())
            {
                IEFCoreDataSource<PJournalTransaction> queryJournalTransactions = pDataContext.GetTable<PJournalTransaction>();

                // ToList runs the query while the context is still open, because a deferred
                // sequence returned from inside the using block would be enumerated after
                // disposal. Each journal transaction row becomes a record holding only its
                // RecordID, with no condition applied here.
                return queryJournalTransactions.Select(jrn => new RptTransactionJournal
                {
                    Id = jrn.RecordID
                }).Cast<IRptTransactionJournal>().ToList().AsReadOnly();

            }
        }

        internal IEnumerable<IRptUser> GetUserList()
        {
            using (var pDataContext = CreateEFDataContext())
            {
                IEFCoreDataSource<PUser> query = pDataContext.GetTable<PUser>();

                // IsActive is the negation of the stored IsInactive flag, and the list is
                // materialized before the context is disposed.
                return query.Select(user =>
                new RptUser
                {
                    Id = user.RecordID,
                    UserName = user.UserName,
                    LastAccessDate = user.LastAccessDate,
                    IsActive = !user.IsInactive
                }).Cast<IRptUser>().ToList().AsReadOnly();
            }
        }

    }

    [RegisterProfiledType(typeof(VALNEVIK.Huxley.Presentation.API.IPresentationTransactionJournalReportsService),
                        ProductCode.Default, ComplianceRegion.Default)]
    [VALNEVIK.Huxley.ServiceModel.EndpointContract(typeof(VALNEVIK.Huxley.Presentation.API.IPresentationTransactionJournalReportsService))]
    public class PresentationTransactionJournalReportsService : IPresentationTransactionJournalReportsService
    {
        public IApplication Application
        {
            get { return CompanyFile.Application; }
        }

        public ICompanyFile CompanyFile { get; private set; }

        public PresentationTransactionJournalReportsService(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        public IEnumerable<IRptTransactionJournal> GetTransactionJournal(DateTime? fromDate, DateTime? toDate, int? JournalType, Huxley.API.Enums.Period13Options period13Option, bool? isDisbursement)
        {
            // Like the jobs service, each method builds a fresh repository from the stored company
            // file and returns its result unchanged.
            return new PresentationTransactionJournalReportsRepository(CompanyFile).
                GetTransactionJournal(fromDate, toDate, JournalType, period13Option, isDisbursement);

        }

        public IEnumerable<IRptTransactionJournal> GetTransactionJournalFiltered()
        {
            return new PresentationTransactionJournalReportsRepository(CompanyFile).
                GetTransactionJournalFiltered();
        }

        public IEnumerable<IRptJournals> GetJournalHeader(int RecID, int SourceJournal)
        {
            return new PresentationTransactionJournalReportsRepository(CompanyFile).GetJournalHeader(RecID, SourceJournal);
        }

        public IEnumerable<IRptUser> GetUserList()
        {
            return new PresentationTransactionJournalReportsRepository(CompanyFile).GetUserList();
        }

    }

    #endregion
}
