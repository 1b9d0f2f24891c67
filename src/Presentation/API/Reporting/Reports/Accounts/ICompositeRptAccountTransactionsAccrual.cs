using System.Collections.Generic;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// The accrual account transactions report as lookup tables and journal lines, turned into
    /// report rows on demand.
    /// </summary>
    public interface ICompositeRptAccountTransactionsAccrual
    {
        /// <summary>True to show the payee before the memo on a row.</summary>
        bool DisplayPayeeThenMemo { get; }

        IEnumerable<IRptAccountTransactionsAccrual> BuildFlat();
    }
}
