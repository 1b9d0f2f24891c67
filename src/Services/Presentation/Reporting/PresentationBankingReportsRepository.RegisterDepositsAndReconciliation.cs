/*
 * Builds the rows of the bank register, deposit slip, undeposited funds, electronic payment and
 * reconciliation reports from the flat presentation tables. Each report method opens its own data
 * context and first runs one query for its base rows. It then loads the events, cards, accounts,
 * banking details, payment details and journal transactions those rows point to, each in one batch
 * by id, into dictionaries. The rows are joined and shaped in memory. A date range or as-of date
 * becomes an exclusive upper bound of the next midnight, so the whole last day counts whatever the
 * time of day.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using VALNEVIK.Huxley.API.Entities;
    using VALNEVIK.Huxley.API.Enums;
    using VALNEVIK.Huxley.BusinessLayer.Utilities;
    using VALNEVIK.Huxley.Presentation.API;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Banking;
    using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
    using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Accounts;
    using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Banking;

    /// <summary>
    /// The register, deposit, undeposited funds, reconciliation and electronic payment reports,
    /// read from the flat tables: a transaction's journal lines on an account say how much went in
    /// (a debit) or out (a credit) of it.
    /// </summary>
    public partial class PresentationBankingReportsRepository
    {
        /// <summary>The line types of the payments that an electronic payment sends.</summary>
        private readonly static int[] _electronicPaymentLineType = new[] { 57, 63, 64, 77, 28 };

        /// <summary>
        /// Business event type codes compared with PFBusinessEvent.Type. Bank deposits are read as
        /// events of CashReceiptEventType, electronic payment batches as CashPaymentEventType.
        /// Payments of EmployeePaymentEventType are split across the employee's pay allocations.
        /// </summary>
        private const int CashReceiptEventType = 5;
        private const int CashPaymentEventType = 4;
        private const int EmployeePaymentEventType = 17;

        /// <summary>
        /// The journal lines of the bank accounts dated in the range, both days included, one row a
        /// line: a debit is a deposit, a credit a withdrawal.
        /// </summary>
        internal IEnumerable<IRptBankRegister> GetBankRegisterList(DateTime dateFrom, DateTime dateTo)
        {
            // Both bounds drop the time of day. The upper bound is the midnight after dateTo, used
            // with < below. For dateTo 31 Mar 15:00, to is 1 Apr 00:00, so a transaction at 31 Mar
            // 23:59 is still included.
            var from = dateFrom.Date;
            var to = dateTo.Date.AddDays(1);
            using (var dataContext = CreateEFFlatDataContext())
            {
                // The company preference is read once and copied onto every row, so the report
                // layer can choose between payee and memo per row.
                var displayPayee = GetDisplayPayee(dataContext);
                // Only detail (non-header) accounts of the bank sub-type are listed. Their ids
                // restrict the journal lines, so a line on any other account never reaches the
                // rows.
                var accounts = GetBankAccounts(dataContext);
                var accountIds = accounts.Keys.ToList();
                IQueryable<PFJournalLine> journalLines = dataContext.GetTable<PFJournalLine>();
                // A line without an account is excluded by the null test before its Value is read.
                // The projection pulls the transaction fields in the same query, so no journal
                // transaction has to be loaded on its own.
                var lines = journalLines
                    .Where(l => l.AccountRecordId != null && accountIds.Contains(l.AccountRecordId.Value)
                                && l.JournalTransaction.DateOccurred >= from && l.JournalTransaction.DateOccurred < to)
                    .Select(l => new
                    {
                        l.RecordID,
                        AccountId = l.AccountRecordId.Value,
                        l.Amount,
                        l.AmountForeign,
                        l.IsCredit,
                        l.ReconciledDate,
                        l.Description,
                        JournalId = l.JournalTransaction.RecordID,
                        l.JournalTransaction.JournalType,
                        l.JournalTransaction.EventIdentifier,
                        l.JournalTransaction.DateOccurred,
                        l.JournalTransaction.Is13Period,
                        l.JournalTransaction.ForeignCurrencyId,
                        l.JournalTransaction.BusinessEventId
                    })
                    .ToList();

                // Events, then the cards and payment details they refer to, are loaded in one
                // batch each. This avoids one query per line. Ids that match no record are simply
                // missing from the dictionaries, and the lookups below then give null.
                var events = GetEvents(dataContext, lines.Where(l => l.BusinessEventId.HasValue).Select(l => l.BusinessEventId.Value));
                var cards = GetCards(dataContext, events.Values.Where(e => e.CardId.HasValue).Select(e => e.CardId.Value));
                var paymentDetails = GetPaymentDetails(dataContext, events.Values.Where(e => e.PaymentDetailsId.HasValue).Select(e => e.PaymentDetailsId.Value));

                // A line with no business event, or whose event id matched no record, is kept. A
                // line whose event was found stays only if its event type is in
                // _businessEventType. Rows are ordered by transaction date, then journal, then
                // line id, which gives a stable order for lines on the same day.
                return lines
                    .Select(l => new { Line = l, Event = l.BusinessEventId.HasValue ? events.GetValueOrDefault(l.BusinessEventId.Value) : null })
                    .Where(l => l.Event == null || _businessEventType.Contains(l.Event.Type))
                    .OrderBy(l => l.Line.DateOccurred).ThenBy(l => l.Line.JournalId).ThenBy(l => l.Line.RecordID)
                    .Select(l =>
                    {
                        // The indexer cannot miss: every line's AccountId was taken from the keys
                        // of this same dictionary by the query filter.
                        var account = accounts[l.Line.AccountId];
                        // Card and payment details stay null for a line without an event or when
                        // the event has no card or details. The ?. accesses in the initializer
                        // then leave the payment fields null and Name empty.
                        var card = l.Event?.CardId != null ? cards.GetValueOrDefault(l.Event.CardId.Value) : null;
                        var details = l.Event?.PaymentDetailsId != null ? paymentDetails.GetValueOrDefault(l.Event.PaymentDetailsId.Value) : null;
                        // The constructor receives the line's amount as well as the Amount
                        // property. IsCredit decides whether it reads as a withdrawal or a
                        // deposit, as the summary above states.
                        return new RptBankRegister(l.Line.Amount)
                        {
                            Id = l.Line.RecordID,
                            IDNumber = l.Line.EventIdentifier,
                            JournalType = l.Line.JournalType,
                            Date = l.Line.DateOccurred.GetValueOrDefault(),
                            PreferUsePayee = displayPayee,
                            IsCredit = l.Line.IsCredit,
                            Amount = new AmountValue(l.Line.Amount, l.Line.AmountForeign, l.Line.ForeignCurrencyId),
                            ReconciledDate = l.Line.ReconciledDate,
                            PaymentMethod = details?.PaymentMethod?.Description,
                            Notes = details?.Notes,
                            CreditCardNumber = details?.CardNumber,
                            NameOnCreditCard = details?.CardName,
                            AuthorisationCode = details?.AuthorisationCode,
                            Memo = l.Event != null ? l.Event.Memo : l.Line.Description,
                            Name = card != null ? CardName(card) : string.Empty,
                            Payee = GetAddressLine1(l.Event?.Address),
                            AcctType = account.AcctType,
                            Account = new RptAccountCustom
                            {
                                Id = account.RecordID,
                                Identifier = account.Identifier,
                                AccountName = account.AccountName,
                                AccountDescription = account.AccountDescription,
                                AccountType = (AccountType)account.AcctType,
                                SubType = (SubAccountType)account.SubAcctType,
                                IsHeader = account.IsHeader,
                                Level = account.ChartLevel,
                                ParentId = account.ParentPtr,
                                IsCredit = ReportAccountBalanceHelper.IsCredit((AccountType)account.AcctType)
                            },
                            BusinessEventId = l.Line.BusinessEventId.GetValueOrDefault(),
                            BusinessEventTypeId = l.Event?.Type ?? 0,
                            IsP13 = l.Line.Is13Period,
                            AllocationMemo = l.Line.Description
                        };
                    })
                    .Cast<IRptBankRegister>()
                    .ToList();
            }
        }

        /// <summary>
        /// One row a payment banked by a bank deposit dated in the range (both days included): the
        /// deposit, the account it went to with its bank details, and the banked payment with its
        /// payment details. The option says whether deposits of period 13 count.
        /// </summary>
        internal IEnumerable<IRptBankDepositSlip> GetBankDepositSlip(DateTime DateFrom, DateTime DateTo, Period13Options option)
        {
            // Same range rule as the register: from midnight of DateFrom up to, but not including,
            // the midnight after DateTo.
            var from = DateFrom.Date;
            var to = DateTo.Date.AddDays(1);
            using (var dataContext = CreateEFFlatDataContext())
            {
                IQueryable<PFBusinessEvent> businessEvents = dataContext.GetTable<PFBusinessEvent>();
                // The type and date filters run in the database. ToList then loads the matches, so
                // the period-13 test, a C# helper, runs in memory on the loaded events before they
                // are keyed by id.
                var deposits = businessEvents
                    .Where(e => e.Type == CashReceiptEventType && e.DateOccurred >= from && e.DateOccurred < to)
                    .ToList()
                    .Where(e => ReportAccountBalanceHelper.IsIncluded(e.DateOccurredIs13Period, option))
                    .ToDictionary(e => e.RecordID);
                // Only deposits that passed the period-13 option are in these ids. A deposit
                // excluded by the option therefore contributes no lines.
                var depositIds = deposits.Keys.ToList();

                // The line-type set is copied to a list, so that Contains can be used inside the
                // query below.
                var depositLineTypes = _cashReceiptEventLineType.ToList();
                IQueryable<PFBusinessEventLine> eventLines = dataContext.GetTable<PFBusinessEventLine>();
                // Each kept deposit line points up to its deposit (ParentBusinessEventId) and back
                // to the payment it banked (OriginalEventId). Lines missing either link are
                // dropped before Value is read.
                var lines = eventLines
                    .Where(l => l.ParentBusinessEventId != null && depositIds.Contains(l.ParentBusinessEventId.Value) && depositLineTypes.Contains(l.Type) && l.OriginalEventId != null)
                    .Select(l => new { l.RecordID, DepositId = l.ParentBusinessEventId.Value, BankedId = l.OriginalEventId.Value })
                    .ToList();

                // The banked payments, keyed by id. A line whose payment was not found is filtered
                // out below rather than failing.
                var banked = GetEvents(dataContext, lines.Select(l => l.BankedId));
                // Accounts and their banking details are fetched only for deposits that name an
                // account. A deposit without one yields null account and bank fields on its rows.
                var accounts = GetAccounts(dataContext, deposits.Values.Where(d => d.AccountId.HasValue).Select(d => d.AccountId.Value));
                var bankDetails = GetBankingDetails(dataContext, accounts.Keys);
                var cards = GetCards(dataContext, banked.Values.Where(e => e.CardId.HasValue).Select(e => e.CardId.Value));
                var paymentDetails = GetPaymentDetails(dataContext, banked.Values.Where(e => e.PaymentDetailsId.HasValue).Select(e => e.PaymentDetailsId.Value));
                // Keyed by the deposit's event id. When an event has several journal transactions,
                // the one with the lowest RecordID is used.
                var journals = GetJournalTransactions(dataContext, depositIds);

                // A row is produced only when the banked payment exists and its type is in
                // BANK_DEPOSIT_ACCEPTABLE_TYPES. Sorting happens after projection: by deposit
                // date, deposit id, then line id, so a deposit's payments stay together.
                return lines
                    .Where(l => banked.ContainsKey(l.BankedId) && BANK_DEPOSIT_ACCEPTABLE_TYPES.Contains(banked[l.BankedId].Type))
                    .Select(l =>
                    {
                        // Safe lookup, since DepositId values came from depositIds, which are the
                        // keys of deposits.
                        var deposit = deposits[l.DepositId];
                        var payment = banked[l.BankedId];
                        // GetValueOrDefault gives null when the account or its banking details
                        // were not found, and the ?. accesses in the initializer carry that
                        // through.
                        var account = deposit.AccountId.HasValue ? accounts.GetValueOrDefault(deposit.AccountId.Value) : null;
                        var bank = deposit.AccountId.HasValue ? bankDetails.GetValueOrDefault(deposit.AccountId.Value) : null;
                        var card = payment.CardId.HasValue ? cards.GetValueOrDefault(payment.CardId.Value) : null;
                        var details = payment.PaymentDetailsId.HasValue ? paymentDetails.GetValueOrDefault(payment.PaymentDetailsId.Value) : null;
                        // A deposit with no journal transaction gives JournalID 0, JournalType 0
                        // and null for the other journal fields.
                        var journal = journals.GetValueOrDefault(deposit.RecordID);
                        return new RptBankDepositSlip
                        {
                            Id = l.RecordID,
                            DepositEvent_Id = deposit.RecordID,
                            DepositEvent_DateOccured = deposit.DateOccurred,
                            DepositEvent_Description = deposit.Description,
                            Acc_AccType = account?.AcctType,
                            Acc_Identifier = account?.Identifier,
                            Acc_AccName = account?.AccountName,
                            BDetail_Bank_Number = bank?.BankNumber,
                            BDetail_AccNumber = bank?.AccountNumber,
                            BDetail_AccName = bank?.AccountName,
                            BEvent_DateOccured = payment.DateOccurred,
                            BEvent_Description = payment.Description,
                            BEvent_Memo = payment.Memo,
                            BEvent_CachedAmount = payment.CachedAmount + payment.CachedTaxAmount.GetValueOrDefault(),
                            PDetail_Notes = details?.Notes,
                            PDetail_BankNumber = details?.BankNumber,
                            PDetail_AccountNumber = details?.AccountNumber,
                            PDetail_CardNumber = details?.CardNumber,
                            PDetail_Name = details?.AccountName,
                            PDetail_AccountName = details?.AccountName,
                            PDatail_CardName = details?.CardName,
                            PDetail_AuthCode = details?.AuthorisationCode,
                            PDetail_ChequeNo = details?.ChequeNumber,
                            PMethod_Description = details?.PaymentMethod?.Description,
                            PDetail_PaymentMethodId = details?.PaymentMethodId ?? 0,
                            AccountId = deposit.AccountId,
                            PaymentID = payment.RecordID,
                            JournalID = journal?.RecordID ?? 0,
                            JournalType = journal?.JournalType ?? 0,
                            JournalTransactionRecordID = journal?.RecordID,
                            UserId = journal?.UserId,
                            CardID = payment.CardId.GetValueOrDefault(),
                            CardName = card != null ? CardName(card) : string.Empty,
                            CategoryID = deposit.CategoryId.GetValueOrDefault(),
                            Is13period = deposit.DateOccurredIs13Period,
                            ForeignCurrencyId = deposit.ForeignCurrencyId,
                            ForeignCurrencyCode = deposit.ForeignCurrencyCode
                        };
                    })
                    .OrderBy(r => r.DepositEvent_DateOccured).ThenBy(r => r.DepositEvent_Id).ThenBy(r => r.Id)
                    .Cast<IRptBankDepositSlip>()
                    .ToList();
            }
        }

        /// <summary>
        /// The payments received into (and paid out of) the undeposited funds account dated on or
        /// before the date and not banked by then; a payment banked after the date is marked
        /// deposited. Money paid out counts negative.
        /// </summary>
        internal IEnumerable<IRptUndepositedFunds> GetUndepositedFunds(DateTime asOfDate)
        {
            // Exclusive bound: everything dated up to the end of asOfDate's day is in scope, both
            // for payments held and for the deposits that banked them.
            var to = asOfDate.Date.AddDays(1);
            using (var dataContext = CreateEFFlatDataContext())
            {
                // The undeposited funds account comes from the company's default account settings,
                // not from the flat tables.
                var undepositedFunds = CompanyFile.DefaultAccountSettingsService.GetDefaultAccount(DefaultAccountSettingType.UndepositedFunds).AccountId;
                if (!undepositedFunds.HasValue)
                {
                    // Without a default undeposited funds account there is nothing to report, so
                    // an empty list is returned without querying.
                    return new List<IRptUndepositedFunds>();
                }

                var displayPayee = GetDisplayPayee(dataContext);
                IQueryable<PFBusinessEvent> businessEvents = dataContext.GetTable<PFBusinessEvent>();
                // Payments posted to the undeposited funds account whose IsDeposited flag is set
                // either way (null is excluded), dated on or before the as-of day. Whether they
                // were banked by then is decided from the deposit lines below, not from this flag.
                var held = businessEvents
                    .Where(e => e.AccountId == undepositedFunds.Value && e.IsDeposited != null && e.DateOccurred < to)
                    .ToList();
                var heldIds = held.Select(e => e.RecordID).ToList();

                // The date of the bank deposit that banked each payment, when it was banked.
                var depositLineTypes = _cashReceiptEventLineType.ToList();
                IQueryable<PFBusinessEventLine> eventLines = dataContext.GetTable<PFBusinessEventLine>();
                // Finds every deposit line that banked one of the held payments. The type set is
                // the same as in the deposit slip, so both reports agree on what counts as banking
                // a payment.
                var depositLines = eventLines
                    .Where(l => l.OriginalEventId != null && heldIds.Contains(l.OriginalEventId.Value) && depositLineTypes.Contains(l.Type) && l.ParentBusinessEventId != null)
                    .Select(l => new { BankedId = l.OriginalEventId.Value, DepositId = l.ParentBusinessEventId.Value })
                    .ToList();
                // Distinct deposit ids keep the date lookup to one row per deposit, even when a
                // deposit banked many held payments.
                var depositIds = depositLines.Select(l => l.DepositId).Distinct().ToList();
                // Only id and date are selected; the whole deposit event is not needed here.
                var depositDates = businessEvents.Where(e => depositIds.Contains(e.RecordID)).Select(e => new { e.RecordID, e.DateOccurred }).ToList()
                    .ToDictionary(e => e.RecordID, e => e.DateOccurred);
                // When a payment appears on more than one deposit, the earliest deposit date wins.
                // For example, deposits on 3 Jul and 10 Jul give bankedOn 3 Jul for that payment.
                var bankedOn = depositLines.GroupBy(l => l.BankedId).ToDictionary(g => g.Key, g => g.Min(l => depositDates[l.DepositId]));

                var cards = GetCards(dataContext, held.Where(e => e.CardId.HasValue).Select(e => e.CardId.Value));
                var paymentDetails = GetPaymentDetails(dataContext, held.Where(e => e.PaymentDetailsId.HasValue).Select(e => e.PaymentDetailsId.Value));
                // Journal transactions are keyed by each held payment's own event id. The row
                // takes the lowest-RecordID one for its user and journal type.
                var journals = GetJournalTransactions(dataContext, heldIds);

                // A payment is kept when it was never banked, or banked only after the as-of day.
                // With asOfDate 30 Jun, a payment banked 2 Jul is kept (2 Jul >= 1 Jul) and marked
                // "X" as deposited. A payment banked 30 Jun is dropped.
                return held
                    .Where(e => !bankedOn.ContainsKey(e.RecordID) || bankedOn[e.RecordID] >= to)
                    .OrderBy(e => e.DateOccurred).ThenBy(e => e.RecordID)
                    .Select(e =>
                    {
                        var card = e.CardId.HasValue ? cards.GetValueOrDefault(e.CardId.Value) : null;
                        var details = e.PaymentDetailsId.HasValue ? paymentDetails.GetValueOrDefault(e.PaymentDetailsId.Value) : null;
                        var journal = journals.GetValueOrDefault(e.RecordID);
                        // Money-out types count negative. A payment of 100 with tax 10 gives
                        // Amount 110, or -110 when IsMoneyOut is true; a null amount or tax counts
                        // as 0.
                        var sign = IsMoneyOut(e.Type) ? -1 : 1;
                        return new RptUndepositedFunds
                        {
                            Id = e.RecordID,
                            BusinessEventId = e.RecordID,
                            Identifer = e.Description,
                            Date = e.DateOccurred,
                            Memo = GetMemo(e.Type, displayPayee, e.Memo, e.Address),
                            PaymentMethod = details?.PaymentMethod?.Description,
                            PaymentMethodId = details?.PaymentMethodId ?? 0,
                            PaymentNotes = details?.Notes,
                            CreditCardNumber = details?.CardNumber,
                            CreditCardName = details?.CardName,
                            AuthorisationCode = details?.AuthorisationCode,
                            ChequeNumber = details?.ChequeNumber,
                            Amount = sign * (e.CachedAmount.GetValueOrDefault() + e.CachedTaxAmount.GetValueOrDefault()),
                            Deposited = bankedOn.ContainsKey(e.RecordID) ? "X" : string.Empty,
                            PayeeName = card != null ? CardName(card) : string.Empty,
                            CardId = e.CardId,
                            CategoryId = e.CategoryId,
                            UserId = journal?.UserId,
                            JournalTransactionRecordID = journal?.RecordID,
                            JournalType = journal?.JournalType ?? 0,
                            DateOccurredIs13Period = e.DateOccurredIs13Period,
                            ForeignCurrencyId = e.ForeignCurrencyId,
                            ForeignCurrencyCode = e.ForeignCurrencyCode
                        };
                    })
                    .Cast<IRptUndepositedFunds>()
                    .ToList();
            }
        }

        /// <summary>
        /// The payments that the electronic payments dated in the range (both days included) sent,
        /// one row a payment; a pay sent to an employee's several bank accounts gives one row an
        /// account, its share worked out by the employee's pay allocations.
        /// </summary>
        internal IEnumerable<IRptElectronicPayments> GetElectronicPayments(DateTime dateFrom, DateTime dateTo)
        {
            // Same inclusive date range as the other reports. Electronic payment batches are not
            // filtered by period 13 here.
            var from = dateFrom.Date;
            var to = dateTo.Date.AddDays(1);
            using (var dataContext = CreateEFFlatDataContext())
            {
                IQueryable<PFBusinessEvent> businessEvents = dataContext.GetTable<PFBusinessEvent>();
                // Batches are the cash payment events in the range, keyed by id. Each one heads
                // the rows of the payments it sent.
                var batches = businessEvents.Where(e => e.Type == CashPaymentEventType && e.DateOccurred >= from && e.DateOccurred < to).ToList()
                    .ToDictionary(e => e.RecordID);
                var batchIds = batches.Keys.ToList();

                // Only lines of the types in _electronicPaymentLineType are treated as a sent
                // payment. Each of them links the batch (parent) to the paid event (original).
                var paymentLineTypes = _electronicPaymentLineType.ToList();
                IQueryable<PFBusinessEventLine> eventLines = dataContext.GetTable<PFBusinessEventLine>();
                var lines = eventLines
                    .Where(l => l.ParentBusinessEventId != null && batchIds.Contains(l.ParentBusinessEventId.Value) && paymentLineTypes.Contains(l.Type) && l.OriginalEventId != null)
                    .Select(l => new { l.RecordID, BatchId = l.ParentBusinessEventId.Value, PaidId = l.OriginalEventId.Value, l.Amount, l.Description, l.JobId })
                    .ToList();

                // Events are loaded for every PaidId. A line whose event is missing is skipped in
                // the loop below.
                var paid = GetEvents(dataContext, lines.Select(l => l.PaidId));
                // The payees' card ids are collected once. They drive both the supplier banking
                // lookup and the employee allocation lookup, as well as the card names.
                var cardIds = paid.Values.Where(e => e.CardId.HasValue).Select(e => e.CardId.Value).Distinct().ToList();
                var cards = GetCards(dataContext, cardIds);
                var accounts = GetAccounts(dataContext, batches.Values.Where(b => b.AccountId.HasValue).Select(b => b.AccountId.Value));
                var accountBanks = GetBankingDetails(dataContext, accounts.Keys);
                var journals = GetJournalTransactions(dataContext, batchIds);

                IQueryable<PFSupplierPaymentDetails> supplierPaymentDetails = dataContext.GetTable<PFSupplierPaymentDetails>();
                // A card id matches here only if it has supplier payment details with a banking
                // details record. Every other card gets no supplier bank.
                var supplierBanks = supplierPaymentDetails.Where(s => cardIds.Contains(s.SupplierId) && s.BankingDetailsId != null)
                    .Select(s => new { s.SupplierId, BankingDetailsId = s.BankingDetailsId.Value }).ToList();
                IQueryable<PFEmployeePayAllocation> payAllocations = dataContext.GetTable<PFEmployeePayAllocation>();
                // Each employee's allocations are ordered by AllocationIndex, and that order is
                // the order in which the payment is split below.
                var allocations = payAllocations.Where(a => cardIds.Contains(a.EmployeeId)).ToList()
                    .GroupBy(a => a.EmployeeId).ToDictionary(g => g.Key, g => g.OrderBy(a => a.AllocationIndex).ToList());
                // The banking details of suppliers and of allocations are merged into one distinct
                // id list, so they are read with a single query.
                var bankingDetailsIds = supplierBanks.Select(s => s.BankingDetailsId).Concat(allocations.Values.SelectMany(a => a).Select(a => a.BankingDetailsId)).Distinct().ToList();
                IQueryable<PFBankingDetails> bankingDetails = dataContext.GetTable<PFBankingDetails>();
                var banks = bankingDetails.Where(b => bankingDetailsIds.Contains(b.RecordID)).ToList().ToDictionary(b => b.RecordID);
                // A supplier with several payment detail rows uses the first one's banking
                // details. An id that matched no record gives a null bank.
                var supplierBank = supplierBanks.GroupBy(s => s.SupplierId).ToDictionary(g => g.Key, g => banks.GetValueOrDefault(g.First().BankingDetailsId));

                // Rows are built in a plain loop because one line can yield several rows, one for
                // each allocation share.
                var rows = new List<RptElectronicPayments>();
                // Lines go in batch date order, then batch id, then line id. This fixes the
                // sequence that the running Id below follows.
                foreach (var line in lines.OrderBy(l => batches[l.BatchId].DateOccurred).ThenBy(l => l.BatchId).ThenBy(l => l.RecordID))
                {
                    // Lines whose paid event was not loaded produce no row.
                    if (!paid.TryGetValue(line.PaidId, out var payment))
                    {
                        continue;
                    }

                    var batch = batches[line.BatchId];
                    var card = payment.CardId.HasValue ? cards.GetValueOrDefault(payment.CardId.Value) : null;
                    // The line's own amount wins when set. Otherwise the payment's cached amount
                    // plus tax is used, each null counted as 0.
                    var amount = line.Amount ?? payment.CachedAmount.GetValueOrDefault() + payment.CachedTaxAmount.GetValueOrDefault();

                    // An employee's pay goes to each of the accounts of its allocations in turn;
                    // anyone else is paid into the one account of its payment details.
                    var shares = new List<(decimal? Amount, PFBankingDetails Bank, int Index)>();
                    // Only employee payments with a card and at least one allocation are split.
                    // Any other payment, or an employee with no allocations, falls to the
                    // single-share branch.
                    if (payment.Type == EmployeePaymentEventType && card != null && allocations.TryGetValue(card.RecordID, out var employeeAllocations))
                    {
                        // The running remainder starts at the full amount. It is shared across the
                        // calls in allocation order.
                        decimal? remaining = amount;
                        foreach (var allocation in employeeAllocations)
                        {
                            // remaining is passed by reference, so each allocation's share is
                            // worked out against what the earlier allocations left. Every share
                            // keeps its allocation's bank and index.
                            var share = GetAllocationAmount((AllocationType)allocation.AllocationType, allocation.AllocationAmount, amount, ref remaining);
                            shares.Add((share, banks.GetValueOrDefault(allocation.BankingDetailsId), allocation.AllocationIndex));
                        }
                    }
                    else
                    {
                        // A single share carries the whole amount and index 0. Its bank is the
                        // payee's supplier banking details, or null when the payee has none or is
                        // not a supplier.
                        shares.Add((amount, card != null ? supplierBank.GetValueOrDefault(card.RecordID) : null, 0));
                    }

                    var account = batch.AccountId.HasValue ? accounts.GetValueOrDefault(batch.AccountId.Value) : null;
                    var accountBank = batch.AccountId.HasValue ? accountBanks.GetValueOrDefault(batch.AccountId.Value) : null;
                    var journal = journals.GetValueOrDefault(batch.RecordID);
                    // Shares of zero or null are not listed. For example, an allocation that
                    // leaves nothing for the last account yields no row for it.
                    foreach (var share in shares.Where(s => s.Amount.GetValueOrDefault() != 0))
                    {
                        // Id counts rows from 1 across all batches in build order. It is unique
                        // within this result only.
                        rows.Add(new RptElectronicPayments
                        {
                            Id = rows.Count + 1,
                            GrandParentID = batch.RecordID,
                            ParentRecordID = line.RecordID,
                            RecordID = payment.RecordID,
                            AccountID = batch.AccountId,
                            PayeeName = card != null ? CardName(card) : string.Empty,
                            Amount = share.Amount,
                            CardType = card?.CardType ?? 0,
                            HeaderDescription = batch.Description,
                            HeaderDateOccured = batch.DateOccurred,
                            DetailsDescription = payment.Description,
                            DetailsDateOccured = payment.DateOccurred,
                            TransactionDate = payment.DateOccurred,
                            Text1 = batch.Text01,
                            Text2 = batch.Text02,
                            Text3 = batch.Text03,
                            AccAccountNumber = accountBank?.AccountNumber,
                            AccBankNumber = accountBank?.BankNumber,
                            AccAccountName = accountBank?.AccountName,
                            AccHeaderAccountNumberPrefix = account?.AcctType ?? 0,
                            AccHeaderIdentifier = account?.Identifier,
                            AccHeaderAcountName = account?.AccountName,
                            AccountNumber = share.Bank?.AccountNumber,
                            BankNumber = share.Bank?.BankNumber,
                            AccountName = share.Bank?.AccountName,
                            DateOccurredIs13Period = batch.DateOccurredIs13Period,
                            ForeignCurrency = batch.ForeignCurrencyId,
                            ForeignCurrencyCode = batch.ForeignCurrencyCode,
                            JournalType = journal?.JournalType,
                            CardId = payment.CardId,
                            BusinessEventTypeID = payment.Type,
                            JobsID = line.JobId,
                            CategoryID = batch.CategoryId,
                            Memo = payment.Memo,
                            Text = line.Description,
                            PaymentAllocationIndex = share.Index
                        });
                    }
                }

                // The rows are already in batch order, so no sort is needed here.
                return rows.Cast<IRptElectronicPayments>().ToList();
            }
        }

        /// <summary>
        /// The reconciliation of each account as of the date: the transactions dated on or before
        /// it that were reconciled on it (type 1) or are still outstanding (type 2), each account
        /// with its reconciled balance (OpeningBalance) and its book balance (GroupAmount) on its
        /// first row. An account without such transactions gives one row of its own.
        /// </summary>
        internal IEnumerable<IRptReconciliation> GetReconciliation(IEnumerable<int> accountIds, DateTime asOfDate, bool printFromUI)
        {
            // A null id list is treated as empty. Duplicate ids are removed, so each account is
            // reported once, in the order the caller first gave it.
            var ids = (accountIds ?? Enumerable.Empty<int>()).Distinct().ToList();
            // Transactions and reconciliations dated up to the end of the as-of day are in scope.
            var to = asOfDate.Date.AddDays(1);
            using (var dataContext = CreateEFFlatDataContext())
            {
                var displayPayee = GetDisplayPayee(dataContext);
                // Ids with no account record are skipped later, because the loop only visits ids
                // found here.
                var accounts = GetAccounts(dataContext, ids);
                // The local currency is the fallback for an account without a foreign currency.
                // All currencies are loaded, since only accounts that name one look them up.
                var localCurrency = CompanySettingsHelper.GetLocalCurrency(dataContext);
                IQueryable<PFCurrency> currencyTable = dataContext.GetTable<PFCurrency>();
                var currencies = currencyTable.ToList().ToDictionary(c => c.RecordID);

                IQueryable<PFJournalLine> journalLines = dataContext.GetTable<PFJournalLine>();
                // Every line of the requested accounts up to the as-of day is loaded, reconciled
                // or not. Both balances below and the listed rows come from this one set.
                var lines = journalLines
                    .Where(l => l.AccountRecordId != null && ids.Contains(l.AccountRecordId.Value) && l.JournalTransaction.DateOccurred < to)
                    .Select(l => new
                    {
                        l.RecordID,
                        AccountId = l.AccountRecordId.Value,
                        l.Amount,
                        l.IsCredit,
                        l.ReconciledDate,
                        l.JournalTransaction.EventIdentifier,
                        l.JournalTransaction.DateOccurred,
                        l.JournalTransaction.Is13Period,
                        l.JournalTransaction.BusinessEventId,
                        l.Description
                    })
                    .ToList();

                // Signed sum of the lines reconciled on or before the as-of day: debits add,
                // credits subtract. For example, a reconciled debit of 500 and credit of 200 give
                // 300. A line reconciled after the date is not counted.
                var reconciledTotals = lines.Where(l => l.ReconciledDate.HasValue && l.ReconciledDate.Value < to)
                    .GroupBy(l => l.AccountId).ToDictionary(g => g.Key, g => g.Sum(l => l.IsCredit ? -l.Amount : l.Amount));
                // The same signed sum over all lines up to the as-of day gives the book total. An
                // account with no lines has no key, and both totals are then left to GetBalance to
                // handle.
                var bookTotals = lines.GroupBy(l => l.AccountId).ToDictionary(g => g.Key, g => g.Sum(l => l.IsCredit ? -l.Amount : l.Amount));

                var events = GetEvents(dataContext, lines.Where(l => l.BusinessEventId.HasValue).Select(l => l.BusinessEventId.Value));
                var cards = GetCards(dataContext, events.Values.Where(e => e.CardId.HasValue).Select(e => e.CardId.Value));

                var rows = new List<RptReconciliation>();
                // The output follows the caller's order of distinct ids, and unknown accounts are
                // dropped.
                foreach (var accountId in ids.Where(accounts.ContainsKey))
                {
                    var account = accounts[accountId];
                    // A foreign currency id that matches no currency leaves currency null, and the
                    // local currency's code and description are used instead.
                    var currency = account.ForeignCurrencyId.HasValue ? currencies.GetValueOrDefault(account.ForeignCurrencyId.Value) : null;
                    var accountLines = lines.Where(l => l.AccountId == accountId).ToList();
                    // These are the distinct days the account was reconciled on, up to the as-of
                    // day, sorted ascending. They feed both the comma list and LastReconciledDate.
                    var reconciledDates = accountLines.Where(l => l.ReconciledDate.HasValue && l.ReconciledDate.Value < to)
                        .Select(l => l.ReconciledDate.Value.Date).Distinct().OrderBy(d => d).ToList();
                    // A line is listed when it is unreconciled, reconciled after the as-of day, or
                    // reconciled on that very day. Lines reconciled on an earlier day are left out
                    // of the list but are still in both totals.
                    var listed = accountLines
                        .Where(l => !l.ReconciledDate.HasValue || l.ReconciledDate.Value >= to || l.ReconciledDate.Value.Date == asOfDate.Date)
                        .OrderBy(l => l.DateOccurred).ThenBy(l => l.RecordID)
                        .ToList();

                    // The local function reads rows.Count when called. Each row is made just
                    // before it is added, so Ids run 1, 2, 3 across all accounts. Every row
                    // repeats the account's header fields and balances.
                    RptReconciliation NewRow() => new RptReconciliation
                    {
                        Id = rows.Count + 1,
                        AccountID = accountId,
                        ListOfTransactionDate = string.Join(",", reconciledDates.Select(d => d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture))),
                        BankStatementDate = asOfDate.Date,
                        AccountNumberPrefix = account.AcctType,
                        AcountNumber = GetAccountNumber(account.Identifier),
                        AccountIdentifier = account.Identifier,
                        AcountName = account.AccountName,
                        CurrencyCode = currency != null ? currency.Code : localCurrency?.Code,
                        CurrencyName = currency != null ? currency.Name : localCurrency?.Description,
                        OpeningBalance = GetBalance(reconciledTotals, accountId, account.AcctType, true),
                        GroupAmount = GetBalance(bookTotals, accountId, account.AcctType, true),
                        IsPrintFromUI = printFromUI,
                        LastReconciledDate = reconciledDates.Any() ? reconciledDates.Last() : (DateTime?)null,
                        DisplayPayee = displayPayee
                    };

                    // An account with nothing to list still gets one row with its balances and no
                    // transaction fields, so it appears in the report.
                    if (!listed.Any())
                    {
                        rows.Add(NewRow());
                        continue;
                    }

                    foreach (var line in listed)
                    {
                        var row = NewRow();
                        var businessEvent = line.BusinessEventId.HasValue ? events.GetValueOrDefault(line.BusinessEventId.Value) : null;
                        var card = businessEvent?.CardId != null ? cards.GetValueOrDefault(businessEvent.CardId.Value) : null;
                        row.RecordID = line.RecordID;
                        row.DateOccurredIs13Period = line.Is13Period;
                        row.Identifier = line.EventIdentifier;
                        row.DateOccurred = line.DateOccurred;
                        row.Memo = businessEvent != null ? businessEvent.Memo : line.Description;
                        row.Name = card != null ? CardName(card) : string.Empty;
                        row.Payee = GetAddressLine1(businessEvent?.Address);
                        row.AllocationMemo = line.Description;
                        row.MemoOrPayee = GetReconciliationMemo(displayPayee, businessEvent == null, businessEvent?.Type ?? 0, row.Memo, businessEvent?.Address,
                            card?.IsIndividual, card?.Name, card?.Name2, card?.CompanyName);
                        // A credit line is shown as a withdrawal and a debit as a deposit. Exactly
                        // one of the two is set, with the unsigned line amount.
                        row.Withdraw = line.IsCredit ? line.Amount : (decimal?)null;
                        row.Deposit = line.IsCredit ? (decimal?)null : line.Amount;
                        // A reconciliation after the as-of day is hidden here, so that line reads
                        // as outstanding on the statement date.
                        row.ReconciledDate = line.ReconciledDate.HasValue && line.ReconciledDate.Value < to ? line.ReconciledDate : null;
                        // Type 1 is reconciled by the as-of day, type 2 outstanding, following the
                        // ReconciledDate kept above.
                        row.ReconcileType = row.ReconciledDate.HasValue ? 1 : 2;
                        rows.Add(row);
                    }
                }

                // Rows keep the per-account, date-sorted order they were built in.
                return rows.Cast<IRptReconciliation>().ToList();
            }
        }

        /// <summary>
        /// Reads the flag from the first company preferences row. With no row, FirstOrDefault gives
        /// false.
        /// </summary>
        private static bool GetDisplayPayee(IEFFlatPresentationContext dataContext)
        {
            IQueryable<PFCompanyPreferences> preferences = dataContext.GetTable<PFCompanyPreferences>();
            return preferences.Select(p => p.DisplayPayee).FirstOrDefault();
        }

        /// <summary>Card payments, bill payments and refunds paid take money out of the account.</summary>
        private static bool IsMoneyOut(int businessEventType)
        {
            // Any other event type counts as money in, which gives a positive sign in the
            // undeposited funds amount.
            return businessEventType == CashPaymentEventType || businessEventType == 7 || businessEventType == 12 || businessEventType == 14;
        }

        /// <summary>
        /// Name formatting follows the card's IsIndividual flag, and the helper is given the
        /// company name and both name parts.
        /// </summary>
        private static string CardName(PFCard card)
        {
            return Helper.RepositoryHelper.GetCardNameLastCommaFirst2(card.IsIndividual, card.CompanyName, card.Name, card.Name2);
        }

        /// <summary>The number of an account's identifier after its type prefix: 1110 for "1-1110".</summary>
        private static int GetAccountNumber(string identifier)
        {
            // Without a dash IndexOf gives -1, so the whole identifier is parsed: "1110" gives
            // 1110. A null identifier or a non-numeric remainder fails TryParse and gives 0.
            var number = identifier?.Substring(identifier.IndexOf('-') + 1);
            return int.TryParse(number, NumberStyles.Integer, CultureInfo.InvariantCulture, out var value) ? value : 0;
        }

        /// <summary>The detail accounts of the bank account type, by id.</summary>
        private static Dictionary<int, PFAccount> GetBankAccounts(IEFFlatPresentationContext dataContext)
        {
            IQueryable<PFAccount> accounts = dataContext.GetTable<PFAccount>();
            // Header accounts are excluded, and the sub-type is compared as a short against the
            // account's stored value.
            return accounts.Where(a => !a.IsHeader && a.SubAcctType == (short)SubAccountType.BankAccount).ToList().ToDictionary(a => a.RecordID);
        }

        private static Dictionary<int, PFAccount> GetAccounts(IEFFlatPresentationContext dataContext, IEnumerable<int> accountIds)
        {
            // Ids are made distinct and copied to a list, so the query gets a plain Contains. Ids
            // without a record are simply absent from the result.
            var ids = accountIds.Distinct().ToList();
            IQueryable<PFAccount> accounts = dataContext.GetTable<PFAccount>();
            return accounts.Where(a => ids.Contains(a.RecordID)).ToList().ToDictionary(a => a.RecordID);
        }

        /// <summary>The banking details of each of the accounts that has them, by account id.</summary>
        private static Dictionary<int, PFBankingDetails> GetBankingDetails(IEFFlatPresentationContext dataContext, IEnumerable<int> accountIds)
        {
            // Goes from accounts to banking details through the link table, in two queries: first
            // the links, then the details they name.
            var ids = accountIds.Distinct().ToList();
            IQueryable<PFAccountBankDetail> accountBankDetails = dataContext.GetTable<PFAccountBankDetail>();
            IQueryable<PFBankingDetails> bankingDetails = dataContext.GetTable<PFBankingDetails>();
            var links = accountBankDetails.Where(d => ids.Contains(d.AccountRecordId)).Select(d => new { d.AccountRecordId, d.BankingDetailsId }).ToList();
            var detailIds = links.Select(l => l.BankingDetailsId).Distinct().ToList();
            var details = bankingDetails.Where(b => detailIds.Contains(b.RecordID)).ToList().ToDictionary(b => b.RecordID);
            // An account linked to several banking details keeps the first link's record. A link
            // whose details were not found maps to null.
            return links.GroupBy(l => l.AccountRecordId).ToDictionary(g => g.Key, g => details.GetValueOrDefault(g.First().BankingDetailsId));
        }

        private static Dictionary<int, PFBusinessEvent> GetEvents(IEFFlatPresentationContext dataContext, IEnumerable<int> eventIds)
        {
            // Distinct ids in one Contains query, so the result has at most one entry per id. A
            // missing event is absent, not null.
            var ids = eventIds.Distinct().ToList();
            IQueryable<PFBusinessEvent> businessEvents = dataContext.GetTable<PFBusinessEvent>();
            return businessEvents.Where(e => ids.Contains(e.RecordID)).ToList().ToDictionary(e => e.RecordID);
        }

        private static Dictionary<int, PFCard> GetCards(IEFFlatPresentationContext dataContext, IEnumerable<int> cardIds)
        {
            // Same batching as GetEvents: one query, keyed by RecordID, with missing cards absent.
            var ids = cardIds.Distinct().ToList();
            IQueryable<PFCard> cards = dataContext.GetTable<PFCard>();
            return cards.Where(c => ids.Contains(c.RecordID)).ToList().ToDictionary(c => c.RecordID);
        }

        /// <summary>The payment details with their payment methods, by id.</summary>
        private static Dictionary<int, PFPaymentDetails> GetPaymentDetails(IEFFlatPresentationContext dataContext, IEnumerable<int> paymentDetailsIds)
        {
            var ids = paymentDetailsIds.Distinct().ToList();
            IQueryable<PFPaymentDetails> paymentDetails = dataContext.GetTable<PFPaymentDetails>();
            IQueryable<PFPaymentMethod> paymentMethods = dataContext.GetTable<PFPaymentMethod>();
            // The details are loaded first. Only the payment methods they name are then read, in a
            // second query.
            var details = paymentDetails.Where(d => ids.Contains(d.RecordID)).ToList();
            var methodIds = details.Select(d => d.PaymentMethodId).Distinct().ToList();
            var methods = paymentMethods.Where(m => methodIds.Contains(m.RecordID)).ToList().ToDictionary(m => m.RecordID);
            // Each loaded details entity gets its PaymentMethod set in memory, or null when the
            // method id matched no record. Callers read PaymentMethod.Description from this.
            details.ForEach(d => d.PaymentMethod = methods.GetValueOrDefault(d.PaymentMethodId));
            return details.ToDictionary(d => d.RecordID);
        }

        /// <summary>The journal transaction of each of the business events, by event id.</summary>
        private static Dictionary<int, PFJournalTransaction> GetJournalTransactions(IEFFlatPresentationContext dataContext, IEnumerable<int> eventIds)
        {
            // Events without a journal transaction have no key. A caller's GetValueOrDefault then
            // gives null.
            var ids = eventIds.Distinct().ToList();
            IQueryable<PFJournalTransaction> journals = dataContext.GetTable<PFJournalTransaction>();
            // When an event has several journal transactions, the one with the lowest RecordID is
            // taken, so the choice is repeatable.
            return journals.Where(j => j.BusinessEventId != null && ids.Contains(j.BusinessEventId.Value)).ToList()
                .GroupBy(j => j.BusinessEventId.Value).ToDictionary(g => g.Key, g => g.OrderBy(j => j.RecordID).First());
        }
    }
}
