/*
 * Builds banking report rows from a company file's presentation data: unprocessed electronic
 * payments, reconciled dates for an account, bank account lists and a statement of cash flow. It
 * also holds static helpers for memo text, signed balances and allocation splits. Each query
 * method opens its own EF context through the company file's factory, runs the query with ToList
 * inside the using block, and disposes the context before returning. The company file given to the
 * constructor is the only shared state, and accounting properties are read from it lazily and then
 * cached.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.EntityFrameworkCore;
    using VALNEVIK.Huxley.API.Core;
    using VALNEVIK.Huxley.API.Entities;
    using VALNEVIK.Huxley.API.Enums;
    using VALNEVIK.Huxley.BusinessLayer.Utilities;
    using VALNEVIK.Huxley.Presentation.API;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Banking;
    using VALNEVIK.Huxley.Presentation.Entities.EF;
    using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
    using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Banking;
    using VALNEVIK.Huxley.Services.Presentation.BusinessDomainMappingRules;
    using VALNEVIK.Huxley.Services.Presentation.DynamicQueries;
    using VALNEVIK.Huxley.Services.Presentation.Helper;
    using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Banking;
    using VALNEVIK.Huxley.Utilities;

    public partial class PresentationBankingReportsRepository
    {
        /// <summary>
        /// Name of the company property whose string value holds comma-separated payment ids, read
        /// by GetSelectedPayments.
        /// </summary>
        private const string PEP_SELECTEDROWS = "PEP.SelectedRows";
        private readonly static int[] BANK_DEPOSIT_ACCEPTABLE_TYPES = new[] { 11, 15, 14, 5, 2, 4, 19, 13, 16, 6, 7, 8, 17, 9, 10, 20, 12 };
        private readonly static int[] _cashReceiptEventLineType = new[] { 48, 53, 49, 52, 54, 65, 56, 68, 51, 55, 78, 50 };
        private readonly static int[] _businessEventType = new[] { 2, 5, 4, 20, 6, 9, 10, 14, 12, 11, 13, 16, 15, 8, 17, 7 };

        /// <summary>
        /// Backing field for AccountingProperties; it stays null until the first read.
        /// </summary>
        private IAccountingProperties _accountingProperties;

        /// <summary>
        /// Every context and service call in this class goes through the company file stored here.
        /// </summary>
        internal PresentationBankingReportsRepository(ICompanyFile companyFile)
        {
            this.CompanyFile = companyFile;
        }

        private ICompanyFile CompanyFile { get; set; }

        /// <summary>
        /// Each call returns a new context that the caller owns and disposes through a using block.
        /// </summary>
        private VALNEVIK.Huxley.Presentation.API.IEFPresentationContext CreateEFDataContext()
        {
            return VALNEVIK.Huxley.Presentation.Core.DataContextFactory.GetEFContext(this.CompanyFile);
        }

        private IEFFlatPresentationContext CreateEFFlatDataContext()
        {
            return VALNEVIK.Huxley.Presentation.Core.DataContextFactory.GetEFFlatContext(this.CompanyFile);
        }

        private IAccountingProperties AccountingProperties
        {
            get
            {
                // The first read fetches the value from CompanyFile and caches it, so later reads
                // return the same instance. If the fetched value is null, it is fetched again on
                // the next read.
                return _accountingProperties
                    ?? (_accountingProperties = CompanyFile.AccountingProperties);
            }
        }

        /// <summary>
        /// For types 4, 12 and 14 it picks between memo and address. When displayPayee is false,
        /// the memo wins unless it is empty. When displayPayee is true, the address wins unless it
        /// is empty. Example: type 4 with displayPayee true, address "" and memo "Rent" gives
        /// "Rent". Every other type returns the memo unchanged.
        /// </summary>
        private static string GetMemo(int type, bool displayPayee, string memo, string address)
        {
            switch (type)
            {
                case 4:
                case 12:
                case 14:
                    return !displayPayee ? ((!string.IsNullOrEmpty(memo)) ? memo : address) : ((!string.IsNullOrEmpty(address)) ? address : memo);
                default:
                    return memo;
            }
        }

        private static IList<int> GetSelectedPayments(IEFFlatPresentationContext dataContext)
        {
            // SingleOrDefault throws if more than one property row carries this name.
            var peps = dataContext.GetTable<PFCompanyProperty>()
                                  .SingleOrDefault(cp => cp.Name == PEP_SELECTEDROWS);
            // A value of "3,,7" yields [3, 7] because empty entries are removed, and a non-numeric
            // entry makes int.Parse throw. With no property row, the result is an empty list.
            return peps != null ? peps.ValueString.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList() : new List<int>();
        }

        /// <summary>
        /// Lists electronic payments on the default bank account dated on or before asOfDate.
        /// Payments whose ids are stored in the selected-rows property get "X" in Checked.
        /// </summary>
        internal IEnumerable<IRptUnprocessedElectronicPayments> GetUnprocessElectronicPayment(DateTime asOfDate)
        {
            using (var dataContext = CreateEFFlatDataContext())
            {
                // Takes the first default-account setting of type Bank; its AccountId filters the
                // payments.
                var bankAccountsForEletronicPayments = CompanyFile.DefaultAccountSettingsService.GetDefaultAccounts().Where(x => x.SettingType == DefaultAccountSettingType.Bank).FirstOrDefault();

                var selectedPayments = GetSelectedPayments(dataContext);
                var connection = this.CompanyFile.Connection;
                // The cast is needed because FromSqlRaw is defined on DbSet. The raw SQL chosen
                // for this connection forms the base, and the Where and Select are composed on top
                // of it.
                var query = ((DbSet<UnProcessedElectronicPaymentQuery>)dataContext.GetQuery<UnProcessedElectronicPaymentQuery>())
                             .FromSqlRaw(SqlQueries.Init(connection).BankingReportsRepository_UnProcessedElectronicPayment)
                             .Where(payments => payments.AccountId == bankAccountsForEletronicPayments.AccountId && payments.DateOccurred <= asOfDate)
                             .Select(payments => new RptUnprocessElectronicPayment
                             {
                                 ChequeNo = payments.ChequeNo,
                                 CardId = payments.CardId,
                                 CardType = payments.CardType,
                                 CardName = payments.CardName,
                                 DateOccurred = payments.DateOccurred,
                                 BusinessEventTypeID = payments.BusinessEventTypeID,
                                 JournalType = payments.JournalType,
                                 Id = payments.Id,
                                 Memo = payments.Memo,
                                 Text = payments.Text,
                                 DateOccurredIs13Period = payments.DateOccurredIs13Period,
                                 Remittance = payments.Remittance,
                                 SessionDate = payments.SessionDate,
                                 JobsID = payments.JobsID,
                                 Checked = (selectedPayments.Contains(payments.Id)) ? "X" : "",
                                 CategoryID = payments.CategoryID,
                                 Amount = new AmountValue(payments.Amount, payments.AmountForeign, payments.ForeignCurrencyId)
                             });

                // ToList runs the query while the context is still open; deferred enumeration
                // after the using block would hit a disposed context.
                return query.ToList();
            }
        }

        /// <summary>
        /// Historical events always return the event memo. Types 4, 14, 17 and 19 follow the same
        /// memo-or-address preference as GetMemo, but take only the first address line. Example:
        /// displayPayee false, empty memo and address "1 High St\r\nTown" gives "1 High St". Types
        /// 6 and 7 return the card name that RepositoryHelper builds from the individual flag and
        /// the name parts.
        /// </summary>
        private static string GetReconciliationMemo(bool displayPayee, bool isHistorialEvent, int eventType, string eventMemo, string eventAddress, bool? isIndividual, string name, string name2, string companyName)
        {
            if (isHistorialEvent)
            {
                return eventMemo;
            }

            switch (eventType)
            {
                case 4:
                case 14:
                case 17:
                case 19:
                    return !displayPayee ? (!string.IsNullOrEmpty(eventMemo) ? eventMemo : GetAddressLine1(eventAddress)) : (!string.IsNullOrEmpty(eventAddress) ? GetAddressLine1(eventAddress) : eventMemo);

                case 6:
                case 7:
                    return RepositoryHelper.GetCardNameLastCommaFirst2(isIndividual, companyName, name, name2);

                default:
                    return eventMemo;
            }
        }

        internal IEnumerable<DateTime> GetTransactionDate(int accountId)
        {
            using (var dataContext = CreateEFDataContext())
            {
                // Lines that were never reconciled are skipped, and each reconciled date appears
                // once.
                return dataContext.GetTable<PJournalLine>()
                    .Where(line => line.ReconciledDate.HasValue && line.AccountRecordId == accountId)
                    .Select(line => line.ReconciledDate.Value)
                    .Distinct().ToList();
            }
        }

        /// <summary>
        /// Returns 0 when there is no key or the totals hold none for it. Credit-natured account types are
        /// negated so they read as positive balances.
        /// </summary>
        private static decimal GetBalance(Dictionary<int, decimal> totals, int? key, short acctType, bool setToZeroAfterFetch)
        {
            if (!key.HasValue || !totals.ContainsKey(key.Value))
            {
                return 0m;
            }

            var balance = totals[key.Value];
            // The lookup is keyed by account type, so the stored short is cast to the enum first.
            if (MappingRules.IsCreditMapAccount[(Huxley.API.Entities.AccountType)acctType])
            {
                balance = -balance;
            }

            // Clearing the entry makes a later call with the same key return 0, so a caller can
            // take each total once.
            if (setToZeroAfterFetch)
            {
                totals[key.Value] = 0m;
            }

            return balance;
        }

        private static string GetAddressLine1(string address)
        {
            if (string.IsNullOrEmpty(address))
            {
                return string.Empty;
            }

            // The split is on each character of Environment.NewLine, and element 0 is the text
            // before the first break. An address that starts with a line break gives an empty
            // string.
            return address.Split(Environment.NewLine.ToCharArray())[0];
        }

        internal IEnumerable<IRptMPowerBankAccount> GetMPowerBankAccount()
        {
            using (var dataContext = this.CreateEFDataContext())
            {
                // Every bank account row is mapped to its id and name, with no filter.
                var query = dataContext.GetTable<POscBankAccount>().Select(bankAccount => new RptMPowerBankAccount { Id = bankAccount.RecordID, AccountName = bankAccount.AccountName });
                return query.ToList();
            }
        }

        /// <summary>
        /// G the statement of cash flow.
        /// </summary>
        /// <param name="fromDate">From date.</param>
        /// <param name="toDate">To date.</param>
        /// <param name="p13Option">The p13 option.</param>
        /// <returns>A list of RptStatementOfCashFlow for the specified period.</returns>
        public IEnumerable<IRptStatementOfCashFlow> GetStatementOfCashFlow(DateTime fromDate, DateTime toDate, Period13Options p13Option)
        {
            // Widens the range to the start of fromDate's day and the end of toDate's day.
            fromDate = fromDate.Date;
            toDate = toDate.GetEndOfDay();

            // True when fromDate is the start of a fiscal year.
            var isEndToYear = AccountingProperties.IsFiscalYearStart(fromDate);

            using (var dataContext = this.CreateEFDataContext())
            {
                var bsHelper = new ReportAccountBalanceHelper(this.CompanyFile);
                // Activity per detail account over the requested period; this becomes BalanceTo.
                var tmpBalancesTo = bsHelper.GetActivityForDetailAccount(fromDate, toDate, p13Option, null, null);
                // At a fiscal-year start with the 13th period ignored, no opening figures are
                // used, so every BalanceFrom is 0. Otherwise it fetches activity for balance-sheet
                // accounts as at one second before fromDate. At a year start that fetch includes
                // balance activity and period 13.
                var tmpBalancesFrom = isEndToYear && p13Option == Period13Options.Ignore13Period
                    ? Enumerable.Empty<AccountBalanceTotalSummary>()
                    : bsHelper.GetActivityForDetailAccount(fromDate.AddSeconds(-1), isEndToYear ? Period13Options.IncludeBalanceActivityAndP13 : p13Option, null, ReportAccountBalanceHelper.BalanceSheetAccounts());
                // Header accounts are dropped, and the rest are loaded into memory. They are then
                // left-joined in LINQ to Objects with both activity sets, and an account with no
                // match gets 0.
                var results = (from account in dataContext.GetTable<PAccount>().Where(@_ => !@_.IsHeader).ToList()
                               join balanceTo in tmpBalancesTo on account.RecordID equals balanceTo.Id into tmpBalanceTo
                               from balanceTo in tmpBalanceTo.DefaultIfEmpty()
                               join balanceFrom in tmpBalancesFrom on account.RecordID equals balanceFrom.Id into tmpBalanceFrom
                               from balanceFrom in tmpBalanceFrom.DefaultIfEmpty()
                               select new { account, balanceTo, balanceFrom })
                               .Select(a => new
                               {
                                   a.account.RecordID,
                                   a.account.AccountName,
                                   a.account.Identifier,
                                   AccountType = (Huxley.API.Entities.AccountType)a.account.AcctType,
                                   AccountSubtype = (Huxley.API.Entities.SubAccountType)a.account.SubAcctType,
                                   IncomeType = (Huxley.API.Entities.CashFlowClassification)a.account.ClassificationForStatementOfCashFlow,
                                   BalanceTo = (a.balanceTo == null ? 0 : a.balanceTo.Amount),
                                   BalanceFrom = (a.balanceFrom == null ? 0 : a.balanceFrom.Amount)
                               })
                               .ToList();

                // Retained earnings row. When the 13th period is not ignored and fromDate is the
                // start of the current or previous financial year, the current-earnings account's
                // opening amount is added to its BalanceFrom. The anonymous type has the same
                // shape, so it can replace the original row.
                var netIncomeLoss = results.SingleOrDefault(a => a.RecordID == bsHelper.RetainedEarningAccount);
                if (netIncomeLoss != null && p13Option != Period13Options.Ignore13Period)
                {
                    if (fromDate == AccountingProperties.StartOfFinancialYear || fromDate == AccountingProperties.StartOfFinancialYear.AddYears(-1))
                    {
                        var currEarningAccNetIncome = results.SingleOrDefault(a => a.RecordID == bsHelper.CurrentEarningAccountId);

                        netIncomeLoss = new
                        {
                            netIncomeLoss.RecordID,
                            netIncomeLoss.AccountName,
                            netIncomeLoss.Identifier,
                            netIncomeLoss.AccountType,
                            netIncomeLoss.AccountSubtype,
                            netIncomeLoss.IncomeType,
                            netIncomeLoss.BalanceTo,
                            BalanceFrom = (netIncomeLoss.BalanceFrom + (currEarningAccNetIncome?.BalanceFrom ?? 0))
                        };
                    }
                }

                // Synthetic row with id 0. Its BalanceTo sums period activity over profit-and-loss
                // accounts, with credit types counted positive and others negative. Example:
                // income 1000 and expense 400 give 1000 - 400 = 600.
                var netIncome = new
                {
                    RecordID = 0,
                    AccountName = "Net Income",
                    Identifier = "3-0000",
                    AccountType = Huxley.API.Entities.AccountType.Income,
                    AccountSubtype = SubAccountType.NormalSubAccount,
                    IncomeType = CashFlowClassification.NotApplicable,
                    BalanceTo = results.Where(a => ReportAccountBalanceHelper.ProfitNLossAccounts().Contains(a.AccountType)).Sum(a => (ReportAccountBalanceHelper.IsCredit(a.AccountType) ? 1 : -1) * a.BalanceTo),
                    BalanceFrom = 0m
                };

                // Synthetic row with id -1. It sums the opening amounts of balance-sheet bank
                // accounts other than current earnings, and puts the total in BalanceTo with
                // BalanceFrom 0, so Balance reports it directly.
                var beginningBalance = new
                {
                    RecordID = -1,
                    AccountName = "Cash at the Beginning Period",
                    Identifier = "",
                    AccountType = Huxley.API.Entities.AccountType.Header,
                    AccountSubtype = SubAccountType.Header,
                    IncomeType = CashFlowClassification.NotApplicable,
                    BalanceTo = results.Where(a => ReportAccountBalanceHelper.BalanceSheetAccounts().Contains(a.AccountType) && a.AccountSubtype == SubAccountType.BankAccount && a.RecordID != bsHelper.CurrentEarningAccountId).Sum(a => a.BalanceFrom),
                    BalanceFrom = 0m
                };

                // Keeps balance-sheet accounts that are not bank accounts and are neither earnings
                // account, then appends the three derived rows. Balance is BalanceTo minus
                // BalanceFrom. Rows with an id below 1 are kept even at zero, while the rest are
                // dropped when Balance is 0.
                return results
                    .Where(a => !(new[] { bsHelper.CurrentEarningAccountId, bsHelper.RetainedEarningAccount }.Contains(a.RecordID)) && ReportAccountBalanceHelper.BalanceSheetAccounts().Contains(a.AccountType) && a.AccountSubtype != SubAccountType.BankAccount)
                    .Concat(new[] { netIncome, netIncomeLoss, beginningBalance })
                    .Select(a => new RptStatementOfCashFlow
                    {
                        Id = a.RecordID,
                        AccountType = a.AccountType,
                        Identifier = a.Identifier,
                        AccountName = a.AccountName,
                        ClassificationForStatementOfCashFlow = a.IncomeType,
                        Balance = a.BalanceTo - a.BalanceFrom
                    })
                    .Where(a => a.Id < 1 || a.Balance != 0)
                    .ToList();
            }
        }

        /// <summary>
        /// Splits a total across successive lines. Percentage takes allocationAmount/100 of amount,
        /// and Amount takes allocationAmount; both are capped at remainAmt, and an allocation of 0
        /// takes the whole remainder. Any other type takes the remainder. Example: amount 200 and
        /// remainder 200 at 25% give 50, leaving 150, and a following Amount of 0 takes that 150.
        /// </summary>
        internal static decimal? GetAllocationAmount(AllocationType payAllocationType, decimal? allocationAmount, decimal? amount, ref decimal? remainAmt)
        {
            decimal? allocated;
            switch (payAllocationType)
            {
                case AllocationType.Percentage:
                    var portion = allocationAmount / 100 * amount;
                    // With a null amount the portion is null, the comparison is false, and the
                    // allocation becomes null.
                    allocated = allocationAmount == 0 ? remainAmt : (portion > remainAmt ? remainAmt : portion);
                    break;

                case AllocationType.Amount:
                    allocated = allocationAmount == 0 ? remainAmt : (allocationAmount > remainAmt ? remainAmt : allocationAmount);
                    break;

                default:
                    allocated = remainAmt;
                    break;
            }

            // The ref update carries the reduced remainder into the next call for the same total.
            // A null allocation makes remainAmt null as well.
            remainAmt -= allocated;
            return allocated;
        }
    }
}
