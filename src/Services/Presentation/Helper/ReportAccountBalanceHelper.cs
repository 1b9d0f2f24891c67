using System;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation.Helper
{
    /// <summary>
    /// Works out account balances at a date from the journal lines of a company file.
    /// </summary>
    public class ReportAccountBalanceHelper
    {
        private readonly ICompanyFile _companyFile;

        public ReportAccountBalanceHelper(ICompanyFile companyFile)
        {
            _companyFile = companyFile;
        }

        /// <summary>
        /// The debits less the credits posted to the account on or before the date; null when no
        /// account is given.
        /// </summary>
        public ReportAccountBalance GetBalance(int? accountId, DateTime asOfDate)
        {
            if (accountId == null)
            {
                return null;
            }

            using (var context = DataContextFactory.GetEFFlatContext(_companyFile))
            {
                var lastDay = asOfDate.Date.AddDays(1);
                var amount = context.GetTable<PFJournalLine>()
                    .Where(l => l.AccountRecordId == accountId && l.JournalTransaction.DateOccurred < lastDay)
                    .Select(l => l.IsCredit ? -l.Amount : l.Amount)
                    .Sum();
                return new ReportAccountBalance(accountId.Value, amount);
            }
        }
    }
}
