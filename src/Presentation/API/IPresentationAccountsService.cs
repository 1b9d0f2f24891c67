/*
 * Declares account summary queries: one filtered by an AccountType, two for the profit and loss or
 * balance sheet accounts, and a wizard summary.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// Reads the accounts of a company file as summaries.
    /// </summary>
    public interface IPresentationAccountsService : IService
    {
        IEnumerable<IAccountsSummary> GetAccountsSummary(AccountType type);

        IEnumerable<IAccountsSummary> GetProfitAndLossAccountsSummary();

        IEnumerable<IAccountsSummary> GetBalanceSheetAccountsSummary();

        /// <summary>
        /// Takes the same AccountType filter as GetAccountsSummary but returns
        /// IAccountWizardSummary rows.
        /// </summary>
        IEnumerable<IAccountWizardSummary> GetAccountWizardSummary(AccountType type);
    }
}
