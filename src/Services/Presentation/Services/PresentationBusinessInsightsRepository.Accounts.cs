using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationBusinessInsightsRepository : BasePresentationRepository
    {
        /// <summary>
        /// The bank and credit card accounts that are not headers, hidden ones too while they carry
        /// a balance, by account number.
        /// </summary>
        internal IEnumerable<IBusinessInsightsBankAccountCreditCardSummary> GetBankAccountCreditCard()
        {
            using (var context = CreateEFDataContext())
            {
                return context.GetTable<PAccount>()
                    .Where(a => (a.SubAcctType == (short)SubAccountType.BankAccount || a.SubAcctType == (short)SubAccountType.CreditCard)
                                && (a.IsVisible == true || a.AccountBalance.CurrentBalance != 0) && a.IsHeader == false)
                    .OrderBy(a => a.Identifier)
                    .Select(a => new BusinessInsightsBankAccountCreditCardSummary
                    {
                        AccountId = a.RecordID,
                        AccountNumber = a.Identifier,
                        AccountName = a.AccountName,
                        Type = (SubAccountType)a.SubAcctType,
                        CurrentBalance = a.AccountBalance.CurrentBalance
                    })
                    .ToList();
            }
        }

        /// <summary>
        /// For each account asked for, how many transactions posted to it from dateFrom to dateTo
        /// (whole days) have nothing allocated; an account without any gets zero.
        /// </summary>
        public Dictionary<int, int> GetUnallocatedTransactionCounts(DateTime dateFrom, DateTime dateTo, IEnumerable<int> accountIds)
        {
            var ids = accountIds.Distinct().ToList();
            var from = dateFrom.Date;
            var to = dateTo.Date.AddDays(1);

            using (var context = CreateEFFlatDataContext())
            {
                var counts = context.GetTable<PFBusinessEvent>()
                    .Where(e => e.AccountId != null && ids.Contains(e.AccountId.Value)
                                && e.DateOccurred >= from && e.DateOccurred < to
                                && (e.AllocatedAmount == null || e.AllocatedAmount == 0))
                    .GroupBy(e => e.AccountId.Value)
                    .Select(account => new { AccountId = account.Key, Count = account.Count() })
                    .ToList()
                    .ToDictionary(account => account.AccountId, account => account.Count);

                return ids.ToDictionary(id => id, id => counts.TryGetValue(id, out var count) ? count : 0);
            }
        }

        /// <summary>
        /// The occurrences from fromDate up to toDate of the recurring transactions posted to the
        /// target account: receipts bring money in; payments, transfers and general journals take
        /// it out.
        /// </summary>
        private static IEnumerable<BusinessInsightsCashFlowWorksheetSummary> GetRecurringActions(IEFFlatPresentationContext context, int targetAccountId, DateTime fromDate, DateTime toDate,
            List<IScheduleList> recSpendMoney, List<IScheduleList> recReceiveMoney, List<IScheduleList> recTransferMoney, List<IScheduleList> recGeneralJournal)
        {
            return GenerateRecurringData(recSpendMoney, targetAccountId, fromDate, toDate, false)
                .Concat(GenerateRecurringData(recReceiveMoney, targetAccountId, fromDate, toDate, true))
                .Concat(GenerateRecurringData(recTransferMoney, targetAccountId, fromDate, toDate, false))
                .Concat(GenerateRecurringData(recGeneralJournal, targetAccountId, fromDate, toDate, false))
                .ToList();
        }
    }
}
