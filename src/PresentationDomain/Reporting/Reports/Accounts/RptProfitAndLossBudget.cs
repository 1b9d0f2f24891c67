/*
 * A serializable report row for one profit and loss account, holding its identity and sort fields
 * with opening, period, selected-period and budgeted amounts. Each amount is stored in a settable
 * AmountValue property. The report interface reads it as IAmount through an explicit
 * implementation that returns that same property.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts
{
    /// <summary>
    /// One profit and loss account with its balance and budget for the period.
    /// </summary>
    [Serializable]
    public class RptProfitAndLossBudget : IRptProfitAndLossBudget
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string DisplayId { get; set; }

        public AccountType Type { get; set; }

        public string SortId { get; set; }

        public bool IsHeader { get; set; }

        public AmountValue OpeningBalance { get; set; }

        /// <summary>
        /// The interface member has no setter of its own, so callers working through the interface
        /// can read the amounts but cannot replace them.
        /// </summary>
        IAmount IRptProfitAndLossBudget.OpeningBalance => OpeningBalance;

        public AmountValue PeriodBalance { get; set; }

        IAmount IRptProfitAndLossBudget.PeriodBalance => PeriodBalance;

        public AmountValue SelectedPeriodBalance { get; set; }

        IAmount IRptProfitAndLossBudget.SelectedPeriodBalance => SelectedPeriodBalance;

        public AmountValue Budgeted { get; set; }

        IAmount IRptProfitAndLossBudget.Budgeted => Budgeted;
    }
}
