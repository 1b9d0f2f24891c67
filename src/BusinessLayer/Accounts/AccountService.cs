/*
 * Finds one account by its identifier. It queries the flat Account table through a context opened
 * for the company file and closed when the call ends. It reads only four columns and turns the row
 * into an Account whose type comes from the IsHeader flag.
 */
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Services.Entities;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

namespace VALNEVIK.Huxley.BusinessLayer.Accounts
{
    /// <summary>
    /// Reads the accounts of a company file from its Account records.
    /// </summary>
    [RegisterProfiledType(typeof(IAccountService))]
    public class AccountService : PresentationServiceBase, IAccountService
    {
        public AccountService(ICompanyFile companyFile)
            : base(companyFile)
        {
        }

        /// <summary>The account whose stored identifier is the one given; null when none is.</summary>
        public IAccount GetAccountByIdentifier(string identifier)
        {
            // The Account is built inside the using block, so nothing refers to the context once
            // it is disposed.
            using (var context = DataContextFactory.GetEFFlatContext(CompanyFile))
            {
                IQueryable<PFAccount> accounts = context.GetTable<PFAccount>();
                // No ordering is set, so if two rows share an identifier, the row returned is
                // whichever one the database gives first.
                var account = accounts.Where(a => a.Identifier == identifier)
                    .Select(a => new { a.RecordID, a.Identifier, a.AccountName, a.IsHeader })
                    .FirstOrDefault();
                // For example, a row with IsHeader true becomes AccountType.Header and one with
                // false becomes AccountType.Detail.
                return account == null
                    ? null
                    : new Account(account.RecordID, account.Identifier, account.AccountName, account.IsHeader ? AccountType.Header : AccountType.Detail);
            }
        }
    }
}
