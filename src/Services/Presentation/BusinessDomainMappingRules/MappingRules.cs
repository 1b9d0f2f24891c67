using System.Collections.Generic;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Utilities.Collections;

namespace VALNEVIK.Huxley.Services.Presentation.BusinessDomainMappingRules
{
    /// <summary>
    /// How each account type maps onto the reports: which statement it belongs to and which side
    /// its balance normally stands on.
    /// </summary>
    public static class MappingRules
    {
        /// <summary>True for the types of the balance sheet, false for those of the profit and loss.</summary>
        public static readonly ImmutableDictionary<AccountType, bool> IsBalanceSheetMapAccount = new ImmutableDictionary<AccountType, bool>(
            new Dictionary<AccountType, bool>
            {
                { AccountType.Asset, true },
                { AccountType.Liability, true },
                { AccountType.Equity, true },
                { AccountType.Income, false },
                { AccountType.CostOfSales, false },
                { AccountType.Expense, false },
                { AccountType.OtherIncome, false },
                { AccountType.OtherExpense, false },
            });

        /// <summary>True for the types whose balance is normally a credit, false for the debit ones.</summary>
        public static readonly ImmutableDictionary<AccountType, bool> IsCreditMapAccount = new ImmutableDictionary<AccountType, bool>(
            new Dictionary<AccountType, bool>
            {
                { AccountType.Asset, false },
                { AccountType.Liability, true },
                { AccountType.Equity, true },
                { AccountType.Income, true },
                { AccountType.CostOfSales, false },
                { AccountType.Expense, false },
                { AccountType.OtherIncome, true },
                { AccountType.OtherExpense, false },
            });
    }
}
