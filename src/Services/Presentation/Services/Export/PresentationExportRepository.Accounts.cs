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
        /// Reads every account in identifier order with its stored current balance (zero where it
        /// has no balance row). Identifiers are as stored; the caller formats them.
        /// </summary>
        public IEnumerable<IAccountDetails> GetAccountsInfo(IEFPresentationContext dataContext)
        {
            IQueryable<PAccount> accounts = dataContext.GetTable<PAccount>();
            return accounts
                .OrderBy(a => a.Identifier)
                .Select(a => new AccountDetails
                {
                    AccountRecordId = a.RecordID,
                    AccountNumber = a.Identifier,
                    AccountName = a.AccountName,
                    IsHeader = a.IsHeader ? "H" : "D",
                    AccountType = (AccountType)a.AcctType,
                    CurrentBalance = a.AccountBalance == null ? 0m : a.AccountBalance.CurrentBalance,
                    ParentAccountRecordId = a.ParentPtr,
                    ParentAccountIdentifier = string.Empty
                })
                .Cast<IAccountDetails>()
                .ToList();
        }

        /// <summary>
        /// The account's identifier as the export writes it; a static proxy so that a query's
        /// projection holds no reference to the repository.
        /// </summary>
        private static string GetAccountIdentifierMemoryLeakAvoidanceProxy(VALNEVIK.Huxley.API.Core.ICompanyFile companyFile, PAccount account, bool stripHyphen)
        {
            return new PresentationExportRepository(companyFile).GetAccountIdentifier(companyFile, account, stripHyphen);
        }

        /// <summary>
        /// The flat account's identifier as the export writes it; see the overload above.
        /// </summary>
        private static string GetAccountIdentifierMemoryLeakAvoidanceProxy(VALNEVIK.Huxley.API.Core.ICompanyFile companyFile, VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFAccount account, bool stripHyphen)
        {
            return new PresentationExportRepository(companyFile).GetAccountIdentifier(companyFile, account, stripHyphen);
        }
    }
}
