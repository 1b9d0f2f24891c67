using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Statements;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Statements;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class SaleStatementRepositoryHelper
    {
        /// <summary>
        /// The statement of a customer in the local currency: the card and company details with
        /// the balance of its local currency sales. Null when that balance and the balances in
        /// the other currencies are all zero and zero balances are not wanted, or when no card
        /// has the id.
        /// </summary>
        private FrmStatementsInvoiceSummary GetStatement(int cardId, bool includeZeroBalance, decimal totalForeignBalances)
        {
            var balance = GetSales(cardId, null, null).Sum(s => s.Balance);
            if (!includeZeroBalance && balance == 0 && totalForeignBalances == 0)
            {
                return null;
            }

            var statement = GetBlankStatement(cardId);
            if (statement != null)
            {
                statement.CurrentBalance = balance;
            }

            return statement;
        }

        /// <summary>
        /// The statement of a customer in one foreign currency, with the balance of its sales in
        /// that currency; null as for the local one.
        /// </summary>
        private FrmStatementsInvoiceSummary GetStatement(int cardId, bool includeZeroBalance, string currencyCode)
        {
            var balance = GetSales(cardId, currencyCode, null).Sum(s => s.Balance);
            if (!includeZeroBalance && balance == 0)
            {
                return null;
            }

            var statement = GetBlankStatement(cardId);
            if (statement != null)
            {
                statement.CurrentBalance = balance;
            }

            return statement;
        }

        /// <summary>
        /// The invoices of a customer in the currency (the local one for an empty code), up to the
        /// statement date when asked, oldest first: the charge, what has been applied, the due
        /// date under the invoice's terms, the finance charge at the statement date and the
        /// payments, refunds and discounts made on it.
        /// </summary>
        private IEnumerable<IFrmStmtsInvoiceLines> GetInvoiceStatementLines(int cardId, bool upToStmtDate, string currencyCode)
        {
            var sales = GetSales(cardId, currencyCode, upToStmtDate ? _statementDate : (DateTime?)null);
            var saleIds = sales.Select(s => s.Sale.RecordID).ToList();
            var terms = _efFlatDataContext.GetTable<PFTerm>().ToList().ToDictionary(t => t.RecordID, t => t.ToRptTerm());
            var foreign = !string.IsNullOrEmpty(currencyCode);
            var applications = _efFlatDataContext.GetTable<PFBusinessEventLine>()
                .Where(l => l.SaleEventId != null && saleIds.Contains(l.SaleEventId.Value) &&
                            (l.Type == PReceivePaymentToSaleEventLine.PReceivePaymentToSaleEventLine_TypeId ||
                             l.Type == PPayRefundForSaleEventLine.PPayRefundForSaleEventLine_TypeId ||
                             l.Type == PSettleSaleReturnToSaleEventLine.PSettleSaleReturnToSaleEventLine_TypeId))
                .Select(l => new { l.RecordID, SaleEventId = l.SaleEventId.Value, l.Type, l.Amount, l.AmountForeign, l.BusinessEvent.DateOccurred, l.BusinessEvent.Memo })
                .ToList();

            return sales.Select(s =>
            {
                var term = s.Sale.TermsId != null ? terms.GetValueOrDefault(s.Sale.TermsId.Value) : null;
                var dueDate = term != null
                    ? PresentationSalesRepository.GetDueDate(term.PaymentType, term.NumberOfDaysForBalanceDue, s.Sale.DateOccurred)
                    : s.Sale.DateOccurred;
                List<IFrmInvoicePaymentLines> Lines(int type) => applications
                    .Where(a => a.SaleEventId == s.Sale.RecordID && a.Type == type)
                    .OrderBy(a => a.DateOccurred)
                    .Select(a => (IFrmInvoicePaymentLines)new FrmInvoicePaymentLines
                    {
                        Id = a.RecordID,
                        Date = a.DateOccurred,
                        Memo = a.Memo,
                        Amount = (foreign ? a.AmountForeign : a.Amount) ?? 0,
                        InvoicePO = s.Sale.Description
                    })
                    .ToList();

                var line = new FrmStatementsInvoiceLines
                {
                    Id = s.Sale.RecordID,
                    SaleId = s.Sale.RecordID,
                    ID = s.Sale.Description,
                    Invoice = s.Sale.Description,
                    InvoicePO = s.Sale.Description,
                    CustPO = s.Sale.ReferenceForCard,
                    Memo = s.Sale.Memo,
                    Date = s.Sale.DateOccurred,
                    DueDate = dueDate,
                    Term = term,
                    ExCharge = s.Charge - s.Tax,
                    Tax = s.Tax,
                    IncCharges = s.Charge,
                    Applied = s.Charge - s.Balance,
                    BalanceDue = s.Balance,
                    FinanceCharge = GetFinanceCharge(term, s.Balance, dueDate),
                    PaymentLines = Lines(PReceivePaymentToSaleEventLine.PReceivePaymentToSaleEventLine_TypeId),
                    RefundLines = Lines(PPayRefundForSaleEventLine.PPayRefundForSaleEventLine_TypeId),
                    DiscountLines = Lines(PSettleSaleReturnToSaleEventLine.PSettleSaleReturnToSaleEventLine_TypeId),
                    CreditLines = new List<IFrmInvoicePaymentLines>()
                };
                line.PaymentReceivedPayment = line.PaymentLines.Sum(p => p.Amount);
                line.PaymentDiscountsApplied = line.DiscountLines.Sum(p => p.Amount);
                line.PaymentCreditsApplied = line.RefundLines.Sum(p => p.Amount);
                line.PaymentAllTypes = line.Applied;
                return (IFrmStmtsInvoiceLines)line;
            }).ToList();
        }

        /// <summary>
        /// What happened on the account of a customer in the currency from fromDate (to the
        /// statement date when upToStmtDate): each invoice as a charge and each customer payment
        /// as a payment; the running balance is filled in by the caller.
        /// </summary>
        private IEnumerable<FrmStatementActivityLines> GetInvoiceActivityLines(int cardId, DateTime fromDate, bool upToStmtDate, string currencyCode)
        {
            var from = fromDate.Date;
            var charges = GetSales(cardId, currencyCode, upToStmtDate ? _statementDate : (DateTime?)null)
                .Where(s => s.Sale.DateOccurred >= from)
                .Select(s => new FrmStatementActivityLines
                {
                    Id = s.Sale.RecordID,
                    Date = s.Sale.DateOccurred,
                    StatementRef = s.Sale.Description,
                    CustPONo = s.Sale.ReferenceForCard,
                    Memo = s.Sale.Memo,
                    ExCharge = s.Charge - s.Tax,
                    Tax = s.Tax,
                    IncCharge = s.Charge
                });

            var to = upToStmtDate ? _statementDate.Date.AddDays(1) : DateTime.MaxValue;
            var payments = GetPayments(cardId, currencyCode)
                .Where(p => p.DateOccurred >= from && p.DateOccurred < to)
                .Select(p => new FrmStatementActivityLines
                {
                    Id = p.RecordID,
                    Date = p.DateOccurred,
                    StatementRef = p.Description,
                    Memo = p.Memo,
                    Payment = p.Amount
                });

            return charges.Concat(payments).ToList();
        }

        /// <summary>
        /// The balance of a customer at the start of fromDate: the current balance less what was
        /// charged and plus what was paid from that date on.
        /// </summary>
        private decimal GetCardCurrentBalance(int cardId, DateTime fromDate, decimal currentBalance, string currencyCode)
        {
            var from = fromDate.Date;
            var charged = GetSales(cardId, currencyCode, null).Where(s => s.Sale.DateOccurred >= from).Sum(s => s.Charge);
            var paid = GetPayments(cardId, currencyCode).Where(p => p.DateOccurred >= from).Sum(p => p.Amount);
            return currentBalance - charged + paid;
        }

        /// <summary>
        /// The invoices of a customer in the currency (the local one for an empty code), dated up
        /// to toDate when it is given, oldest first, with their charge, tax and open balance in
        /// that currency.
        /// </summary>
        private List<(PFBusinessEvent Sale, decimal Charge, decimal Tax, decimal Balance)> GetSales(int cardId, string currencyCode, DateTime? toDate)
        {
            var code = string.IsNullOrEmpty(currencyCode) ? null : currencyCode;
            var before = toDate?.Date.AddDays(1);
            return _efFlatDataContext.GetTable<PFBusinessEvent>()
                .Where(s => s.Type == PSaleEvent.PSaleEvent_TypeId && s.SaleOrigin == null && s.CardId == cardId &&
                            s.ForeignCurrencyCode == code && (before == null || s.DateOccurred < before))
                .OrderBy(s => s.DateOccurred).ThenBy(s => s.RecordID)
                .ToList()
                .Select(s =>
                {
                    var charge = code == null ? (s.CachedAmount ?? 0) + (s.CachedTaxAmount ?? 0) : (s.CachedAmountForeign ?? 0) + (s.CachedTaxAmountForeign ?? 0);
                    var tax = code == null ? s.CachedTaxAmount ?? 0 : s.CachedTaxAmountForeign ?? 0;
                    var applied = code == null ? (s.AppliedAmount ?? 0) + (s.AllocatedAmount ?? 0) : (s.AppliedAmountForeign ?? 0) + (s.AllocatedAmountForeign ?? 0);
                    return (s, charge, tax, charge - applied);
                })
                .ToList();
        }

        /// <summary>
        /// What a customer paid in the currency: its customer payments, and the discounts that
        /// settled returns took off its invoices, each as one payment of its event.
        /// </summary>
        private List<(int RecordID, DateTime DateOccurred, string Description, string Memo, decimal Amount)> GetPayments(int cardId, string currencyCode)
        {
            var code = string.IsNullOrEmpty(currencyCode) ? null : currencyCode;
            var payments = _efFlatDataContext.GetTable<PFBusinessEvent>()
                .Where(p => p.Type == PReceivePaymentEvent.PReceivePaymentEvent_TypeId && p.CardId == cardId && p.ForeignCurrencyCode == code)
                .Select(p => new { p.RecordID, p.DateOccurred, p.Description, p.Memo, Amount = (code == null ? p.CachedAmount : p.CachedAmountForeign) ?? 0 })
                .ToList()
                .Select(p => (p.RecordID, p.DateOccurred, p.Description, p.Memo, p.Amount));
            var discounts = _efFlatDataContext.GetTable<PFBusinessEventLine>()
                .Where(l => l.Type == PSettleSaleReturnToSaleEventLine.PSettleSaleReturnToSaleEventLine_TypeId &&
                            l.SaleEvent.CardId == cardId && l.SaleEvent.ForeignCurrencyCode == code)
                .Select(l => new { l.BusinessEvent.RecordID, l.BusinessEvent.DateOccurred, l.BusinessEvent.Description, l.BusinessEvent.Memo, Amount = (code == null ? l.Amount : l.AmountForeign) ?? 0 })
                .ToList()
                .GroupBy(l => l.RecordID)
                .Select(g => (RecordID: g.Key, g.First().DateOccurred, g.First().Description, g.First().Memo, Amount: g.Sum(l => l.Amount)));
            return payments.Concat(discounts).OrderBy(p => p.DateOccurred).ThenBy(p => p.RecordID).ToList();
        }
    }
}
