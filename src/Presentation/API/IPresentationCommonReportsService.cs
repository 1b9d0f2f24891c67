using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// Reads the lists that reports of every kind share: currencies, referral sources, shipping
    /// methods, user preferences and recurring transactions.
    /// </summary>
    public interface IPresentationCommonReportsService : IService
    {
        IEnumerable<IRptCurrency> GetCurrencyList();

        IEnumerable<IRptReferralSource> GetReferralSourceList();

        IEnumerable<IRptShippingMethod> GetShippingMethodList();

        IRptUserPreferences GetUserPreferences(int userId);

        /// <summary>The recurring transactions of a type (-1 for all) and status.</summary>
        IEnumerable<IRptRecurringTransaction> GetRecurringTransactionsList(int transactionType, int statusType, bool getLayout);

        /// <summary>The recurring transactions of a type that are due on or before the date.</summary>
        IEnumerable<IRptRecurringTransaction> GetToDoRecurringTransactionsList(int transactionType, DateTime asOfDate);
    }
}
