/*
 * Works out money activity per account over a date range, with a choice between an accrual mode
 * and a payment-based mode. In accrual mode, GetAccountActivity reads
 * AmountActivityTotalByAccount. In the other mode it reads the AccountsActivity register, which
 * RunReport fills by running a fixed series of steps over two data contexts. The settle-return and
 * pay-bill steps all work the same way: they spread a settled or paid amount over the financial
 * lines of the linked sale event, purchase event or purchase order, in proportion to each line's
 * share. They then add that share, with a sign, to the line's account. When simplified tax is on,
 * linked events dated before the cutover date are left out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.DataAccessLayer;
using VALNEVIK.Huxley.DataAccessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.AccountTransactions
{
    [Serializable]
    public partial class AccountTransactionsReport : Report, IAccountTransactionsReport
    {
        /// <summary>
        /// Cutover date for the simplified tax system. It is compared only when
        /// _iUseSimplifiedTaxSystem is true, and linked events dated before it are skipped.
        /// </summary>
        private readonly DateTime? _dateOfEnteringSimplifiedTaxSystem;
        /// <summary>
        /// When true, sale events, purchase events and purchase orders dated before
        /// _dateOfEnteringSimplifiedTaxSystem add nothing to the register.
        /// </summary>
        private readonly bool _iUseSimplifiedTaxSystem;
        /// <summary>
        /// Selects the mode. When true, RunReport and GetAccountActivity take the accrual path and
        /// the register is neither filled nor read.
        /// </summary>
        private readonly bool _isAccrual;

        /// <summary>
        /// Running totals keyed by account id. Every settlement and pay-bill step adds signed
        /// amounts here, and GetAccountActivity reads a total from it outside accrual mode.
        /// </summary>
        internal TransactionsRegister<int> AccountsActivity { get; }
        /// <summary>
        /// Read only in accrual mode. Its key is a nullable account id, and an account with no
        /// entry reads as zero.
        /// </summary>
        internal IDictionary<int?, decimal> AmountActivityTotalByAccount { get; private set; }

        /// <summary>
        /// The date range and the 13th-period flag go to the base Report. Its FromDate, ToDate and
        /// Include13Period filter every query in this class. The register starts empty.
        /// </summary>
        public AccountTransactionsReport(DateTime fromDate, DateTime toDate, bool include13Period,
            bool isAccrual, bool iUseSimplifiedTaxSystem, DateTime? dateOfEnteringSimplifiedTaxSystem)
            : base(fromDate, toDate, include13Period)
        {
            _isAccrual = isAccrual;
            AccountsActivity = new TransactionsRegister<int>();
            _iUseSimplifiedTaxSystem = iUseSimplifiedTaxSystem;
            _dateOfEnteringSimplifiedTaxSystem = dateOfEnteringSimplifiedTaxSystem;
        }

        /// <summary>
        /// Meant to be called after RunReport, because both sources are filled during the run.
        /// </summary>
        public decimal GetAccountActivity(int accountId)
        {
            if (_isAccrual)
            {
                // When the key is missing, TryGetValue leaves amount at its default, so the
                // account reads as 0 rather than throwing.
                AmountActivityTotalByAccount.TryGetValue(accountId, out var amount);
                return amount;
            }
            return AccountsActivity.GetTotalValue(accountId);
        }

        /// <summary>
        /// Creates the contexts and disposes of them here. The flat context is only created outside
        /// accrual mode, because the accrual path does not use it.
        /// </summary>
        public void RunReport(Func<IEFPresentationContext> createDataContext,
            Func<IEFFlatPresentationContext> createFlatDataContext)
        {
            using (var dc = createDataContext())
            {
                if (_isAccrual)
                {
                    // Do not need to get flat tax transactions
                    GetAccountActivityForAccrual(dc);
                    return;
                }

                using (var dcFlat = createFlatDataContext())
                {
                    // The overload takes contexts that are already open and leaves disposing of
                    // them to this caller.
                    RunReport(dc, dcFlat);
                }
            }
        }

        /// <summary>
        /// ProcessSettle*Event and GetAccountActivityForPayBillEvent add into AccountsActivity
        /// rather than replacing it. Running this twice on one report therefore counts their
        /// amounts twice.
        /// </summary>
        internal void RunReport(IEFPresentationContext dc, IEFFlatPresentationContext dcFlat)
        {
            // These three use the main context, while the receive, refund and pay-bill steps below
            // query the flat context.
            GetAccountActivityTotalByType<PGeneralAccountingEvent>(dc);
            GetAccountActivityTotalByType<PCashPaymentEvent>(dc);
            GetAccountActivityTotalByType<PCashReceiptEvent>(dc);

            GetAccountActivityForReceivePaymentEvent(dcFlat);
            GetAccountActivityForPayRefundEvent(dcFlat);
            GetAccountActivityForReceiveRefundEvent(dcFlat);

            GetAccountActivityForPayBillEvent(dcFlat);

            // The settlement steps come last and use the main context to load whole object graphs,
            // because they walk navigation properties in memory.
            ProcessSettlePurchaseReturnEvent(dc);
            ProcessSettleSaleReturnEvent(dc);
        }

        /// <summary>
        /// Loads each settle-sale-return event in range that has a sale event. It also loads every
        /// sale event the settlement references, either directly or through its settle-to-sale
        /// lines, together with their lines. It then sets the navigation properties from one
        /// dictionary so the in-memory overload can walk them. The upper date bound includes the
        /// first instant of the day after ToDate.
        /// </summary>
        internal void ProcessSettleSaleReturnEvent(IEFPresentationContext dc)
        {
            // Sale event settlements
            var beQuery = dc.GetTable<PBusinessEvent>()
                .OfType<PSettleSaleReturnEvent>()
                .Include(bel => bel.BusinessEventLine)
                .Where(be => be.DateOccurred >= DateTimeExtensions.StartOfDay(FromDate) &&
                             be.DateOccurred <= DateTimeExtensions.StartOfNextDay(ToDate) &&
                             (Include13Period || !be.DateOccurredIs13Period) &&
                             be.SaleEventId != null);

            // Sale events named directly by a settlement's SaleEventId, keyed by RecordID. The
            // inner beQuery is sent to the database as a subquery, not run on its own.
            var seDictionary = dc.GetTable<PSaleEvent>()
                .Include(e => e.BusinessEventLine)
                .Where(se => beQuery.Select(_ => _.SaleEventId)
                    .Contains(se.RecordID))
                .ToDictionary(a => a.RecordID, a => a);

            // Eager load Ssr to Se Link 
            var seQuery = beQuery.Join(
                dc.GetTable<PSettleSaleReturnToSaleEventLine>(),
                be => be.RecordID,
                sel => sel.ParentBusinessEventId,
                (be, sel) => sel.SaleEvent.RecordID);

            // Sale events reached through settle-to-sale lines. Only ids not already in the
            // dictionary are added below, so ToDictionary's key set stays unique.
            var seQueryList = dc.GetTable<PSaleEvent>()
                .Include(e => e.BusinessEventLine)
                .Where(se => seQuery.Contains(se.RecordID))
                .ToList();
            foreach (var se in seQueryList.Where(se => !seDictionary.ContainsKey(se.RecordID)))
            {
                seDictionary[se.RecordID] = se;
            }

            // Runs beQuery again, this time as a list. Each settlement's SaleEventId was selected
            // by the same filter used to load the dictionary, so the lookup below expects to find
            // it.
            foreach (var ssr in beQuery.ToList())
            {
                ssr.SaleEvent = seDictionary[ssr.SaleEventId.Value];
                foreach (var line in ssr.BusinessEventLine.OfType<PSettleSaleReturnToSaleEventLine>())
                {
                    if (line.SaleEventId.HasValue)
                    {
                        // The second pass of the overload reads line.SaleEvent, so every line that
                        // has a SaleEventId gets its event assigned here.
                        line.SaleEvent = seDictionary[line.SaleEventId.Value];
                    }
                }

                ProcessSettleSaleReturnEvent(ssr);
            }
        }

        /// <summary>
        /// Runs two passes over the settle-to-sale lines. The first pass spreads each line's amount
        /// over the financial lines of the settlement's own sale event and subtracts the shares.
        /// The second pass spreads it over the financial lines of the sale event the settle line
        /// points to, and adds the shares.
        /// </summary>
        private void ProcessSettleSaleReturnEvent(PSettleSaleReturnEvent ssr)
        {
            if (ssr?.SaleEventId == null)
            {
                return;
            }

            // Exclude Moneys Event
            if (ssr.SaleEvent.SaleOrigin == 1)
            {
                return;
            }

            // Simplified tax system take effect normal report
            // Initial load of business does not support simplified tax system
            if (_iUseSimplifiedTaxSystem && ssr.SaleEvent.DateOccurred < _dateOfEnteringSimplifiedTaxSystem)
            {
                // When the cutover date is null, the lifted comparison above is false, so the
                // early return never happens for that reason.
                return;
            }

            // Ordering by RecordID fixes which financial line comes last and so takes up the
            // rounding remainder.
            foreach (
                var settleSaleReturnEventLine in
                    ssr.BusinessEventLine.OfType<PSettleSaleReturnToSaleEventLine>()
                        .OrderBy(s => s.RecordID))
            {
                // Both running totals start again for each settle line, so each settle amount is
                // shared out on its own.
                decimal totalItemAmountAndTaxAmount = 0;
                decimal totalSettleAmount = 0;
                foreach (
                    var saleEventFinancialLine in
                        ssr.SaleEvent.BusinessEventLine.OfType<PSaleEventFinancialLine>().OrderBy(s => s.RecordID))
                {
                    // A line with no account is skipped before its amount reaches the running
                    // total. Its amount therefore stays in the denominator for the lines after it.
                    if (saleEventFinancialLine.AccountId == null)
                        continue;

                    // Denominator: the event's total including tax, minus the line amounts already
                    // shared out for this settle line.
                    var totalAmountOfEvent = ssr.SaleEvent.CachedAmount + ssr.SaleEvent.CachedTaxAmount -
                                             totalItemAmountAndTaxAmount;

                    // Skips the line when the earlier lines have used up the event total, which
                    // also avoids dividing by zero.
                    if (totalAmountOfEvent == 0)
                        continue;

                    // Worked example: event 90 + 10 tax = 100, lines of 60 and 40, settle 50. The
                    // first line gets round(60/100*50) = 30. The second gets round(40/40*(50-30))
                    // = 20, taking any rounding remainder.
                    var settleAmount = decimal.Round(
                        ((saleEventFinancialLine.Amount ?? 0) / totalAmountOfEvent) *
                        ((settleSaleReturnEventLine.Amount ?? 0) - totalSettleAmount), 2);

                    // In the first pass the share is subtracted from the account.
                    AccountsActivity.Add(saleEventFinancialLine.AccountId.Value, (decimal.MinusOne) * settleAmount);

                    // Both totals move forward, so the next line's ratio uses what is left of the
                    // event total and of the settle amount.
                    totalItemAmountAndTaxAmount += saleEventFinancialLine.Amount ?? 0;
                    totalSettleAmount += settleAmount;
                }
            }

            // The second pass uses each line's own SaleEvent, which the loader assigned, and skips
            // lines that have none.
            foreach (
                var settleSaleReturnEventLine in
                    ssr.BusinessEventLine.OfType<PSettleSaleReturnToSaleEventLine>()
                        .Where(t => t.SaleEventId != null)
                        .OrderBy(s => s.RecordID))
            {
                // Simplified tax system take effect normal report
                // Initial load of business does not support simplified tax system
                if (_iUseSimplifiedTaxSystem &&
                    settleSaleReturnEventLine.SaleEvent.DateOccurred <
                    _dateOfEnteringSimplifiedTaxSystem)
                    continue;

                // The same proration as the first pass, done against the sale event the line
                // points to.
                decimal totalItemAmountAndTaxAmount = 0;
                decimal totalSettleAmount = 0;
                foreach (
                    var saleEventFinancialLine in
                        settleSaleReturnEventLine.SaleEvent.BusinessEventLine.OfType<PSaleEventFinancialLine>()
                            .OrderBy(s => s.RecordID))
                {
                    if (saleEventFinancialLine.AccountId == null) continue;

                    var totalAmountOfEvent = settleSaleReturnEventLine.SaleEvent.CachedAmount +
                                             settleSaleReturnEventLine.SaleEvent.CachedTaxAmount -
                                             totalItemAmountAndTaxAmount;

                    if (totalAmountOfEvent == 0)
                        continue;

                    var settleAmount = decimal.Round(
                        ((saleEventFinancialLine.Amount ?? 0) / totalAmountOfEvent) *
                        ((settleSaleReturnEventLine.Amount ?? 0) - totalSettleAmount), 2);

                    // In this pass the share is added, which is the opposite sign to the first
                    // pass.
                    AccountsActivity.Add(saleEventFinancialLine.AccountId.Value, settleAmount);
                    totalItemAmountAndTaxAmount += saleEventFinancialLine.Amount ?? 0;
                    totalSettleAmount += settleAmount;
                }
            }
        }

        /// <summary>
        /// Purchase-side version of the sale loader. It loads purchase events, with their lines,
        /// tax transactions, components and tax codes, linked directly or through settle-to-event
        /// lines. It also loads purchase orders linked through settle-to-order lines, with the same
        /// tax chain on their order lines. The tax codes must be loaded because the shares include
        /// tax.
        /// </summary>
        internal void ProcessSettlePurchaseReturnEvent(IEFPresentationContext dc)
        {
            // Purchase event settlements
            var beQuery = dc.GetTable<PBusinessEvent>()
                .OfType<PSettlePurchaseReturnEvent>()
                .Include(bel => bel.BusinessEventLine)
                .Where(be => be.DateOccurred >= DateTimeExtensions.StartOfDay(FromDate) &&
                             be.DateOccurred <= DateTimeExtensions.StartOfNextDay(ToDate) &&
                             (Include13Period || !be.DateOccurredIs13Period) &&
                             be.PurchaseEventId != null);

            // Eager load Ssr to Pe Link + PeLine + Fl + TI + TC
            var peQuery = beQuery.Join(
                dc.GetTable<PSettlePurchaseReturnToPurchaseEventLine>(),
                be => be.RecordID,
                pel => pel.ParentBusinessEventId,
                (be, pel) => pel.PurchaseEvent.RecordID
            );

            // Purchase events named directly by a settlement's PurchaseEventId, with the tax chain
            // included.
            var peDictionary = dc.GetTable<PPurchaseEvent>()
                .Include(e => e.BusinessEventLine)
                .ThenInclude(bel => bel.TaxTransaction)
                .ThenInclude(tt => tt.TaxTransactionComponent)
                .ThenInclude(ttc => ttc.TaxCode)
                .Where(pe => beQuery.Select(_ => _.PurchaseEventId).Contains(pe.RecordID))
                .ToDictionary(a => a.RecordID, a => a);
            // Purchase events reached through settle-to-event lines. Only those not already keyed
            // are merged in.
            var peDictionaryList = dc.GetTable<PPurchaseEvent>()
                .Include(e => e.BusinessEventLine)
                .ThenInclude(bel => bel.TaxTransaction)
                .ThenInclude(tt => tt.TaxTransactionComponent)
                .ThenInclude(ttc => ttc.TaxCode)
                .Where(pe => peQuery.Contains(pe.RecordID))
                .ToList();

            foreach (var pe in peDictionaryList.Where(pe => !peDictionary.ContainsKey(pe.RecordID)))
            {
                if (!peDictionary.ContainsKey(pe.RecordID))
                    peDictionary.Add(pe.RecordID, pe);
            }

            // Eager load Ssr to Por Link + PorLine + Fl + TI + TC
            var poQuery = beQuery.Join(
                dc.GetTable<PSettlePurchaseReturnToPurchaseOrderLine>(),
                be => be.RecordID,
                pol => pol.ParentBusinessEventId,
                (be, pol) => pol.PurchaseOrder.RecordID
            );

            // The string include path loads the whole chain from order line down to tax code in
            // one query.
            var poDictionary = dc.GetTable<PPurchaseOrder>()
                .Include("PurchaseOrderLine.TaxTransaction.TaxTransactionComponent.TaxCode")
                .Where(po => poQuery.Contains(po.RecordID))
                .ToDictionary(a => a.RecordID, a => a);

            // Wires the settlement's PurchaseEvent and each line's event or order from the
            // dictionaries. The processing overload reads only these navigation properties.
            foreach (var spr in beQuery.ToList())
            {
                spr.PurchaseEvent = peDictionary[spr.PurchaseEventId.Value];

                // eager load
                foreach (var line in spr.BusinessEventLine)
                {
                    if (line is PSettlePurchaseReturnToPurchaseEventLine)
                    {
                        var pur = line as PSettlePurchaseReturnToPurchaseEventLine;
                        if (pur.PurchaseEventId != null)
                        {
                            pur.PurchaseEvent = peDictionary[pur.PurchaseEventId.Value];
                        }
                    }
                    else if (line is PSettlePurchaseReturnToPurchaseOrderLine)
                    {
                        var por = line as PSettlePurchaseReturnToPurchaseOrderLine;
                        if (por.PurchaseOrderId != null)
                        {
                            por.PurchaseOrder = poDictionary[por.PurchaseOrderId.Value];
                        }
                    }
                }

                ProcessSettlePurchaseReturnEvent(spr);
            }
        }

        /// <summary>
        /// Runs four passes. Settle-to-event lines over the settlement's own purchase event are
        /// added. Settle-to-order lines over that same event are subtracted. Settle-to-event lines
        /// over the event each line points to are subtracted. Settle-to-order lines over the
        /// order's own financial lines are added. Every pass shares out the amount the same way as
        /// the sale overload, but uses line amounts that include tax.
        /// </summary>
        private void ProcessSettlePurchaseReturnEvent(PSettlePurchaseReturnEvent spr)
        {
            // The settlement's own purchase event is required, because the first two passes
            // prorate over it.
            if (spr == null ||
                spr.PurchaseEventId == null ||
                spr.PurchaseEvent == null)
                return;

            // Exclude Moneys Event
            if (spr.PurchaseEvent.PurchaseOrigin == 1)
                return;

            // Simplified tax system take effect normal report
            // Initial load of business does not support simplified tax system
            if (_iUseSimplifiedTaxSystem && spr.PurchaseEvent.DateOccurred < _dateOfEnteringSimplifiedTaxSystem)
                return;

            // Pass one: each settle-to-event line shared out over the settlement's own purchase
            // event.
            foreach (
                var settlePurchaseReturnEventLine in
                    spr.BusinessEventLine.OfType<PSettlePurchaseReturnToPurchaseEventLine>()
                        .OrderBy(s => s.RecordID))
            {
                decimal totalItemAmountAndTaxAmount = 0;
                decimal totalSettleAmount = 0;
                foreach (
                    var purchaseEventFinancialLine in
                        spr.PurchaseEvent.BusinessEventLine.OfType<PPurchaseEventFinancialLine>()
                            .OrderBy(s => s.RecordID))
                {
                    if (purchaseEventFinancialLine.AccountId == null)
                        continue;
                    // The line's tax is the sum of the components whose tax code type is 4, 2 or
                    // 1. A line with no tax transaction counts 0 tax.
                    var totalAmountIncludingTax = purchaseEventFinancialLine.TaxTransaction == null
                        ? 0
                        : purchaseEventFinancialLine.TaxTransaction.TaxTransactionComponent
                            .Where(
                                c =>
                                    c.TaxCode.TaxCodeType == 4 ||
                                    c.TaxCode.TaxCodeType == 2 ||
                                    c.TaxCode.TaxCodeType == 1)
                            .Sum(c => c.Amount);

                    // The numerator and the running total both include tax, to match the
                    // denominator, which includes the event's cached tax.
                    var totalAmountIncludingTaxOfLine =
                        (purchaseEventFinancialLine.Amount ?? 0) + totalAmountIncludingTax;

                    var totalAmountOfEvent = spr.PurchaseEvent.CachedAmount + spr.PurchaseEvent.CachedTaxAmount -
                                             totalItemAmountAndTaxAmount;

                    if (totalAmountOfEvent == 0)
                        continue;

                    // Worked example: event 100 + 10 = 110, two lines each 50 + 5 tax = 55, settle
                    // 22. The first line gets 55/110*22 = 11. The second gets 55/55*(22-11) = 11.
                    var settleAmount = decimal.Round(
                        (totalAmountIncludingTaxOfLine / totalAmountOfEvent) *
                        ((settlePurchaseReturnEventLine.Amount ?? 0) -
                         totalSettleAmount), 2);

                    AccountsActivity.Add(purchaseEventFinancialLine.AccountId.Value, settleAmount);

                    totalItemAmountAndTaxAmount += totalAmountIncludingTaxOfLine;
                    totalSettleAmount += settleAmount;
                }
            }

            // Pass two: each settle-to-order line shared out over the settlement's own purchase
            // event, not over the order.
            foreach (
                var settlePurchaseReturnOrderLine in
                    spr.BusinessEventLine.OfType<PSettlePurchaseReturnToPurchaseOrderLine>()
                        .OrderBy(s => s.RecordID))
            {
                decimal totalItemAmountAndTaxAmount = 0;
                decimal totalSettleAmount = 0;
                foreach (
                    var purchaseEventFinancialLine in
                        spr.PurchaseEvent.BusinessEventLine.OfType<PPurchaseEventFinancialLine>()
                            .OrderBy(s => s.RecordID))
                {
                    if (purchaseEventFinancialLine.AccountId == null)
                        continue;
                    var totalAmountIncludingTax = purchaseEventFinancialLine.TaxTransaction == null
                        ? 0
                        : purchaseEventFinancialLine.TaxTransaction.TaxTransactionComponent
                            .Where(
                                c =>
                                    c.TaxCode.TaxCodeType == 4 ||
                                    c.TaxCode.TaxCodeType == 2 ||
                                    c.TaxCode.TaxCodeType == 1)
                            .Sum(c => c.Amount);

                    var totalAmountOfEvent = spr.PurchaseEvent.CachedAmount + spr.PurchaseEvent.CachedTaxAmount -
                                             totalItemAmountAndTaxAmount;

                    // The check comes before the line total is worked out. The result is the same
                    // as in the other passes, because a skipped line adds nothing to the running
                    // totals.
                    if (totalAmountOfEvent == 0)
                        continue;

                    var totalAmountIncludingTaxOfLine =
                        (purchaseEventFinancialLine.Amount ?? 0) + totalAmountIncludingTax;

                    var settleAmount = decimal.Round(
                        (totalAmountIncludingTaxOfLine / totalAmountOfEvent) *
                        ((settlePurchaseReturnOrderLine.Amount ?? 0) -
                         totalSettleAmount), 2);

                    // Pass two subtracts the share.
                    AccountsActivity.Add(purchaseEventFinancialLine.AccountId.Value, (decimal.MinusOne) * settleAmount);

                    totalItemAmountAndTaxAmount += totalAmountIncludingTaxOfLine;
                    totalSettleAmount += settleAmount;
                }
            }

            // Pass three: each settle-to-event line shared out over the purchase event it points
            // to. Lines dated before the cutover are skipped one by one.
            foreach (
                var settlePurchaseReturnEventLine in
                    spr.BusinessEventLine.OfType<PSettlePurchaseReturnToPurchaseEventLine>()
                        .Where(t => t.PurchaseEventId != null)
                        .OrderBy(s => s.RecordID))
            {
                // Simplified tax system take effect normal report
                // Initial load of business does not support simplified tax system
                if (_iUseSimplifiedTaxSystem &&
                    settlePurchaseReturnEventLine.PurchaseEvent.DateOccurred <
                    _dateOfEnteringSimplifiedTaxSystem)
                    continue;

                decimal totalItemAmountAndTaxAmount = 0;
                decimal totalSettleAmount = 0;
                foreach (
                    var purchaseEventFinancialLine in
                        settlePurchaseReturnEventLine.PurchaseEvent.BusinessEventLine.OfType<PPurchaseEventFinancialLine>()
                            .OrderBy(s => s.RecordID))
                {
                    if (purchaseEventFinancialLine.AccountId == null)
                        continue;
                    var totalAmountIncludingTax = purchaseEventFinancialLine.TaxTransaction == null
                        ? 0
                        : purchaseEventFinancialLine.TaxTransaction.TaxTransactionComponent
                            .Where(
                                c =>
                                    c.TaxCode.TaxCodeType == 4 ||
                                    c.TaxCode.TaxCodeType == 2 ||
                                    c.TaxCode.TaxCodeType == 1)
                            .Sum(c => c.Amount);

                    var totalAmountIncludingTaxOfLine =
                        (purchaseEventFinancialLine.Amount ?? 0) + totalAmountIncludingTax;

                    var totalAmountOfEvent = settlePurchaseReturnEventLine.PurchaseEvent.CachedAmount +
                                             settlePurchaseReturnEventLine.PurchaseEvent.CachedTaxAmount -
                                             totalItemAmountAndTaxAmount;

                    if (totalAmountOfEvent == 0)
                        continue;

                    var settleAmount = decimal.Round(
                        (totalAmountIncludingTaxOfLine / totalAmountOfEvent) *
                        ((settlePurchaseReturnEventLine.Amount ?? 0) -
                         totalSettleAmount), 2);

                    // Pass three subtracts the share, which is the opposite of pass one for the
                    // same lines.
                    AccountsActivity.Add(purchaseEventFinancialLine.AccountId.Value, (decimal.MinusOne) * settleAmount);

                    totalItemAmountAndTaxAmount += totalAmountIncludingTaxOfLine;
                    totalSettleAmount += settleAmount;
                }
            }

            // Pass four: each settle-to-order line shared out over the financial lines of its own
            // purchase order.
            foreach (
                var settlePurchaseReturnEventLine in
                    spr.BusinessEventLine.OfType<PSettlePurchaseReturnToPurchaseOrderLine>()
                        .Where(t => t.PurchaseOrderId != null)
                        .OrderBy(s => s.RecordID))
            {
                // Simplified tax system take effect normal report
                // Initial load of business does not support simplified tax system
                if (_iUseSimplifiedTaxSystem &&
                    settlePurchaseReturnEventLine.PurchaseOrder.DateOccurred <
                    _dateOfEnteringSimplifiedTaxSystem)
                    continue;

                decimal totalItemAmountAndTaxAmount = 0;
                decimal totalSettleAmount = 0;
                foreach (
                    var purchaseOrderFinancialLine in
                        settlePurchaseReturnEventLine.PurchaseOrder.PurchaseOrderLine.OfType<PPurchaseOrderFinancialLine>()
                            .OrderBy(s => s.RecordID))
                {
                    if (purchaseOrderFinancialLine.AccountId == null)
                        continue;
                    // In this pass only tax code types 4 and 2 count towards the line's tax.
                    var taxAmount = purchaseOrderFinancialLine.TaxTransaction == null
                        ? 0
                        : purchaseOrderFinancialLine.TaxTransaction.TaxTransactionComponent
                            .Where(
                                c =>
                                    c.TaxCode.TaxCodeType == 4 ||
                                    c.TaxCode.TaxCodeType == 2)
                            .Sum(c => c.Amount);

                    var totalAmountIncludingTax = purchaseOrderFinancialLine.Amount + taxAmount;

                    var totalAmountOfEvent = settlePurchaseReturnEventLine.PurchaseOrder.CachedAmount +
                                             settlePurchaseReturnEventLine.PurchaseOrder.CachedTaxAmount -
                                             totalItemAmountAndTaxAmount;

                    if (totalAmountOfEvent == 0)
                        continue;

                    // The denominator is the order's cached amount plus cached tax, minus the
                    // order-line totals already shared out.
                    var settleAmount = decimal.Round(
                        (totalAmountIncludingTax / totalAmountOfEvent) *
                        ((settlePurchaseReturnEventLine.Amount ?? 0) -
                         totalSettleAmount), 2);

                    // Pass four adds the share.
                    AccountsActivity.Add(purchaseOrderFinancialLine.AccountId.Value, settleAmount);

                    totalItemAmountAndTaxAmount += totalAmountIncludingTax;
                    totalSettleAmount += settleAmount;
                }
            }
        }

        /// <summary>
        /// Finds pay-bill-to-purchase-event lines of pay-bill events in the range, skipping
        /// purchase events dated before the cutover. For each purchase event it sums the taxable
        /// tax, then pairs each pay line with each financial line of its purchase event. Those rows
        /// go to ProcessPurchaseEventLines. Unlike the settlement loaders, the upper date bound
        /// here excludes the start of the day after ToDate.
        /// </summary>
        internal void GetAccountActivityForPayBillEvent(IEFFlatPresentationContext dc)
        {
            var payBillLines =
                from line in dc.GetTable<PFBusinessEventLine>()
                join be in dc.GetTable<PFBusinessEvent>() on line.ParentBusinessEventId equals be.RecordID
                where be.DateOccurred >= DateTimeExtensions.StartOfDay(FromDate) &&
                      be.DateOccurred < DateTimeExtensions.StartOfNextDay(ToDate) &&
                      (!be.DateOccurredIs13Period || Include13Period)
                where line.Type == PPayBillToPurchaseEventLine.PPayBillToPurchaseEventLine_TypeId
                where line.PurchaseEventId != null
                where be.Type == PPayBillEvent.PPayBillEvent_TypeId
                where !_iUseSimplifiedTaxSystem ||
                      line.PurchaseEvent.DateOccurred >= _dateOfEnteringSimplifiedTaxSystem
                select line;

            // Deferred query, never run on its own. It becomes a subquery inside the tax query
            // below.
            var rgbelPurchaseEventIds = payBillLines.Select(bel => bel.PurchaseEventId);

            // Tax per purchase event: taxable components summed over all of that event's financial
            // lines. Events with no such tax have no key.
            var expandedTaxByPurchaseEvent =
                (from ttc in dc.GetTable<PFTaxTransactionComponent>()
                    join pefl in dc.GetTable<PFBusinessEventLine>() on ttc.TaxTransactionId equals pefl.TaxTransactionId
                    where PPurchaseEventFinancialLine.PPurchaseEventFinancialLine_TypeIds.Contains(pefl.Type)
                    where pefl.TaxTransactionId != null
                    where TaxableCodes.Contains(ttc.TaxCode.TaxCodeType)
                    where rgbelPurchaseEventIds.Contains(pefl.ParentBusinessEventId)
                    select new
                    {
                        ttc.Amount,
                        PurchaseEventId = pefl.ParentBusinessEventId
                    })
                    .GroupBy(line => line.PurchaseEventId)
                    .Select(g => new
                    {
                        PurchaseEventId = g.Key,
                        TaxAmount = g.Sum(_ => _.Amount)
                    })
                    .ToDictionary(a => a.PurchaseEventId, a => a.TaxAmount);

            // lines relate to pays bill types - include expanded taxes
            var lines =
                from pbel in payBillLines
                join pel in dc.GetTable<PFBusinessEventLine>() on pbel.PurchaseEventId equals pel.ParentBusinessEventId
                where PPurchaseEventFinancialLine.PPurchaseEventFinancialLine_TypeIds.Contains(pel.Type)
                where pbel.AccountId != null
                orderby pbel.PurchaseEventId, pel.ParentBusinessEventId, pel.RecordID
                select new PurchaseEventLineSummary
                {
                    // Event total is the cached amount plus cached tax, with a null taken as 0.
                    EventAmountIncludingExpandedTax = pbel.PurchaseEvent.CachedAmount.GetValueOrDefault() +
                                                      pbel.PurchaseEvent.CachedTaxAmount.GetValueOrDefault(),
                    TaxTransaction = pbel.TaxTransaction,
                    PaymentAmount = pbel.Amount,
                    PurchaseEventLineAmount = pel.Amount,
                    PurchaseEventId = pbel.PurchaseEventId,
                    AccountId = pel.AccountId,
                    ParentBusinessEventId = pbel.ParentBusinessEventId
                };

            // The rows are sorted by purchase event id, then by financial line RecordID. That
            // order decides which row ProcessPurchaseEventLines treats as first and last for each
            // running total.
            ProcessPurchaseEventLines(lines, expandedTaxByPurchaseEvent);
        }

        /// <summary>
        /// One row for each pair of pay-bill line and purchase-event financial line. PaymentAmount
        /// and ParentBusinessEventId come from the pay line, while AccountId and
        /// PurchaseEventLineAmount come from the financial line.
        /// </summary>
        public class PurchaseEventLineSummary
        {
            public int? AccountId;
            public decimal? PaymentAmount;
            public decimal? PurchaseEventLineAmount;
            public decimal EventAmountIncludingExpandedTax;
            public int? ParentBusinessEventId;
            public int? PurchaseEventId;
            public PFTaxTransaction TaxTransaction;
        }

        /// <summary>
        /// Tax code types counted in the pay-bill tax query, the same three values used in the
        /// first three purchase settlement passes.
        /// </summary>
        private static readonly List<short> TaxableCodes = new List<short> { 4, 2, 1 };

        /// <summary>
        /// Goes through the rows in order and resets both running totals whenever the pay-bill
        /// event id or the purchase event id differs from the row before. Each row's share is (line
        /// amount + event tax) / (event total − amount already shared out) × (payment − payment
        /// already shared out), rounded to 2 places and subtracted from the account.
        /// </summary>
        private void ProcessPurchaseEventLines(IEnumerable<PurchaseEventLineSummary> lines,
            IDictionary<int?, decimal> expandedTaxByPurchaseEvent)
        {
            decimal cumulativePurchaseEventAmount = default(decimal);
            decimal cumulativePurchaseEventPaymentAmount = default(decimal);
            // The -1 starting values make the first row reset, and in any case the totals already
            // start at zero.
            int? lastParentBusinessEventId = -1;
            int? lastPurchasedEventId = -1;
            foreach (var line in lines)
            {
                if ((line.ParentBusinessEventId != lastParentBusinessEventId) ||
                    (line.PurchaseEventId != lastPurchasedEventId))
                {
                    cumulativePurchaseEventAmount = 0;
                    cumulativePurchaseEventPaymentAmount = 0;
                    lastParentBusinessEventId = line.ParentBusinessEventId;
                    lastPurchasedEventId = line.PurchaseEventId;
                }
                var adjustedEventAmount = line.EventAmountIncludingExpandedTax - cumulativePurchaseEventAmount;
                // Skips a row once the event total is used up, which also keeps the division below
                // away from zero.
                if (adjustedEventAmount == decimal.Zero)
                    continue;
                // The per-event tax is found by purchase event id and added to each of that
                // event's rows. A missing id or key adds 0.
                var expandedTax = ((line.PurchaseEventId.HasValue && expandedTaxByPurchaseEvent.TryGetValue(line.PurchaseEventId, out var amount))
                    ? amount
                    : decimal.Zero);
                var totalAmountIncludingTax = line.PurchaseEventLineAmount.GetValueOrDefault() + expandedTax;

                var settleAmount = decimal.Round(
                    (totalAmountIncludingTax / adjustedEventAmount) *
                    (line.PaymentAmount.GetValueOrDefault() - cumulativePurchaseEventPaymentAmount), 2);

                // A financial line with no account is recorded under key 0, because only the pay
                // line's account was filtered for null.
                AccountsActivity.Add(line.AccountId.GetValueOrDefault(), (decimal.MinusOne) * settleAmount);
                cumulativePurchaseEventAmount += totalAmountIncludingTax;

                cumulativePurchaseEventPaymentAmount += settleAmount;
            }
        }
    }
}
