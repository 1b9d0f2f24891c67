using System;

namespace VALNEVIK.Huxley.API.Core
{
    /// <summary>
    /// The financial year settings of a company file.
    /// </summary>
    public interface IAccountingProperties
    {
        /// <summary>The financial year now open, named by the calendar year it ends in.</summary>
        int CurrentFiscalYear { get; }

        /// <summary>The last month (1 to 12) of a financial year.</summary>
        int LastFiscalMonth { get; }

        /// <summary>The first day of the current financial year.</summary>
        DateTime StartOfFinancialYear { get; }

        /// <summary>The date the company file was converted: its first month of transactions.</summary>
        DateTime ConvertDate { get; }
    }
}
