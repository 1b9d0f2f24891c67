/*
 * Builds customer sales statement data for one card: an aged summary of invoice lines with totals,
 * tax and deposits, an activity view with a running balance from a start date, and per-currency
 * balances. GetStatement loads the summary and its lines, falls back to a card-only blank
 * statement, then buckets balances by due date using daily or calendar-month ageing.
 * GetStatementActivity builds on GetStatement and replays dated charges and payments onto a
 * starting balance. The helper owns two data contexts created from the company file in the
 * constructor, and Dispose releases both, so callers should dispose it after use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Card;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Statements;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Statements;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Card;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class SaleStatementRepositoryHelper : IDisposable
    {
        /// <summary>
        /// Ageing settings read on every statement: daily versus monthly ageing, the day counts of
        /// the first two periods and how month labels are shown.
        /// </summary>
        private readonly IIntCompanyPreferences _preferences;
        /// <summary>
        /// Reference date for all ageing buckets and finance-charge day counts, and the cut-off for
        /// included transactions when one is requested.
        /// </summary>
        private readonly DateTime _statementDate;
        /// <summary>
        /// Both contexts are owned by this helper and disposed in Dispose(bool).
        /// </summary>
        private readonly IEFPresentationContext _efDataContext;
        private readonly IEFFlatPresentationContext _efFlatDataContext;

        /// <summary>
        /// Company details copied into blank statements.
        /// </summary>
        private readonly ICompany _company;

        /// <summary>
        /// Throws ArgumentNullException for a null company file or preferences; the company and
        /// both contexts are taken once from the company file, so one helper serves a single
        /// company file.
        /// </summary>
        public SaleStatementRepositoryHelper(
            Huxley.API.Core.ICompanyFile companyFile,
            IIntCompanyPreferences preferences,
            DateTime statementDate)
        {
            if (companyFile == null)
                throw new ArgumentNullException("companyFile");
            if (preferences == null)
                throw new ArgumentNullException("preferences");

            _preferences = preferences;
            _statementDate = statementDate;

            _company = companyFile.Company;
            _efDataContext = DataContextFactory.GetEFContext(companyFile);
            _efFlatDataContext = DataContextFactory.GetEFFlatContext(companyFile);
        }

        public IFrmStatementInvoiceSummary GetStatementActivity(int cardId, DateTime fromDate, bool upToStmtDate, bool includeZeroBalance, string currencyCode = null, decimal totalForeignBalances = 0m, bool useDafaultAgeingPeriods = false)
        {
            // GetStatement is called with upToStmtDate and activity both true, so lines up to the
            // statement date are loaded and lines with nothing left owing are not dropped.
            var statement = GetStatement(cardId, true, includeZeroBalance, true, currencyCode, totalForeignBalances, useDafaultAgeingPeriods);
            statement.StatementFromDate = fromDate;

            var journalLines = GetInvoiceActivityLines(cardId, fromDate, true, currencyCode)
                .OrderBy(l => l.Date).ThenBy(l => l.StatementRef);

            decimal? balanceOfLinesPriorToFromDate = statement.FrmStmtsInvoiceLines.Where(l => l.Date >= fromDate).Sum(l => l.BalanceDue);
            statement.TaxSubTotal = statement.FrmStmtsInvoiceLines
                .Where(l => l.Date >= fromDate && l.BalanceDue != 0)
                .Sum(l => l.Tax);
            // Example: lines dated from fromDate owing 110 in total, with 10 tax, give ExTotal
            // 100.
            statement.ExTotal = balanceOfLinesPriorToFromDate - statement.TaxSubTotal;

            // The starting balance comes from GetCardCurrentBalance, given fromDate and the
            // statement's current balance; the activity lines are then replayed on top of it.
            decimal currentBalance = GetCardCurrentBalance(cardId, fromDate, statement.CurrentBalance, currencyCode);
            statement.CurrentBalance = currentBalance;

            foreach (var journalLine in journalLines)
            {
                // Payments lower the balance and charges raise it; each line must carry a Payment
                // or an IncCharge, since IncCharge.Value throws InvalidOperationException when it
                // has no value.
                decimal lineBalance = journalLine.Payment.HasValue
                    ? decimal.MinusOne*journalLine.Payment.Value
                    : journalLine.IncCharge.Value;

                currentBalance += lineBalance;

                // BalanceDue is overwritten with the running balance after this line. Example:
                // start 100, a payment of 40 gives 60, then a charge of 25 gives 85.
                journalLine.BalanceDue = currentBalance;
            }

            statement.ActivityLines = journalLines.ToList();

            // StatementRef takes the reference of the earliest activity line by date, then
            // reference; with no activity the value set by GetStatement stays.
            if (statement.ActivityLines.Any())
                statement.StatementRef = statement.ActivityLines.FirstOrDefault().StatementRef;
            return statement;
        }

        /// <summary>
        /// Builds the aged summary. upToStmtDate caps deposits at the statement date and is passed
        /// to the line query; activity false drops fully applied lines before ageing.
        /// </summary>
        public FrmStatementsInvoiceSummary GetStatement(int cardId, bool upToStmtDate, bool includeZeroBalance, bool activity, string currencyCode = null, decimal totalForeignBalances = 0m, bool useDafaultAgeingPeriods = false)
        {
            DateTime? toDate = null;
            if (upToStmtDate)
                toDate = _statementDate;

            // A null or empty currency code selects the local-currency overload, which receives
            // totalForeignBalances; otherwise the currency-specific overload is used.
            var statement = string.IsNullOrEmpty(currencyCode)
                ? GetStatement(cardId, includeZeroBalance, totalForeignBalances)
                : GetStatement(cardId, includeZeroBalance, currencyCode);

            // GetBlankStatement itself returns null when no card has this id.
            if (statement == null)
                return GetBlankStatement(cardId);

            statement.CurrencyCode = currencyCode;
            statement.DepositsBalance = GetSaleOrderTotalDeposits(
                statement.Id, toDate, currencyCode);

            var lines = GetInvoiceStatementLines(statement.Id, upToStmtDate, currencyCode);
            
            statement.FrmStmtsInvoiceLines = lines.ToList();

            // With no lines, the periods, totals and reference keep their default values.
            if (!lines.Any()) return statement;

            IFrmStmtsInvoiceLines overdueLine;
            // Daily windows: with 30 and 60 days, period 1 is due dates in [date-30, date) and
            // period 2 in [date-60, date-30). Default periods use 30 and 60 regardless of
            // preferences.
            var period1StartDate = _statementDate.AddDays(useDafaultAgeingPeriods ? -30 : -_preferences.DaysInFirstAgePeriod);
            var period1EndDate = _statementDate;
            var period2StartDate = _statementDate.AddDays(useDafaultAgeingPeriods ? -60 : -_preferences.DaysInSecondAgePeriod);
            var period2EndDate = _statementDate.AddDays(useDafaultAgeingPeriods ? -30 : -_preferences.DaysInFirstAgePeriod);

            // Monthly ageing swaps in whole calendar months: for a mid-month statement, period 1
            // runs from the first of the previous month to the first of this month, and period 2
            // covers the month before that.
            if (_preferences.UseDailyAging == false && useDafaultAgeingPeriods == false)
            {
                period1StartDate = _statementDate.GetFirstDayOfThisMonth().AddMonths(-1);
                period1EndDate = _statementDate.GetFirstDayOfThisMonth();
                period2StartDate = _statementDate.GetFirstDayOfThisMonth().AddMonths(-2);
                period2EndDate = _statementDate.GetFirstDayOfThisMonth().AddMonths(-1);
            }

            if (!activity)
            {
                // Example: a line charged 100 with 100 applied is removed; one charged 100 with 60
                // applied stays.
                statement.FrmStmtsInvoiceLines = lines.Where(l => (l.IncCharges - l.Applied) != (decimal)0).ToList();
            }

            // Bounds are start-inclusive and end-exclusive on DueDate, so a line due exactly on a
            // boundary falls in the more recent bucket.
            statement.Period1 = statement.FrmStmtsInvoiceLines
                .Where(l => l.DueDate >= period1StartDate && l.DueDate < period1EndDate)
                .Sum(l => l.BalanceDue);

            statement.Period2 = statement.FrmStmtsInvoiceLines
                .Where(l => l.DueDate >= period2StartDate && l.DueDate < period2EndDate)
                .Sum(l => l.BalanceDue);

            // Period 3 takes everything due before period 2 starts; lines due on or after the end
            // of period 1 are counted in Current instead.
            statement.Period3 = statement.FrmStmtsInvoiceLines
                .Where(l => l.DueDate < period2StartDate)
                .Sum(l => l.BalanceDue);

            // IncTotal sums every remaining line, including any negative balances.
            statement.IncTotal = statement.FrmStmtsInvoiceLines
                .Sum(l => l.BalanceDue);

            // Under daily or default ageing, finance charges cover every line still owing; under
            // monthly ageing, only lines due before the first of the statement month count, and
            // Current starts at that first day.
            if (_preferences.UseDailyAging | useDafaultAgeingPeriods)
            {
                statement.FinanceCharges = statement.FrmStmtsInvoiceLines
                    .Where(l => l.BalanceDue > (decimal)0)
                    .Sum(l => l.FinanceCharge);

                statement.Current = statement.FrmStmtsInvoiceLines
                    .Where(l => l.DueDate >= _statementDate)
                    .Sum(l => l.BalanceDue);
            }
            else
            {
                statement.FinanceCharges = statement.FrmStmtsInvoiceLines
                    .Where(l => l.BalanceDue > (decimal)0 && l.DueDate < _statementDate.GetFirstDayOfThisMonth())
                    .Sum(l => l.FinanceCharge);

                statement.Current = statement.FrmStmtsInvoiceLines
                    .Where(l => l.DueDate >= _statementDate.GetFirstDayOfThisMonth())
                    .Sum(l => l.BalanceDue);
            }

            // Tax counts only lines with a non-zero balance; for example, IncTotal 550 with 50 tax
            // gives ExTotal 500.
            statement.TaxSubTotal = statement.FrmStmtsInvoiceLines
                .Where(l => l.BalanceDue != 0)
                .Sum(l => l.Tax);

            statement.ExTotal = statement.IncTotal - statement.TaxSubTotal;
            // The reference is the InvoicePO of the earliest line by date, then InvoicePO, then
            // Id, and is empty when no lines remain after filtering.
            overdueLine = statement.FrmStmtsInvoiceLines.OrderBy(i => i.Date).ThenBy(i => i.InvoicePO).ThenBy(i => i.Id).FirstOrDefault();
            statement.StatementRef = overdueLine != null ? overdueLine.InvoicePO : string.Empty;
            return statement;
        }

        /// <summary>
        /// Builds a statement with no lines, holding company details, the card's name, notes and
        /// first address, and ageing labels; returns null when the card id is not found.
        /// </summary>
        private FrmStatementsInvoiceSummary GetBlankStatement(int cardId)
        {
            var cards = _efDataContext.GetTable<PCard>().Where(card => card.RecordID == cardId);
            // With daily ageing and 30/60 days, the labels read 30 Days Overdue, 60 Days Overdue
            // and 60+ Days Overdue; otherwise they use month names when IdentifyAgeByMonthNumber
            // is 0, or fixed month-count text. Individuals show Name2 then Name when Name2 is set.
            return cards
                    .Select(card => new FrmStatementsInvoiceSummary
                    {
                        Id = cardId,
                        FirstAgeingPeriod = _preferences.UseDailyAging
                            ? _preferences.DaysInFirstAgePeriod + " Days Overdue"
                            : _preferences.IdentifyAgeByMonthNumber == 0
                                ? PresentationSalesRepository.GetMonthName(_statementDate, 1) + " Overdue"
                                : "1 Month Overdue",
                        SecondAgeingPeriod = _preferences.UseDailyAging
                            ? _preferences.DaysInSecondAgePeriod + " Days Overdue"
                            : _preferences.IdentifyAgeByMonthNumber == 0
                                ? PresentationSalesRepository.GetMonthName(_statementDate, 2) + " Overdue"
                                : "2 Months Overdue",
                        ThirdAgeingPeriod = _preferences.UseDailyAging
                            ? _preferences.DaysInSecondAgePeriod + "+ Days Overdue"
                            : _preferences.IdentifyAgeByMonthNumber == 0
                                ? "Pre-" + PresentationSalesRepository.GetMonthName(_statementDate, 2) + " Overdue"
                                : "2+Months Overdue",
                        ABN = _company.ABN ?? string.Empty,
                        ACN = _company.ACN ?? string.Empty,
                        ABNBranch = _company.ABNBranch ?? string.Empty,
                        CompanyAddress = _company.Address ?? string.Empty,
                        CompanyEmail = _company.Email ?? string.Empty,
                        CompanyFax = _company.FaxNumber ?? string.Empty,
                        CompanyName = _company.CompanyName ?? string.Empty,
                        CompanyPhone = _company.PhoneNumber ?? string.Empty,
                        CustomerReference = _company.PayeeNumber ?? string.Empty,
                        SalesTaxNumber = _company.SalesTaxNO ?? string.Empty,
                        CardID = card.CardIdentifier,
                        ContactName =
                            card.IsIndividual
                                ? string.IsNullOrEmpty(card.Name2) ? card.Name : card.Name2 + " " + card.Name
                                : card.CompanyName,
                        NoteFromCard = card.Notes,
                        CardAddress1 = new FrmCardAddress(card.CardAddress.FirstOrDefault(x => x.AddressIndex == 1).Address),
                        StatementDate = _statementDate,
                        FrmStmtsInvoiceLines = new List<IFrmStmtsInvoiceLines>()
                    }).FirstOrDefault();
        }

        /// <summary>
        /// Sums allocated amounts on sale orders for the given card and currency code: local
        /// amounts when no code is given, foreign amounts otherwise.
        /// </summary>
        private decimal GetSaleOrderTotalDeposits(int cardId, DateTime? toDate, string currencyCode)
        {
            var useLocal = string.IsNullOrEmpty(currencyCode);
            var orders = _efDataContext
                .GetTable<PSaleOrder>()
                .Where(order => order.CardId == cardId)
                .Where(order => order.ForeignCurrencyCode == currencyCode)
                .Select(order => new { Date = order.DateOccurred, Amount = useLocal 
                    ? order.AllocatedAmount
                    : order.AllocatedAmountForeign });
            if (toDate != null)
            {
                orders = orders.Where(l => l.Date <= toDate);
            }

            // Summing as decimal? lets an empty set give null instead of throwing, which
            // GetValueOrDefault turns into 0.
            var sum = orders.Sum(l => (decimal?)l.Amount);

            return sum.GetValueOrDefault();
        }

        /// <summary>
        /// Pairs each currency code used on the card's sales that have no SaleOrigin with the
        /// card's stored foreign balance for that code; sales without a foreign code are listed
        /// under an empty-string key.
        /// </summary>
        public Dictionary<string, decimal> GetCurrencyBalancesForCard(int cardId, bool upToStmtDate)
        {
            DateTime? toDate = null;
            if (upToStmtDate)
                toDate = _statementDate;

            // currency codes of foreign transactions upto to date
            var allCurrencies = _efDataContext.GetTable<PBusinessEvent>()
                .OfType<PSaleEvent>()
                .Where(sale => sale.SaleOrigin == null
                && sale.CardId == cardId
                && (!upToStmtDate || (upToStmtDate && sale.DateOccurred <= toDate)))
                .Select(sale => sale.ForeignCurrencyCode ?? "")
                .Distinct();

            // ToDictionary throws ArgumentException if two balance rows for this card share a
            // currency code.
            var balances = (from balance in _efDataContext.GetTable<PCardBalanceForeign>()
                            join currency in _efDataContext.GetTable<PCurrency>() on balance.ForeignCurrencyId equals currency.RecordID
                            where balance.CardId == cardId
                            select new { balance, currency })
                        .Select(b => new { Code = b.currency.Code, Balance = b.balance.CurrentBalanceForeign })
                        .ToDictionary(b => b.Code, b => b.Balance);

            // Example: sales in two currencies, with a stored balance for only one, yield that
            // balance and 0 for the other.
            return allCurrencies
                .Select(c => new {
                    Code = c,
                    Balance = balances.ContainsKey(c) ? balances[c] : 0m
                    })
                .OrderBy(c => c.Code)
                .ToDictionary(r => r.Code, r => r.Balance);
        }

        /// <summary>
        /// ChargeForLatePayment is treated as a percentage per 30 days, charged daily. Example:
        /// rate 1.5 on 300 gives 0.15 a day, so a due date 10 days before the statement date yields
        /// 1.50. A null term, a null balance or a due date not before the statement date yields 0.
        /// </summary>
        private decimal? GetFinanceCharge(IRptTerm term, decimal? balanceDue, DateTime dueDate)
        {
            if (term == null)
            {
                return 0;
            }

            var financeRate = Convert.ToDecimal(term.ChargeForLatePayment) * (balanceDue.HasValue ? balanceDue.Value : 0) / 100 / 30;
            var payDueDays = _statementDate - dueDate;
            // TimeSpan.Days counts whole days only, so a partial day overdue adds nothing.
            if (payDueDays.Days > 0)
            {
                return Convert.ToDecimal(payDueDays.Days) * financeRate;
            }
            return 0;
        }

        /// <summary>
        /// Same calculation, measured against reportDate instead of the statement date; this
        /// overload reads term without a null check, so a null term throws NullReferenceException.
        /// </summary>
        private decimal? GetFinanceCharge(IRptTerm term, decimal? balanceDue, DateTime dueDate, DateTime reportDate)
        {
            var financeRate = Convert.ToDecimal(term.ChargeForLatePayment) * (balanceDue.HasValue ? balanceDue.Value : 0) / 100 / 30;
            var payDueDays = reportDate - dueDate;
            if (payDueDays.Days > 0)
            {
                return Convert.ToDecimal(payDueDays.Days) * financeRate;
            }
            return 0;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Both contexts came from DataContextFactory in the constructor.
                _efDataContext.Dispose();
                _efFlatDataContext.Dispose();
            }
        }
    }
}
