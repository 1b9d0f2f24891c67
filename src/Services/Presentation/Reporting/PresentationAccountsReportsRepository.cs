/*
 * Reporting queries for one company file: the constructor binds the file, the context helpers ask
 * the factory for contexts tied to it, and accounting properties are read from it lazily.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Services.Presentation.BusinessDomainMappingRules;
using Array = System.Array;
using static VALNEVIK.Huxley.API.Entities.AccountType;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationAccountsReportsRepository
    {
        
        /// <summary>
        /// Picks the mapping entries whose balance-sheet flag is false; ToList builds the list
        /// once, when the instance is constructed.
        /// </summary>
        private IEnumerable<AccountType> ProfitAndLossAccountTypes { get;} = MappingRules.IsBalanceSheetMapAccount
            .Where(x => !x.Value)
            .Select(x => x.Key)
            .ToList();

        #region Fields

        private readonly ICompanyFile _companyFile;
        /// <summary>
        /// Stays null until AccountingProperties is first read.
        /// </summary>
        private IAccountingProperties _accountingProperties;

        #endregion

        #region Constructor
        internal PresentationAccountsReportsRepository(ICompanyFile companyFile)
        {
            _companyFile = companyFile;
        }
        #endregion

        #region Interface with Persistence for Reports

        /// <summary>
        /// Each call asks the factory for a context bound to this company file.
        /// </summary>
        private IEFPresentationContext CreateEFDataContext() =>
            DataContextFactory.GetEFContext(_companyFile);

        private IEFFlatPresentationContext CreateEFFlatDataContext() =>
            DataContextFactory.GetEFFlatContext(_companyFile);


        #endregion

        /// <summary>
        /// Caches the first non-null value; a null result is fetched again on the next read.
        /// </summary>
        private IAccountingProperties AccountingProperties => _accountingProperties ?? (_accountingProperties = _companyFile.AccountingProperties);
    }
}
