/*
 * Builds tax code report rows from the flat data context. One method pairs each tax code with its
 * linked collected and paid accounts; the others total or check the tax that dated business events
 * carry under one code. GetTaxBusinessEventList is the shared source: it joins events, lines, tax
 * transactions, components and cards in one query, then filters and names the rows in memory.
 * GetTaxAmountVarianceTransaction and GetTaxAmount both group those rows by business event, so an
 * event with several taxed lines counts once, with its lines' amounts summed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using TaxCodeType = VALNEVIK.Huxley.API.Entities.TaxCodeType;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.GstSalesTax;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// The tax codes with their linked accounts, and the tax that the transactions of a period
    /// collected or paid under a code.
    /// </summary>
    public partial class RptTaxCodesUtility
    {
        /// <summary>
        /// Each tax code with each of its linked accounts: its collected account and its paid
        /// account, once when both are the same account. A code without a linked account is left
        /// out.
        /// </summary>
        internal IEnumerable<IRptTaxLinkedAccount> GetTaxLinkedAccountList()
        {
            IQueryable<PFTaxCode> taxCodes = _efFlatDataContext.GetTable<PFTaxCode>();
            IQueryable<PFTaxCodeCollectedAccount> collectedAccounts = _efFlatDataContext.GetTable<PFTaxCodeCollectedAccount>();
            IQueryable<PFTaxCodePaidAccount> paidAccounts = _efFlatDataContext.GetTable<PFTaxCodePaidAccount>();
            IQueryable<PFAccount> accountTable = _efFlatDataContext.GetTable<PFAccount>();
            // Codes are read whole into memory, and the loop below joins them to their accounts
            // through dictionaries instead of in the query.
            var codes = taxCodes.Select(t => new { t.RecordID, t.Code, t.Description, t.Rate, t.TaxCodeType }).ToList();
            // Collected links without an account are dropped. ToDictionary keys by TaxCodeId and
            // throws if one code has two collected rows with an account.
            var collected = collectedAccounts.Where(c => c.AccountRecordId != null).Select(c => new { c.TaxCodeId, c.AccountRecordId }).ToList()
                .ToDictionary(c => c.TaxCodeId, c => c.AccountRecordId.Value);
            // The paid side follows the same rule: one account per code, and a duplicate TaxCodeId
            // throws.
            var paid = paidAccounts.Where(p => p.AccountRecordId != null).Select(p => new { p.TaxCodeId, p.AccountRecordId }).ToList()
                .ToDictionary(p => p.TaxCodeId, p => p.AccountRecordId.Value);
            // Only accounts named by some link are read, each once, even when one account serves
            // both sides or several codes.
            var accountIds = collected.Values.Concat(paid.Values).Distinct().ToList();
            var accounts = accountTable.Where(a => accountIds.Contains(a.RecordID))
                .Select(a => new { a.RecordID, a.Identifier, a.AcctType, a.AccountName, a.AccountDescription }).ToList()
                .ToDictionary(a => a.RecordID);

            var list = new List<IRptTaxLinkedAccount>();
            // Rows come out in tax code order, and within a code the collected account comes
            // before the paid one.
            foreach (var code in codes.OrderBy(c => c.Code))
            {
                // There are up to two candidate ids. A side that is missing, or that points at an
                // account not found in the table, is dropped, and Distinct merges the two when
                // they are the same account. E.g. collected 12 and paid 12 give one row, while
                // collected 12 and paid 15 give two.
                var linked = new[] { collected.TryGetValue(code.RecordID, out var c) ? c : (int?)null, paid.TryGetValue(code.RecordID, out var p) ? p : (int?)null }
                    .Where(a => a.HasValue && accounts.ContainsKey(a.Value)).Select(a => a.Value).Distinct();
                foreach (var accountId in linked)
                {
                    var account = accounts[accountId];
                    // The two flags are worked out again for each account, so a merged row has
                    // both flags true and each split row has only its own side set.
                    list.Add(new RptTaxLinkedAccount(code.RecordID, code.Code, code.Description, code.Rate, code.TaxCodeType, accountId, account.Identifier, account.AcctType,
                        account.AccountName, account.AccountDescription, collected.TryGetValue(code.RecordID, out var ca) && ca == accountId, paid.TryGetValue(code.RecordID, out var pa) && pa == accountId));
                }
            }

            return list;
        }

        /// <summary>
        /// The transactions of the period whose tax under the code differs from the tax that the
        /// code's rate and threshold give on their taxable amount, one row a transaction, on the
        /// collected or the paid side.
        /// </summary>
        internal IEnumerable<IRptTaxAmountVariance> GetTaxAmountVarianceTransaction(TaxCodeType taxCodeType, string code, string description, decimal threshold, bool isCollected,
            int? accountRecordId, string accountIdentifier, int? accountType, string accountName, int taxCodeId, DateTime fromDate, DateTime toDate, Period13Options option)
        {
            // All component rows of the code on the chosen side are grouped by business event, so
            // the comparison is made per event, not per line.
            return GetTaxBusinessEventList(fromDate, toDate, option, taxCodeId, isCollected)
                .GroupBy(a => a.BusinessEventRecordID)
                .Select(g =>
                {
                    // Rate, date, description, name and type come from the event's first row only,
                    // so the calculation applies that one rate to the whole summed basis.
                    var first = g.First();
                    var taxBasis = g.Sum(a => a.TaxBasicAmount);
                    var postedTax = g.Sum(a => a.Amount);
                    // The rate is divided by 100, so 10 is passed as 0.10, and SimpleTaxCalculator
                    // applies it with the threshold. The result is rounded to cents with midpoints
                    // away from zero, so 12.345 becomes 12.35, and it is then compared exactly
                    // with the posted sum.
                    var calculatedTax = Math.Round(new SimpleTaxCalculator((decimal)first.Rate / 100m, threshold).CalculateTax(taxBasis), 2, MidpointRounding.AwayFromZero);
                    return new { first, taxBasis, postedTax, calculatedTax };
                })
                .Where(e => e.postedTax != e.calculatedTax)
                .OrderBy(e => e.first.DateOccurred).ThenBy(e => e.first.BusinessEventRecordID)
                .Select(e => (IRptTaxAmountVariance)new RptTaxAmountVariance(e.first.BusinessEventRecordID, taxCodeId, code, description, e.first.Rate, taxCodeType,
                    e.taxBasis, e.postedTax, e.calculatedTax, threshold, isCollected, accountRecordId, accountIdentifier, accountType, accountName,
                    e.first.DateOccurred, e.first.DateOccurredIs13Period, e.first.Description, e.first.Name, e.first.BusinessEventTypeID))
                .ToList();
        }

        /// <summary>
        /// The tax under the code that the sales, purchases, receipts and payments of the period
        /// collected (or paid), as each event's tax is counted on the reconciliation report.
        /// </summary>
        private decimal GetTaxAmount(int taxCodeId, DateTime fromDate, DateTime toDate, Period13Options option, bool isCollected)
        {
            // Component amounts are summed per event. On the paid side a Spend event's sum is
            // negated before the events are added, so a paid-side event of 5.00 and a Spend event
            // of 3.00 give 5.00 - 3.00 = 2.00.
            return GetTaxBusinessEventList(fromDate, toDate, option, taxCodeId, isCollected)
                .GroupBy(a => a.BusinessEventRecordID)
                .Sum(g => g.First().BusinessEventTypeID == (int)BusinessEventOfType.Spend && !isCollected ? -g.Sum(a => a.Amount) : g.Sum(a => a.Amount));
        }

        /// <summary>
        /// One row a tax component under the code on a line of the events of the tax report's
        /// types dated in the range (both days included) that the option lets through, of the tax
        /// collected (or paid); the card is named by the payee preference for the events that
        /// show a payee.
        /// </summary>
        private IEnumerable<SimpleTaxBusinessEvent> GetTaxBusinessEventList(DateTime fromDate, DateTime toDate, Period13Options option, int taxCodeId, bool isCollected)
        {
            // The range is compared by whole days: from midnight of fromDate up to, but not
            // including, midnight after toDate. A toDate of 30 June at 15:00 therefore still takes
            // in every event dated 30 June.
            var firstDay = fromDate.Date;
            var dayAfter = toDate.Date.AddDays(1);
            // The type lists are materialised so the query can turn Contains into an IN list.
            // Distinct drops repeated types.
            var types = GetBusinessEvents().Cast<int>().Distinct().ToList();
            var payeeTypes = GetBusinessEventsWithPayee().Cast<int>().ToList();
            IQueryable<PFBusinessEvent> businessEvents = _efFlatDataContext.GetTable<PFBusinessEvent>();
            IQueryable<PFBusinessEventLine> eventLines = _efFlatDataContext.GetTable<PFBusinessEventLine>();
            IQueryable<PFTaxTransaction> taxTransactions = _efFlatDataContext.GetTable<PFTaxTransaction>();
            IQueryable<PFTaxTransactionComponent> components = _efFlatDataContext.GetTable<PFTaxTransactionComponent>();
            IQueryable<PFCard> cards = _efFlatDataContext.GetTable<PFCard>();
            // The inner joins keep only lines that have a tax transaction with components, and the
            // filter keeps only this code's components. One line can therefore yield several rows.
            // The card is a left join, so events without a card stay in.
            var rows = (from businessEvent in businessEvents
                        join line in eventLines on businessEvent.RecordID equals line.ParentBusinessEventId
                        join transaction in taxTransactions on line.TaxTransactionId equals transaction.RecordID
                        join component in components on transaction.RecordID equals component.TaxTransactionId
                        join card in cards on businessEvent.CardId equals card.RecordID into eventCards
                        from card in eventCards.DefaultIfEmpty()
                        where types.Contains(businessEvent.Type) && businessEvent.DateOccurred >= firstDay && businessEvent.DateOccurred < dayAfter
                              && component.TaxCodeId == taxCodeId && transaction.IsCollected == isCollected
                        select new
                        {
                            // IsIndividual is cast to bool? so that an event with no card reads
                            // null instead of failing to materialise.
                            businessEvent.RecordID,
                            businessEvent.Type,
                            businessEvent.DateOccurred,
                            businessEvent.DateOccurredIs13Period,
                            businessEvent.Description,
                            businessEvent.Memo,
                            businessEvent.Address,
                            businessEvent.CardId,
                            businessEvent.ReferenceForCard,
                            CompanyName = card.CompanyName,
                            Name = card.Name,
                            Name2 = card.Name2,
                            IsIndividual = (bool?)card.IsIndividual,
                            line.TaxTransactionId,
                            businessEvent.CachedAmount,
                            IsCredit = (bool?)line.IsCredit,
                            line.AccountId,
                            businessEvent.CategoryId,
                            businessEvent.ForeignCurrencyId,
                            LineType = line.Type,
                            component.Amount,
                            component.CalculatedTaxAmount,
                            component.Rate,
                            component.TaxBasisAmount
                        })
                .ToList();

            // The 13th-period option and the naming run in memory on the read rows. With the payee
            // preference on, an event of a payee type that has an address is named by that
            // address. Otherwise an event with a card gets the card's formatted name, and an event
            // without a card gets an empty name.
            return rows
                .Where(r => ReportAccountBalanceHelper.IsIncluded(r.DateOccurredIs13Period, option))
                .Select(r => new SimpleTaxBusinessEvent(r.RecordID, r.Type, r.DateOccurred, r.DateOccurredIs13Period, r.Description, r.Memo, r.CardId, r.ReferenceForCard,
                    r.CompanyName,
                    _isDisplayPayee && payeeTypes.Contains(r.Type) && !string.IsNullOrEmpty(r.Address)
                        ? r.Address
                        : r.IsIndividual.HasValue ? Helper.RepositoryHelper.GetCardNameLastCommaFirst2(r.IsIndividual, r.CompanyName, r.Name, r.Name2) : string.Empty,
                    r.Name2, r.TaxTransactionId, r.CachedAmount, r.IsCredit.GetValueOrDefault(), r.AccountId, r.CategoryId, r.ForeignCurrencyId, r.LineType,
                    r.Amount, r.CalculatedTaxAmount, isCollected, r.Rate, r.TaxBasisAmount))
                .ToList();
        }
    }
}
