using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.SBE;

namespace VALNEVIK.Huxley.Presentation.API.Reporting
{
    /// <summary>
    /// Reads the cash-basis reports of a small business entity: the account transactions and the
    /// profit and loss on a cash basis.
    /// </summary>
    public interface IPresentationSBEReportsService
    {
        /// <summary>The account lines of the transactions paid in the range, by account number and date.</summary>
        IEnumerable<IRptAccountTransactionCash> GetAccountTransactionCash(DateTime fromDate, DateTime toDate, Period13Options option);

        /// <summary>The profit and loss accounts with their cash-basis balances for the range.</summary>
        IEnumerable<IRptProfitAndLossAccrual> GetProfitAndLossCash(DateTime fromDate, DateTime toDate, Period13Options option);
    }
}
