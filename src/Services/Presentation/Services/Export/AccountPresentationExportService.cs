/*
 * Builds the chart-of-accounts rows for export from the company file's presentation data.
 * GetAllItems returns the repository's accounts unchanged. GetItems reads an optional as-at date
 * and thirteenth-period option from its criteria and recomputes each account's balance at that
 * date. It then formats account and parent identifiers, applies the profit split one second before
 * the date, and sorts by hierarchy when alphanumeric identifiers are in use. Each call opens its
 * own EF context and disposes it on return, so results are turned into lists inside the using
 * block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.ARLive.CommonLedger;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Enums;
using ImportExportService = VALNEVIK.Huxley.API.Services.Helpers.ImportExportService;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Export;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Services.Presentation.Reporting;
using VALNEVIK.Huxley.Utilities;
using static VALNEVIK.Huxley.Services.Presentation.Reporting.ReportAccountBalanceHelper;

namespace VALNEVIK.Huxley.Services.Presentation.Services.Export
{
    /// <summary>
    /// Registered against its service interface for the Global product code and Global compliance
    /// region.
    /// </summary>
    [RegisterProfiledType(typeof(IAccountPresentationExportService), VALNEVIK.Huxley.API.Configuration.ProductCode.Global, VALNEVIK.Huxley.API.Configuration.ComplianceRegion.Global)]
    [VALNEVIK.Huxley.ServiceModel.EndpointContract(typeof(IAccountPresentationExportService))]
    public class AccountPresentationExportService : PresentationExportService<IAccountDetails>, IAccountPresentationExportService
    {
        public AccountPresentationExportService(ICompanyFile companyFile) : base(companyFile)
        {
        }

        /// <summary>
        /// Returns a new context on each call; callers own it and dispose it through a using block.
        /// </summary>
        private IEFPresentationContext CreateEFDataContext()
        {
            return DataContextFactory.GetEFContext(CompanyFile);
        }

        /// <summary>
        /// Get all items for export
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IAccountDetails> GetAllItems()
        {
            using (var dataContext = CreateEFDataContext()) 
            {
	            // ToList runs the query while the context is still open; a lazy sequence returned
	            // here would be enumerated after disposal.
	            return new PresentationExportRepository(CompanyFile).GetAccounts(dataContext).ToList();
            }
        }

        /// <summary>
        /// Get specified attributes of export items
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<IAccountDetails> GetItems(object[] criterias)
        {
            // Defaults are the current service time and no thirteenth period; a missing or null
            // criteria entry keeps its default, and a present entry must unbox to the exact type
            // cast to.
            DateTime asAtDate = DateUtility.NowForServices();
            var thirteenPeriodOption = ImportExportService.ThirteenPeriodOptions.None;
            if (criterias.Count() > 0 && criterias[0] != null)
            {
                asAtDate = (DateTime)criterias[0];
            }

            if (criterias.Count() > 1 && criterias[1] != null)
            {
                thirteenPeriodOption = (ImportExportService.ThirteenPeriodOptions)criterias[1];
            }

            // Maps the export option onto the balance helper's option: OnlyThirteenthPeriod
            // becomes OnlyPeriod13Entries, IncludeThirteenthPeriod becomes IncludePeriod13, and
            // None or any other value becomes NoPeriod13Entries.
            var period13Option = Period13Options.NoPeriod13Entries;
            if (thirteenPeriodOption == ImportExportService.ThirteenPeriodOptions.OnlyThirteenthPeriod)
            {
                period13Option = Period13Options.OnlyPeriod13Entries;
            }
            else if (thirteenPeriodOption == ImportExportService.ThirteenPeriodOptions.IncludeThirteenthPeriod)
            {
                period13Option = Period13Options.IncludePeriod13;
            }

            //Refresh current balance
            PresentationExportRepository repository = new PresentationExportRepository(CompanyFile);
            using (var dataContext = CreateEFDataContext())
            {
                List<IAccountDetails> accounts = repository.GetAccountsInfo(dataContext).ToList();

                // Balances come from the PAccount table as at asAtDate, header accounts included,
                // and are listed once so the per-account lookups below do not rerun the query.
                var balances = GetAccountBeginningBalanceIncludeHeaders(dataContext, asAtDate, dataContext.GetTable<PAccount>(), period13Option).ToList();

                bool usingAlphaAccountIdentifier = repository.UsingAlphaAccountIdentifierFlag(CompanyFile);

                // Built before the loop reformats AccountNumber, so parent identifiers come from
                // the unformatted numbers; a duplicate AccountRecordId makes ToDictionary throw.
                var accountDictionary = accounts.ToDictionary(a => a.AccountRecordId, a => a.AccountNumber);

                DateTime startOfFinYear = CompanyFile.AccountingProperties.StartOfFinancialYear;

                foreach (var account in accounts)
                {
                    var accountId = account.AccountRecordId;
                    var balance = balances.FirstOrDefault(x => x.RecordID == accountId);
	                // Credit-type balances are negated; since the balance object itself is
	                // changed, each balance row must be flipped only once.
	                if (balance != null && IsCreditAccount(balance.AcctType))
	                {
		                balance.BalanceAsAt = -(balance.BalanceAsAt);
	                }

                    // Balance choice: a non-zero BalanceAsAt wins; otherwise the existing
                    // CurrentBalance is kept only if a balance row exists dated on or after the
                    // financial-year start; otherwise zero. For example, BalanceAsAt 0 with a
                    // CurrentBalance of 250 exports 250 inside the year and 0 before it.
                    var balanceAmount = default(decimal);
                    if(balance != null && balance.AsAt >= startOfFinYear)
                        balanceAmount = account.CurrentBalance;

                    account.CurrentBalance = balance != null && balance.BalanceAsAt != decimal.Zero ? balance.BalanceAsAt : balanceAmount;
                    account.AccountNumber = repository.GetFormattedAccountIdentifier(CompanyFile, account.AccountNumber, true);
                    // Stays empty unless alphanumeric identifiers are on and the parent id is
                    // found in the dictionary.
                    account.ParentAccountIdentifier = GetParentIdentifier(usingAlphaAccountIdentifier, accountDictionary, account.ParentAccountRecordId);
                }

                // Runs after the balances are set, because the profit split works from these
                // CurrentBalance values.
                accounts = ApplyProfitSplit(accounts, asAtDate).ToList();

                // Hierarchy sorting needs every element to be an AccountDetails, since ConvertAll
                // casts each one.
                if (usingAlphaAccountIdentifier)
                    return AccountHelper.SortByHierarchy(accounts.ConvertAll(a => (AccountDetails)a), "ParentAccountRecordId", "AccountRecordId", "AccountNumber");

                return accounts;
            }
        }

        /// <summary>
        /// Gives the parent's account number only when all three conditions hold; for example, flag
        /// on and parent 12 mapped to "A100" gives "A100", while a null parent, missing key or flag
        /// off gives an empty string.
        /// </summary>
        protected string GetParentIdentifier(bool usingAlphaAccountIdentifier, Dictionary<int, string> accountsDictionary, int? parentRecordId)
        {
            string parentId;
            return usingAlphaAccountIdentifier && parentRecordId.HasValue && accountsDictionary.TryGetValue(parentRecordId.GetValueOrDefault(), out parentId)
                ? parentId
                : string.Empty;
        }

        /// <summary>For each account in the collection calculates profit split amounts and
        /// balances. This is the Presentation implementation (integral to export service).</summary>
        private IEnumerable<IAccountDetails> ApplyProfitSplit(
            IEnumerable<IAccountDetails> accounts, DateTime asOfDate)
        {
            // The "as of" date given is for when the export balances are reported for. The balance
            // date for the profit split is always any instant before that date, so subtract a second
            // from the date to find the balance time before this.
            DateTime balanceTime = asOfDate.AddSeconds(-1);
            // Copied into a list because the extension call works on the list it is given, and
            // that same list is what is returned.
            var splitAccounts = accounts.ToList();
            splitAccounts.ApplyProfitSplit(
                CompanyFile, balanceAsAt: balanceTime);

            return splitAccounts.ToListWithCheck();
        }
    }
}
