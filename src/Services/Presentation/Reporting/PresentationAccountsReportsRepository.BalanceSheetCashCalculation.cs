/*
 * Converts accrual-basis balance sheet figures to cash basis. GetAccountsAccrualMinusCash nets
 * each account's cash business events as summed Amount minus summed PaidAmount.
 * CalculateBalanceSheetCash subtracts that net from the matching balance sheet rows. It then moves
 * profit-and-loss differences into the retained earnings and current year earnings rows, using
 * GetAccountPaidProfitAndLoss and the default account ids. CalculateApplyTransactions separately
 * adds prorated amounts to CashTransactionAmount on apply-to transactions, and both methods change
 * the objects they are given in place.
 */
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts;
using System;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
	public partial class PresentationAccountsReportsRepository
	{
		/// <summary>
		/// Example: a row with balance 1000 matched by a NetAmount of 300 ends at 700. The retained
		/// earnings row also loses the first-day profit and loss, and the current year earnings row
		/// loses the as-at minus first-day difference.
		/// </summary>
		private IEnumerable<IRptBalanceSheet> CalculateBalanceSheetCash(
			IEnumerable<RptBalanceSheet> accrualBalanceSheetItems,
			IEnumerable<AccountPaid> asAtAccountsPaid,
			IEnumerable<AccountPaid> firstDayOfFiscalYearAccountsPaid)
		{
			var asAtProfitAndLoss = GetAccountPaidProfitAndLoss(asAtAccountsPaid);
			var firstDayOfFiscalYearProfitAndLoss = GetAccountPaidProfitAndLoss(firstDayOfFiscalYearAccountsPaid);
			var retainedEarningsId = GetDefaultAccountId(DefaultAccountSettingType.RetainedEarnings);
			var currentYearEarningsId = GetDefaultAccountId(DefaultAccountSettingType.CurrentYearEarnings);

			// A left join, so rows with no matching AccountPaid are kept. If an account appears
			// twice in asAtAccountsPaid, its row appears twice and is reduced once per match.
			var accrual_minus_cash = from balanceSheetItem in accrualBalanceSheetItems
									 join accrualBalanceMinusCash in asAtAccountsPaid on balanceSheetItem.Id equals accrualBalanceMinusCash.AccountId
									 into temp
									 from p in temp.DefaultIfEmpty()
									 select new { Accrual = balanceSheetItem, Cash = p };

			// Adjust for cash transactions
			var minusCash = accrual_minus_cash.ToList();
			// The list is built first so each subtraction runs exactly once. A row with no match
			// has a null Cash and subtracts zero.
			minusCash.ForEach(x => x.Accrual.Balance -= x.Cash?.NetAmount ?? decimal.Zero);

			// Adjust for First day of Fiscal year profit and loss
			minusCash.Where(x => x.Accrual.Id == retainedEarningsId)
				.ForEach(x => x.Accrual.Balance -= firstDayOfFiscalYearProfitAndLoss);

			// Adjust unpaid portion of P&L
			var unpaidP_L = asAtProfitAndLoss - firstDayOfFiscalYearProfitAndLoss;
			// Example: an as-at profit and loss of 5000 and a first-day figure of 1200 reduce
			// current year earnings by 3800.
			minusCash.Where(x => x.Accrual.Id == currentYearEarningsId)
				.ForEach(x => x.Accrual.Balance -= unpaidP_L);

			// Returns the same row objects that came in, now carrying the adjusted balances.
			return minusCash.Select(x => x.Accrual).ToList();
		}

		private IEnumerable<AccountPaid> GetAccountsAccrualMinusCash(IEFFlatPresentationContext dataContext,
			IEnumerable<GroupJournalLine> groupJournalLines, DateTime asAt, Period13Options p13Option,
			IEnumerable<Account> accounts)
		{
			var cashBusinessEvents = GetCashBusinessEventAccounts(dataContext, groupJournalLines, accounts, p13Option,
				asAt);
			// Example: events with amounts 100 and 50 and paid amounts 80 and 50 give a NetAmount
			// of 20 for that account.
			var cashBusinessEventsGrouped = cashBusinessEvents.OrderBy(transactions => transactions.AccountId).GroupBy(
				transactions => new { transactions.AccountId },
				(key, groupedTransactions) => new
				{
					key.AccountId,
					Amount = groupedTransactions.Sum(groupedTransaction => groupedTransaction.Amount),
					PaidAmount = groupedTransactions.Sum(groupedTransaction => groupedTransaction.PaidAmount),
					NetAmount =
						groupedTransactions.Sum(groupedTransaction => groupedTransaction.Amount) -
						groupedTransactions.Sum(groupedTransaction => groupedTransaction.PaidAmount)
				});
			// An inner join, so accounts with no cash events are left out, and events for accounts
			// not in the list are dropped.
			return (from account in accounts
					join accountPaid in cashBusinessEventsGrouped on account.AccountId equals accountPaid.AccountId
					select new AccountPaid { AccountId = account.AccountId, AcctType = account.AcctType, NetAmount = accountPaid.NetAmount })
				.ToList();
		}

		/// <summary>
		/// Returns -1 when a debit account is credited or a non-debit account is debited, and 1
		/// otherwise.
		/// </summary>
		public static int CreditDebitAccountFactor(int acctType, bool isCredit)
		{
			var accountIsDebit = DebitAccounts.Contains(acctType);
			var factor = accountIsDebit && isCredit || !accountIsDebit && !isCredit ? -1 : 1;
			// WL 39956 Found Credits were displayed as -Credit. Should be the opposite. Refer ARNG logic ar.GetAccountCredits(int) in RPT_ChartOfAccounts

			return factor;
		}

		private static decimal GetAccountPaidProfitAndLoss(IEnumerable<AccountPaid> accountsPaid)
		{
			// Only the listed AcctType codes count; any other type is ignored. Empty input gives
			// 0. Example: 900 from the first group minus 400 from the second gives 500.
			var income = accountsPaid.Where(x => x.AcctType == 4 || x.AcctType == 8).Sum(y => y.NetAmount);
			var expense = accountsPaid.Where(x => x.AcctType == 6 || x.AcctType == 9 || x.AcctType == 5).Sum(y => y.NetAmount);
			return income - expense;
		}

		private void CalculateApplyTransactions(IEnumerable<BusinessEventAccount> paymentApplyToRefundCashTransactions)
		{
			// Count() enumerates the whole sequence; an empty or null input leaves every
			// transaction unchanged.
			if (paymentApplyToRefundCashTransactions == null || paymentApplyToRefundCashTransactions.Count() == 0)
			{
				return;
			}

			//Get account Ids
			var payableAccountId = GetDefaultAccountId(DefaultAccountSettingType.AccountsPayable);
			var receivableAccountId = GetDefaultAccountId(DefaultAccountSettingType.AccountsReceivable);

			//This dictionary should contain only business events that the cash transaction has been applied FROM.
			//The logic is to build up a dictionary with key as applying-from business event and value as the actual amount that needs applied from within the time frame.
			//The AppliedAppliedToBeId column links this applying-from business events and multiple payment to refund/apply-to business events will have the same id.
			var applyFromCreationBes = paymentApplyToRefundCashTransactions.Where(applyToTransaction =>
					applyToTransaction.ApplyFromCreationBeId != null && (applyToTransaction.CreationAccountId == payableAccountId ||
					                                                     applyToTransaction.CreationAccountId == receivableAccountId))
				.GroupBy(applyToTransaction => applyToTransaction.ApplyFromCreationBeId)
				.Select(applyToTransactionGroup => new
				{ ApplyFromCreationBeId = applyToTransactionGroup.Key.GetValueOrDefault(),
					TotalApplyAmount = applyToTransactionGroup.Sum(applyToTransaction => applyToTransaction.CashTransactionAmount) })
				.ToDictionary(transaction => transaction.ApplyFromCreationBeId, transaction => transaction.TotalApplyAmount);

			// The keys are business events applied from that were created on the payables or
			// receivables account.
			var applyFromCreationBeIds = applyFromCreationBes.Keys.ToArray();

			// Returns when no transaction qualified, so the dictionary lookup below only runs with
			// matching keys.
			if (applyFromCreationBeIds.IsEmpty())
			{
				return;
			}

			//Group transactions by the business event ids that they are applied to. The actual amount of the AccrualAmount column will be added to the Amount column if the business event ids equal
			paymentApplyToRefundCashTransactions.Where(allTransactionInFromSide => allTransactionInFromSide.PaymentApplyToRefundCreationBeId.In(applyFromCreationBeIds)).GroupBy(allTransactionsInFromSide => allTransactionsInFromSide.PaymentApplyToRefundCreationBeId)
				.ForEach(allTransactionsGroupInFromSide =>
				{
					// Cannot miss, because the groups were filtered to keys taken from this
					// dictionary.
					var totalApplyAmount = applyFromCreationBes[allTransactionsGroupInFromSide.Key];
					// DistinctBy keeps only the first group for each CreationAccountId, so one
					// group per account contributes to the result.
					DistinctBy(allTransactionsGroupInFromSide
						.GroupBy(allTransactionsInFromSide => new { allTransactionsInFromSide.CreationAccountId, allTransactionsInFromSide.PaymentApplyToRefundBeType, allTransactionsInFromSide.PaymentApplyToRefundBeId }), transactionsGroup => transactionsGroup.Key.CreationAccountId)
						.ForEach(transactions =>
						{
							// Only the first transaction of the group receives the added amount.
							var transaction = transactions.First();
							var totalAccrualAmount = transactions.Sum(accountTransaction => accountTransaction.CreationJlAmount);
							// Prorates the applied total by the group's share of the cached total.
							// Example: an apply total of 200, an accrual sum of 50 and a cached
							// total of 100 add -100.
							transaction.CashTransactionAmount += CalculateCashAmount(totalAccrualAmount, transaction.CreationCachedTotalAmount, -totalApplyAmount);
						});
				});
		}

		/// <summary>
		/// This is an iterator, so the null checks run only when enumeration starts, not at the
		/// call. It yields the first element seen for each key.
		/// </summary>
		private static IEnumerable<TSource> DistinctBy<TSource, TKey>(IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
		{
			if (source == null)
			{
				throw new ArgumentNullException(nameof(source));
			}
			if (keySelector == null)
			{
				throw new ArgumentNullException(nameof(keySelector));
			}

			var knownKeys = new HashSet<TKey>();
			foreach (var element in source)
			{
				if (knownKeys.Add(keySelector(element)))
				{
					yield return element;
				}
			}
		}

		private int GetDefaultAccountId(DefaultAccountSettingType accountSettingType)
		{
			var defaultAccount = _companyFile.DefaultAccountSettingsService.GetDefaultAccount(accountSettingType);
			// A default account with no AccountId yields 0.
			return defaultAccount.AccountId.GetValueOrDefault();
		}

		private static decimal CalculateCashAmount(decimal creationTransactionJlAmountP, decimal totalCachedAmountS, decimal accrualAmount)
		{
			// A zero total gives 0 instead of dividing by zero.
			var cashAmount = totalCachedAmountS == 0 ? 0 :
				accrualAmount * creationTransactionJlAmountP / totalCachedAmountS;

			return cashAmount;
		}

		private IEnumerable<ProfitAndLossAccount> GetProfitAndLossAccounts()
		{
			using (IEFPresentationContext _dataContext = CreateEFDataContext())
			{
				// The first ToList runs the filter in the query and materialises the rows before
				// the context is disposed; the mapping to ProfitAndLossAccount then runs in
				// memory.
				return _dataContext.GetTable<PAccount>().Where(_ => ProfitAndLossAccountTypeNumbers.Contains((int)_.AcctType)).ToList().Select(ProfitAndLossAccount.From).ToList();
			}
		}
	}
}
