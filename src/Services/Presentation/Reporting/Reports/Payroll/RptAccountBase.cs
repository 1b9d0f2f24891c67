#region using

using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using System;
using System.Collections.Generic;

#endregion

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
    /// <summary>
    /// Base Account 
    /// </summary>
    [Serializable]
    public class RptAccountBase : IRptAccountBase
    {
        /// <summary>
        /// Lookup of the credit flag per account type; shared by every instance and never changed.
        /// </summary>
        private static readonly Huxley.Utilities.Collections.ImmutableDictionary<AccountType, bool> _isCreditMap = new Huxley.Utilities.Collections.ImmutableDictionary<AccountType, bool>(
            new Dictionary<AccountType, bool>
        {
            { AccountType.Asset, false },
            { AccountType.Bank, false },
            { AccountType.Equity, true },
            { AccountType.Expense, true },
            { AccountType.Income, true },
            { AccountType.OtherAsset, false },
            { AccountType.OtherIncome, true },
            { AccountType.Cost, true },
            { AccountType.Liability, true },
        });

        /// <summary>
        /// Private so instances come only from an account record.
        /// </summary>
        RptAccountBase()
        {
        }

        /// <summary>
        /// RptAccountBase Constructor.
        /// </summary>
        public RptAccountBase(PAccount account)
        {
            this.AccountName = account.AccountName;
            this.Identifier = account.Identifier;
            this.AccountType = (AccountType)account.AcctType;
            // The indexer throws for any account type missing from the map, and a null account
            // throws on the first read above.
            this.IsCredit = _isCreditMap[(AccountType)account.AcctType];
        }

        /// <summary>
        /// Unique Account Number (including Dash)
        /// </summary>
        public string Identifier { get; private set; }

        /// <summary>
        /// Account Section (e.g Sales)
        /// </summary>
        public string AccountName { get; private set; }

        /// <summary>
        /// The broad grouping of accounts used for reporting
        /// </summary>
        public AccountType AccountType { get; private set; }

        /// <summary>
        /// Is a credit account
        /// </summary>
        public bool IsCredit { get; private set; }

        /// <summary>
        /// Account Number (including Dash)
        /// </summary>
        public string FormattedAccountNumber => this.Identifier;
    }
}
