/*
 * Builds the data that printed sale forms read for invoices, sale orders and sale quotes, and for
 * receipts: one header per document, one tax line per tax code, and item, service, professional or
 * time-billing lines. Each header method loads its document with its term, salesperson and lookup
 * records, passes the shared fields to NewHeader, sets totals, applied amount and balance, and
 * then sets freight through SetFreight. Each line method selects one line type into SaleFormLine
 * rows; the matching To…Lines method adds item, job, location or activity data and hands the rows,
 * with per-line tax from GetSalesTaxLines, to ConcatHeaderAndSubTotalLines. Tax amounts in this
 * file are read from the tax transaction components that the lines point to.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Base;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Item;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Professional;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.TimeBilling;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Receipts;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Invoices;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Invoices.Item;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Invoices.Professional;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Invoices.Service;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Invoices.TimeBilling;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Receipts;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationSalesRepository
    {
        #region form headers

        /// <summary>The header of the invoice with the id; empty when there is no such invoice.</summary>
        private IEnumerable<TI> GetInvoiceHeader<TI, T>(IEFFlatPresentationContext ctx, int id) where T : FrmInvoiceHeader, TI, new()
        {
            // The includes load the navigation records that NewHeader reads, so they arrive with
            // this query. The Type filter restricts the id to a sale event: an id that belongs to
            // another kind of business event is treated as not found.
            var sale = ctx.GetTable<PFBusinessEvent>()
                .Include(s => s.Term).Include(s => s.SalesPerson).Include(s => s.ShippingMethod)
                .Include(s => s.ReferralSource).Include(s => s.Category).Include(s => s.Currency)
                .FirstOrDefault(s => s.RecordID == id && s.Type == PSaleEvent.PSaleEvent_TypeId);
            if (sale == null)
            {
                // An empty sequence rather than null, so callers can enumerate the result without
                // a check and get a form with no header.
                return Enumerable.Empty<TI>();
            }

            // Freight is kept as separate lines of the sale. It is read here and passed to
            // SetFreight, which sums the lines and looks up their tax.
            var freight = ctx.GetTable<PFBusinessEventLine>()
                .Where(l => l.ParentBusinessEventId == id && l.Type == PSaleEventFreightLine.PSaleEventFreightLine_TypeId)
                .Select(l => new { l.Amount, l.AmountForeign, l.TaxTransactionId }).ToList();
            // The sale's Description is passed as the form number and DateOccurred as the form
            // date; the header's due date is derived from this date in NewHeader.
            var header = NewHeader<T>(ctx, id, sale.UID, sale.Description, sale.DateOccurred, sale.PromisedDate, sale.ReferenceForCard,
                sale.Comment, sale.Memo, sale.Address, sale.CardId, sale.Term, sale.SalesPerson, sale.ShippingMethod?.Description,
                sale.ReferralSource?.Description, sale.Category?.CategoryName, sale.ForeignCurrencyId, sale.ForeignCurrencyCode, sale.CurrencyExchangeRate);
            // Total includes tax, and a missing cached value counts as zero. For example,
            // CachedAmount 100 and CachedTaxAmount 10 give Total 110.
            header.Total = (sale.CachedAmount ?? 0) + (sale.CachedTaxAmount ?? 0);
            header.TotalForeign = (sale.CachedAmountForeign ?? 0) + (sale.CachedTaxAmountForeign ?? 0);
            header.Tax = sale.CachedTaxAmount;
            header.TaxForeign = sale.CachedTaxAmountForeign;
            // Both payments applied and amounts allocated reduce the balance. With applied 30 and
            // allocated 20, Applied is 50, and a Total of 110 leaves a Balance of 60.
            header.Applied = (sale.AppliedAmount ?? 0) + (sale.AllocatedAmount ?? 0);
            header.AppliedForeign = (sale.AppliedAmountForeign ?? 0) + (sale.AllocatedAmountForeign ?? 0);
            header.Balance = header.Total - header.Applied;
            // The foreign balance is worked out separately from the foreign fields rather than
            // converted from the local balance, so it follows the cached foreign amounts exactly.
            header.BalanceForeign = header.TotalForeign - header.AppliedForeign;
            // Null freight amounts count as zero, so an invoice with no freight lines gets zero
            // freight and no freight tax code.
            SetFreight(ctx, header, freight.Sum(f => f.Amount ?? 0), freight.Sum(f => f.AmountForeign ?? 0), freight.Select(f => f.TaxTransactionId));
            // A one-element array matches the empty-sequence return above, so callers always
            // receive zero or one header.
            return new TI[] { header };
        }

        /// <summary>The header of the sale order with the id, its deposits as the amount applied.</summary>
        private IEnumerable<TI> GetSaleOrderHeader<TI, T>(IEFFlatPresentationContext ctx, int id) where T : FrmInvoiceHeader, TI, new()
        {
            // There is no Type filter here because the sale order table holds only orders; the
            // includes serve NewHeader as in the invoice header.
            var order = ctx.GetTable<PFSaleOrder>()
                .Include(s => s.Term).Include(s => s.SalesPerson).Include(s => s.ShippingMethod)
                .Include(s => s.ReferralSource).Include(s => s.Category).Include(s => s.Currency)
                .FirstOrDefault(s => s.RecordID == id);
            if (order == null)
            {
                return Enumerable.Empty<TI>();
            }

            // Only freight-type order lines are read. They feed SetFreight in the same way as the
            // invoice's freight lines.
            var freight = ctx.GetTable<PFSaleOrderLine>()
                .Where(l => l.ParentSaleOrderId == id && l.Type == PSaleOrderFreightLine.PSaleOrderFreightLine_TypeId)
                .Select(l => new { l.Amount, l.AmountForeign, l.TaxTransactionId }).ToList();
            var header = NewHeader<T>(ctx, id, order.UID, order.Description, order.DateOccurred, order.PromisedDate, order.ReferenceForCard,
                order.Comment, order.Memo, order.Address, order.CardId, order.Term, order.SalesPerson, order.ShippingMethod?.Description,
                order.ReferralSource?.Description, order.Category?.CategoryName, order.ForeignCurrencyId, order.ForeignCurrencyCode, order.CurrencyExchangeRate);
            // Unlike the invoice, the cached amount and tax are added without a zero fallback.
            header.Total = order.CachedAmount + order.CachedTaxAmount;
            header.TotalForeign = order.CachedAmountForeign + order.CachedTaxAmountForeign;
            header.Tax = order.CachedTaxAmount;
            header.TaxForeign = order.CachedTaxAmountForeign;
            // For an order, only the allocated amount (its deposits) counts as applied. An order
            // of 200 with a 50 deposit shows Applied 50 and Balance 150.
            header.Applied = order.AllocatedAmount ?? 0;
            header.AppliedForeign = order.AllocatedAmountForeign ?? 0;
            header.Balance = header.Total - header.Applied;
            header.BalanceForeign = header.TotalForeign - header.AppliedForeign;
            SetFreight(ctx, header, freight.Sum(f => f.Amount ?? 0), freight.Sum(f => f.AmountForeign ?? 0), freight.Select(f => f.TaxTransactionId));
            return new TI[] { header };
        }

        /// <summary>The header of the sale quote with the id; a quote has nothing applied.</summary>
        private IEnumerable<TI> GetSaleQuoteHeader<TI, T>(IEFFlatPresentationContext ctx, int id) where T : FrmInvoiceHeader, TI, new()
        {
            // Same loading pattern as the other headers, against the sale quote table.
            var quote = ctx.GetTable<PFSaleQuote>()
                .Include(s => s.Term).Include(s => s.SalesPerson).Include(s => s.ShippingMethod)
                .Include(s => s.ReferralSource).Include(s => s.Category).Include(s => s.Currency)
                .FirstOrDefault(s => s.RecordID == id);
            if (quote == null)
            {
                return Enumerable.Empty<TI>();
            }

            // Quote freight lines are selected by their own freight line type and passed to
            // SetFreight.
            var freight = ctx.GetTable<PFSaleQuoteLine>()
                .Where(l => l.ParentSaleQuoteId == id && l.Type == PSaleQuoteFreightLine.PSaleQuoteFreightLine_TypeId)
                .Select(l => new { l.Amount, l.AmountForeign, l.TaxTransactionId }).ToList();
            var header = NewHeader<T>(ctx, id, quote.UID, quote.Description, quote.DateOccurred, quote.PromisedDate, quote.ReferenceForCard,
                quote.Comment, quote.Memo, quote.Address, quote.CardId, quote.Term, quote.SalesPerson, quote.ShippingMethod?.Description,
                quote.ReferralSource?.Description, quote.Category?.CategoryName, quote.ForeignCurrencyId, quote.ForeignCurrencyCode, quote.CurrencyExchangeRate);
            header.Total = quote.CachedAmount + quote.CachedTaxAmount;
            header.TotalForeign = quote.CachedAmountForeign + quote.CachedTaxAmountForeign;
            header.Tax = quote.CachedTaxAmount;
            header.TaxForeign = quote.CachedTaxAmountForeign;
            // A quote takes no payments or deposits, so Applied is fixed at zero and the balance
            // equals the total.
            header.Applied = 0;
            header.AppliedForeign = 0;
            header.Balance = header.Total;
            header.BalanceForeign = header.TotalForeign;
            SetFreight(ctx, header, freight.Sum(f => f.Amount ?? 0), freight.Sum(f => f.AmountForeign ?? 0), freight.Select(f => f.TaxTransactionId));
            return new TI[] { header };
        }

        /// <summary>
        /// A header with what every sale form shows: the sale's number, dates and notes, the
        /// customer with its addresses and custom values, the company, the terms with the due
        /// date, and the names of the salesperson, shipping method, referral source and category.
        /// </summary>
        private T NewHeader<T>(IEFFlatPresentationContext ctx, int id, Guid? uid, string number, DateTime date, DateTime? promisedDate,
            string customerReference, string comment, string memo, string shipToAddress, int? cardId, PFTerm term, PFCard salesPerson,
            string shipVia, string referralSource, string category, int? foreignCurrencyId, string foreignCurrencyCode, decimal? exchangeRate)
            where T : FrmInvoiceHeader, new()
        {
            // When the sale has no customer, both lookups are skipped and the card-derived fields
            // below come out null. The address query is used because the contact name and the five
            // address fields read the card's addresses.
            var card = cardId == null ? null : ctx.GetCardWithAddressesQuery().FirstOrDefault(c => c.RecordID == cardId);
            var sellingDetails = cardId == null ? null : ctx.GetTable<PFCustomerSellingDetails>().FirstOrDefault(d => d.CustomerId == cardId);
            // Company details come from the open company file, not from the context, so every
            // header reads the same company record.
            var company = CompanyFile.Company;
            // The term is converted once and used both for the Term field and to compute the due
            // date.
            var rptTerm = term?.ToRptTerm();
            var rptCard = card.ToRptCardSummary();
            // A new T of the requested form type, filled through the FrmInvoiceHeader members that
            // all sale headers share.
            return new T
            {
                Id = id,
                Uid = uid ?? Guid.Empty,
                InvoiceNo = number,
                Date = date,
                ShipDate = promisedDate,
                CustPONo = customerReference,
                Comment = comment,
                Memo = memo,
                ShipToAddress = shipToAddress,
                Card = rptCard,
                CardID = card?.CardIdentifier,
                CardName = rptCard.CardName,
                ContactName = card?.CardAddress.FirstOrDefault(a => a.AddressIndex == 1)?.Address?.ContactName,
                NotesFromCard = card?.Notes,
                CardAddress1 = card?.GetFrmCardAddress(1),
                CardAddress2 = card?.GetFrmCardAddress(2),
                CardAddress3 = card?.GetFrmCardAddress(3),
                CardAddress4 = card?.GetFrmCardAddress(4),
                CardAddress5 = card?.GetFrmCardAddress(5),
                CardCustomField1 = card?.GetCardCustomFieldValue(0, string.Empty),
                CardCustomField2 = card?.GetCardCustomFieldValue(1, string.Empty),
                CardCustomField3 = card?.GetCardCustomFieldValue(2, string.Empty),
                CardCustomList1 = card?.GetCardCustomListValue(0, string.Empty),
                CardCustomList2 = card?.GetCardCustomListValue(1, string.Empty),
                CardCustomList3 = card?.GetCardCustomListValue(2, string.Empty),
                Cust_SupplABN = sellingDetails?.ABNNumber,
                Cust_SupplABNBranch = sellingDetails?.ABNBranch,
                TaxIDNumber = sellingDetails?.TaxIdNumber,
                ABN = company?.ABN,
                ACN = company?.ACN,
                ABNBranch = company?.ABNBranch,
                CompanyName = company?.CompanyName,
                CompanyAddress = company?.Address,
                CompanyPhone = company?.PhoneNumber,
                CompanyFax = company?.FaxNumber,
                CompanyEmail = company?.Email,
                SalesTaxNumber = company?.SalesTaxNO,
                Term = rptTerm,
                DueDate = rptTerm != null ? GetDueDate(rptTerm.PaymentType, rptTerm.NumberOfDaysForBalanceDue, date) : date,
                Salesperson = salesPerson.ToRptCardSummaryOrNull()?.CardName,
                ShipVia = shipVia,
                ReferralSource = referralSource,
                Category = category,
                ForeignCurrencyId = foreignCurrencyId,
                ForeignCurrencyCode = foreignCurrencyCode,
                ForeigntoLocalExchangeRate = exchangeRate,
                LocaltoForeignExchangeRate = exchangeRate != null && exchangeRate != 0 ? 1 / exchangeRate : null
            };
        }

        /// <summary>The freight of a sale without and with its tax.</summary>
        private static void SetFreight(IEFFlatPresentationContext ctx, FrmInvoiceHeader header, decimal amount, decimal amountForeign, IEnumerable<int?> taxTransactionIds)
        {
            // Freight lines without a tax transaction add nothing to the freight tax. If none have
            // one, the list is empty and no components are found.
            var ids = taxTransactionIds.Where(t => t != null).Select(t => t.Value).ToList();
            // A tax transaction can have several components. All of them are summed, so a freight
            // line taxed by two codes adds both amounts to the freight tax.
            var tax = ctx.GetTable<PFTaxTransactionComponent>().Where(c => ids.Contains(c.TaxTransactionId))
                .Select(c => new { c.Amount, c.AmountForeign, c.TaxCode.Code }).ToList();
            header.ExFreight = amount;
            header.ExFreightForeign = amountForeign;
            // The sum of no components is zero, so untaxed freight gets FreightTax 0 and
            // IncFreight equal to ExFreight.
            header.FreightTax = tax.Sum(t => t.Amount);
            header.FreightTaxForeign = tax.Sum(t => t.AmountForeign);
            // Freight including tax. For example, freight 20 with a component of 2 gives
            // IncFreight 22.
            header.IncFreight = amount + header.FreightTax;
            header.IncFreightForeign = amountForeign + header.FreightTaxForeign;
            // Only one code is shown, the first component's, so freight taxed by several codes
            // shows just one of them. With no components it is null.
            header.TaxCodeFreight = tax.Select(t => t.Code).FirstOrDefault();
        }

        #endregion

        #region form tax lines

        /// <summary>
        /// Reads every line of the invoice, of any type and including freight, so that the tax
        /// summary covers the whole sale.
        /// </summary>
        private static IEnumerable<IFrmInvoiceTaxLine> GetInvoiceTaxLine(IEFFlatPresentationContext ctx, int id)
        {
            var lines = ctx.GetTable<PFBusinessEventLine>().Where(l => l.ParentBusinessEventId == id)
                .Select(l => new TaxedLine { Amount = l.Amount, AmountForeign = l.AmountForeign, TaxTransactionId = l.TaxTransactionId }).ToList();
            return GetTaxLines(ctx, id, lines);
        }

        /// <summary>
        /// Same as for invoices, over all lines of the sale order.
        /// </summary>
        private static IEnumerable<IFrmInvoiceTaxLine> GetSaleOrderTaxLine(IEFFlatPresentationContext ctx, int id)
        {
            var lines = ctx.GetTable<PFSaleOrderLine>().Where(l => l.ParentSaleOrderId == id)
                .Select(l => new TaxedLine { Amount = l.Amount, AmountForeign = l.AmountForeign, TaxTransactionId = l.TaxTransactionId }).ToList();
            return GetTaxLines(ctx, id, lines);
        }

        /// <summary>
        /// Same as for invoices, over all lines of the sale quote.
        /// </summary>
        private static IEnumerable<IFrmInvoiceTaxLine> GetSaleQuoteTaxLine(IEFFlatPresentationContext ctx, int id)
        {
            var lines = ctx.GetTable<PFSaleQuoteLine>().Where(l => l.ParentSaleQuoteId == id)
                .Select(l => new TaxedLine { Amount = l.Amount, AmountForeign = l.AmountForeign, TaxTransactionId = l.TaxTransactionId }).ToList();
            return GetTaxLines(ctx, id, lines);
        }

        /// <summary>
        /// One line for each tax code used on the sale's lines: the tax, and the amounts of the
        /// lines that carry it; in code order.
        /// </summary>
        private static IEnumerable<IFrmInvoiceTaxLine> GetTaxLines(IEFFlatPresentationContext ctx, int id, List<TaxedLine> lines)
        {
            // Several lines can share a tax transaction, so the ids are made distinct before the
            // query. Lines without a transaction never appear in any tax line.
            var ids = lines.Where(l => l.TaxTransactionId != null).Select(l => l.TaxTransactionId.Value).Distinct().ToList();
            var components = ctx.GetTable<PFTaxTransactionComponent>().Where(c => ids.Contains(c.TaxTransactionId))
                .Select(c => new { c.TaxTransactionId, c.Amount, c.AmountForeign, c.TaxCode })
                .ToList();
            // The components are grouped by tax code in memory. For example, two lines of 100 and
            // 50 whose transactions carry GST components of 10 and 5 become one GST line with
            // TaxTotal 15 and SalesValue 150.
            return components
                .GroupBy(c => c.TaxCode.RecordID)
                .Select(g => new
                {
                    Code = g.First().TaxCode,
                    Tax = g.Sum(c => c.Amount),
                    TaxForeign = g.Sum(c => c.AmountForeign),
                    Transactions = g.Select(c => c.TaxTransactionId).Distinct().ToList()
                })
                .OrderBy(g => g.Code.Code)
                .Select(g => (IFrmInvoiceTaxLine)new FrmInvoiceTaxLine
                {
                    // The tax code's record id serves as the line id, which is unique within the
                    // result because there is one line per code.
                    Id = g.Code.RecordID,
                    BusinessEventId = id,
                    TaxCodeImportConsolidated = g.Code.Code,
                    TaxCodeDescription = g.Code.Description,
                    TaxCodeType = g.Code.TaxCodeType,
                    TaxRate = g.Code.Rate,
                    TaxTotal = g.Tax,
                    TaxTotalForeign = g.TaxForeign,
                    SalesValue = lines.Where(l => l.TaxTransactionId != null && g.Transactions.Contains(l.TaxTransactionId.Value)).Sum(l => l.Amount ?? 0),
                    SalesValueForeign = lines.Where(l => l.TaxTransactionId != null && g.Transactions.Contains(l.TaxTransactionId.Value)).Sum(l => l.AmountForeign ?? 0)
                })
                .ToList();
        }

        #endregion

        #region form lines

        /// <summary>
        /// Item lines of an invoice, with the location id and parent currency for each line. No
        /// date or activity is read here because item lines show neither.
        /// </summary>
        private static IEnumerable<IFrmItemInvoiceLines> GetPrePrintedItemLine(IEFFlatPresentationContext dc, int id)
        {
            var lines = dc.GetTable<PFBusinessEventLine>()
                .Where(l => l.ParentBusinessEventId == id && l.Type == PSaleEventItemLine.PSaleEventItemLine_TypeId)
                .Select(l => new SaleFormLine
                {
                    LineNumber = l.LineNumber, Description = l.Description, Amount = l.Amount, AmountForeign = l.AmountForeign,
                    UnitCount = l.UnitCount, UnitAmount = l.UnitAmount, UnitAmountForeign = l.UnitAmountForeign,
                    UnitAmountInclusive = l.UnitAmountInclusive, PercentDiscount = l.PercentDiscount, UnitOfMeasure = l.UnitOfMeasure,
                    TaxTransactionId = l.TaxTransactionId, ItemId = l.ItemId, JobId = l.JobId, LocationId = l.LocationId,
                    ForeignCurrencyId = l.BusinessEvent.ForeignCurrencyId
                }).ToList();
            // Passing the form type as Invoice tells ConcatHeaderAndSubTotalLines which kind of
            // sale the lines belong to.
            return ToItemLines(dc, id, lines, InvoiceFormType.Invoice);
        }

        /// <summary>The item lines of an invoice for a packing slip: the item numbers are printed as packing numbers too.</summary>
        private static IEnumerable<IFrmItemInvoiceLines> GetPrePrintedPackingSlipItemLine(IEFFlatPresentationContext dc, int id)
        {
            // The list is built once, so the line objects changed in the loop are the ones
            // returned.
            var lines = GetPrePrintedItemLine(dc, id).ToList();
            // Only the item rows are changed; any other row type in the list passes through
            // unchanged.
            foreach (var line in lines.OfType<FrmPrePrintedItemLineInvoice>())
            {
                line.PackingItemNo = line.ItemNo;
            }

            return lines;
        }

        /// <summary>
        /// Item lines of a sale order, built the same way as the invoice's item lines.
        /// </summary>
        private static IEnumerable<IFrmItemInvoiceLines> GetItemSaleOrderLine(IEFFlatPresentationContext dc, int id)
        {
            return ToItemLines(dc, id, GetSaleOrderLines(dc, id, PSaleOrderItemLine.PSaleOrderItemLine_TypeId), InvoiceFormType.SaleOrder);
        }

        /// <summary>
        /// Item lines of a sale quote. Quote lines carry no location, so LocationName stays null on
        /// these lines.
        /// </summary>
        private static IEnumerable<IFrmItemInvoiceLines> GetItemSaleQuoteLine(IEFFlatPresentationContext dc, int id)
        {
            return ToItemLines(dc, id, GetSaleQuoteLines(dc, id, PSaleQuoteItemLine.PSaleQuoteItemLine_TypeId), InvoiceFormType.SaleQuote);
        }

        /// <summary>
        /// Service forms print the miscellaneous line type.
        /// </summary>
        private static IEnumerable<IFrmServiceInvoiceLines> GetServiceInvoiceLine(IEFFlatPresentationContext dc, int id)
        {
            return ToServiceLines(dc, id, GetSaleEventLines(dc, id, PSaleEventMiscellaneousLine.PSaleEventMiscellaneousLine_TypeId), InvoiceFormType.Invoice);
        }

        private static IEnumerable<IFrmServiceInvoiceLines> GetServiceSaleOrderLine(IEFFlatPresentationContext dc, int id)
        {
            return ToServiceLines(dc, id, GetSaleOrderLines(dc, id, PSaleOrderMiscellaneousLine.PSaleOrderMiscellaneousLine_TypeId), InvoiceFormType.SaleOrder);
        }

        private static IEnumerable<IFrmServiceInvoiceLines> GetServiceSaleQuoteLine(IEFFlatPresentationContext dc, int id)
        {
            return ToServiceLines(dc, id, GetSaleQuoteLines(dc, id, PSaleQuoteMiscellaneousLine.PSaleQuoteMiscellaneousLine_TypeId), InvoiceFormType.SaleQuote);
        }

        private static IEnumerable<IFrmProfessionalInvoiceLines> GetProfessionalInvoiceLine(IEFFlatPresentationContext dc, int id)
        {
            return ToProfessionalLines(dc, id, GetSaleEventLines(dc, id, PSaleEventProfessionalLine.PSaleEventProfessionalLine_TypeId), InvoiceFormType.Invoice);
        }

        private static IEnumerable<IFrmProfessionalInvoiceLines> GetProfessionalSaleOrderLine(IEFFlatPresentationContext dc, int id)
        {
            return ToProfessionalLines(dc, id, GetSaleOrderLines(dc, id, PSaleOrderProfessionalLine.PSaleOrderProfessionalLine_TypeId), InvoiceFormType.SaleOrder);
        }

        private static IEnumerable<IFrmProfessionalInvoiceLines> GetProfessionalSaleQuoteLine(IEFFlatPresentationContext dc, int id)
        {
            return ToProfessionalLines(dc, id, GetSaleQuoteLines(dc, id, PSaleQuoteProfessionalLine.PSaleQuoteProfessionalLine_TypeId), InvoiceFormType.SaleQuote);
        }

        private static IEnumerable<IFrmTimeBillingInvoiceLines> GetTimeBillingInvoiceLine(IEFFlatPresentationContext dc, int id)
        {
            return ToTimeBillingLines(dc, id, GetSaleEventLines(dc, id, PSaleEventTimeBillingLine.PSaleEventTimeBillingLine_TypeId), InvoiceFormType.Invoice);
        }

        private static IEnumerable<IFrmTimeBillingInvoiceLines> GetTimeBillingSaleOrderLine(IEFFlatPresentationContext dc, int id)
        {
            return ToTimeBillingLines(dc, id, GetSaleOrderLines(dc, id, PSaleOrderTimeBillingLine.PSaleOrderTimeBillingLine_TypeId), InvoiceFormType.SaleOrder);
        }

        private static IEnumerable<IFrmTimeBillingInvoiceLines> GetTimeBillingSaleQuoteLine(IEFFlatPresentationContext dc, int id)
        {
            return ToTimeBillingLines(dc, id, GetSaleQuoteLines(dc, id, PSaleQuoteTimeBillingLine.PSaleQuoteTimeBillingLine_TypeId), InvoiceFormType.SaleQuote);
        }

        /// <summary>
        /// Reads the invoice lines of one type. The currency comes from the parent sale so that
        /// each line can carry it without a second query.
        /// </summary>
        private static List<SaleFormLine> GetSaleEventLines(IEFFlatPresentationContext dc, int id, int type)
        {
            return dc.GetTable<PFBusinessEventLine>()
                .Where(l => l.ParentBusinessEventId == id && l.Type == type)
                .Select(l => new SaleFormLine
                {
                    LineNumber = l.LineNumber, Description = l.Description, Date = l.Date, Amount = l.Amount, AmountForeign = l.AmountForeign,
                    UnitCount = l.UnitCount, UnitAmount = l.UnitAmount, UnitAmountForeign = l.UnitAmountForeign,
                    UnitAmountInclusive = l.UnitAmountInclusive, PercentDiscount = l.PercentDiscount, UnitOfMeasure = l.UnitOfMeasure,
                    TaxTransactionId = l.TaxTransactionId, ItemId = l.ItemId, JobId = l.JobId, LocationId = l.LocationId, ActivityId = l.ActivityId,
                    ForeignCurrencyId = l.BusinessEvent.ForeignCurrencyId
                }).ToList();
        }

        /// <summary>
        /// Same projection as GetSaleEventLines, over the order's lines, with the currency taken
        /// from the parent order.
        /// </summary>
        private static List<SaleFormLine> GetSaleOrderLines(IEFFlatPresentationContext dc, int id, int type)
        {
            return dc.GetTable<PFSaleOrderLine>()
                .Where(l => l.ParentSaleOrderId == id && l.Type == type)
                .Select(l => new SaleFormLine
                {
                    LineNumber = l.LineNumber, Description = l.Description, Date = l.Date, Amount = l.Amount, AmountForeign = l.AmountForeign,
                    UnitCount = l.UnitCount, UnitAmount = l.UnitAmount, UnitAmountForeign = l.UnitAmountForeign,
                    UnitAmountInclusive = l.UnitAmountInclusive, PercentDiscount = l.PercentDiscount, UnitOfMeasure = l.UnitOfMeasure,
                    TaxTransactionId = l.TaxTransactionId, ItemId = l.ItemId, JobId = l.JobId, LocationId = l.LocationId, ActivityId = l.ActivityId,
                    ForeignCurrencyId = l.SaleOrder.ForeignCurrencyId
                }).ToList();
        }

        /// <summary>
        /// Same projection over the quote's lines. LocationId is not read, so quote lines have no
        /// location.
        /// </summary>
        private static List<SaleFormLine> GetSaleQuoteLines(IEFFlatPresentationContext dc, int id, int type)
        {
            return dc.GetTable<PFSaleQuoteLine>()
                .Where(l => l.ParentSaleQuoteId == id && l.Type == type)
                .Select(l => new SaleFormLine
                {
                    LineNumber = l.LineNumber, Description = l.Description, Date = l.Date, Amount = l.Amount, AmountForeign = l.AmountForeign,
                    UnitCount = l.UnitCount, UnitAmount = l.UnitAmount, UnitAmountForeign = l.UnitAmountForeign,
                    UnitAmountInclusive = l.UnitAmountInclusive, PercentDiscount = l.PercentDiscount, UnitOfMeasure = l.UnitOfMeasure,
                    TaxTransactionId = l.TaxTransactionId, ItemId = l.ItemId, JobId = l.JobId, ActivityId = l.ActivityId,
                    ForeignCurrencyId = l.SaleQuote.ForeignCurrencyId
                }).ToList();
        }

        /// <summary>The tax of each of the lines, by line number.</summary>
        private static List<SalesTaxLine> GetSalesTaxLines(IEFFlatPresentationContext dc, IEnumerable<SaleFormLine> lines)
        {
            // Lines without a tax transaction are left out here and also in the result, so untaxed
            // lines have no tax entry.
            var ids = lines.Where(l => l.TaxTransactionId != null).Select(l => l.TaxTransactionId.Value).Distinct().ToList();
            // The components are grouped by transaction, so each line can find all of its tax
            // components with one dictionary lookup.
            var taxes = dc.GetTable<PFTaxTransactionComponent>().Where(c => ids.Contains(c.TaxTransactionId))
                .Select(c => new { c.TaxTransactionId, c.Amount, c.Rate, c.TaxCode.Code, c.TaxCode.TaxCodeType })
                .ToList()
                .GroupBy(c => c.TaxTransactionId)
                .ToDictionary(g => g.Key, g => g.ToList());
            // A line appears only if its transaction has at least one component. LineTax sums them
            // all, while code, rate and type come from the first. For example, components of 5 and
            // 3 give LineTax 8 and the first component's code.
            return lines.Where(l => l.TaxTransactionId != null && taxes.ContainsKey(l.TaxTransactionId.Value))
                .Select(l => new SalesTaxLine
                {
                    LineNumber = l.LineNumber,
                    LineTax = taxes[l.TaxTransactionId.Value].Sum(t => t.Amount),
                    TaxCode = taxes[l.TaxTransactionId.Value].First().Code,
                    Rate = taxes[l.TaxTransactionId.Value].First().Rate,
                    TaxCodeType = taxes[l.TaxTransactionId.Value].First().TaxCodeType
                })
                .ToList();
        }

        /// <summary>
        /// Loads the records the item forms need with one query per kind: items with their custom
        /// values, jobs, and location names.
        /// </summary>
        private static IEnumerable<IFrmItemInvoiceLines> ToItemLines(IEFFlatPresentationContext dc, int id, List<SaleFormLine> lines, InvoiceFormType formType)
        {
            // Only the items on these lines are loaded. The includes bring the custom field and
            // custom list values that the three custom columns read.
            var itemIds = lines.Where(l => l.ItemId != null).Select(l => l.ItemId.Value).Distinct().ToList();
            var items = dc.GetTable<PFItem>()
                .Include(i => i.InventoriedItem).Include(i => i.ItemCustomFieldValue)
                .Include(i => i.InventoryCustomListValue).ThenInclude(v => v.CustomListValue.CustomList)
                .Where(i => itemIds.Contains(i.RecordID)).ToList().ToDictionary(i => i.RecordID);
            var jobs = GetJobs(dc, lines);
            // The whole location table is read and mapped from id to name, because locations are
            // looked up by id only.
            var locations = dc.GetTable<PFLocation>().ToList().ToDictionary(l => l.RecordID, l => l.Name);
            var dataLines = lines.Select(l =>
            {
                // A line whose item id is missing or not found gets null item fields rather than
                // an error.
                var item = l.ItemId != null ? items.GetValueOrDefault(l.ItemId.Value) : null;
                var job = l.JobId != null ? jobs.GetValueOrDefault(l.JobId.Value) : null;
                // IncAmount starts as the amount without tax. The tax values are merged in
                // afterwards through MergeItemLineTax.
                return new FrmPrePrintedItemLineInvoice
                {
                    BusinessEventId = id,
                    LineNumber = l.LineNumber,
                    LineType = InvLineType.Item,
                    Description = l.Description,
                    Qty_Units = l.UnitCount,
                    Inv_Qty_Units = l.UnitCount,
                    Unit = l.UnitOfMeasure,
                    ExPrice = l.UnitAmount,
                    ExPriceForeign = l.UnitAmountForeign,
                    IncPrice = l.UnitAmountInclusive,
                    DiscPercentage = l.PercentDiscount,
                    ExAmount = l.Amount,
                    ExAmountForeign = l.AmountForeign,
                    IncAmount = l.Amount,
                    ItemNo = item?.ItemNumber,
                    ItemDescription = item?.ItemDescription,
                    Item = item != null ? PresentationDomainReportEntityFactory.CreateRptItemSummary(item) : null,
                    ItemCustomField1 = item?.ItemCustomFieldValue.FirstOrDefault(v => v.FieldIndex == 0)?.Value,
                    ItemCustomField2 = item?.ItemCustomFieldValue.FirstOrDefault(v => v.FieldIndex == 1)?.Value,
                    ItemCustomField3 = item?.ItemCustomFieldValue.FirstOrDefault(v => v.FieldIndex == 2)?.Value,
                    ItemCustomList1 = item?.InventoryCustomListValue.FirstOrDefault(v => v.CustomListValue.CustomList.ListIndex == 0)?.CustomListValue.Value,
                    ItemCustomList2 = item?.InventoryCustomListValue.FirstOrDefault(v => v.CustomListValue.CustomList.ListIndex == 1)?.CustomListValue.Value,
                    ItemCustomList3 = item?.InventoryCustomListValue.FirstOrDefault(v => v.CustomListValue.CustomList.ListIndex == 2)?.CustomListValue.Value,
                    JobNumber = job?.Identifier,
                    JobName = job?.Name,
                    JobDescription = job?.Description,
                    LocationName = l.LocationId != null ? locations.GetValueOrDefault(l.LocationId.Value) : null,
                    ForeignCurrencyId = l.ForeignCurrencyId
                };
            }).ToList();
            // The tax merge runs after the data lines are built, pairing them with the per-line
            // tax entries from GetSalesTaxLines.
            return ConcatHeaderAndSubTotalLines(dataLines, GetSalesTaxLines(dc, lines), MergeItemLineTax, dc, id, formType);
        }

        /// <summary>
        /// Service lines carry only description, amount and job. The line number also serves as the
        /// line id.
        /// </summary>
        private static IEnumerable<IFrmServiceInvoiceLines> ToServiceLines(IEFFlatPresentationContext dc, int id, List<SaleFormLine> lines, InvoiceFormType formType)
        {
            var jobs = GetJobs(dc, lines);
            var dataLines = lines.Select(l =>
            {
                var job = l.JobId != null ? jobs.GetValueOrDefault(l.JobId.Value) : null;
                return new FrmServiceInvoiceSummaryLine
                {
                    Id = l.LineNumber,
                    LineNumber = l.LineNumber,
                    LineType = InvLineType.Item,
                    Description = l.Description,
                    ExAmount = l.Amount,
                    ExAmountForeign = l.AmountForeign,
                    IncAmount = l.Amount,
                    JobNumber = job?.Identifier,
                    JobName = job?.Name,
                    JobDescription = job?.Description,
                    ForeignCurrencyId = l.ForeignCurrencyId
                };
            }).ToList();
            // A line with no tax entry gets LineTax 0 and no tax code.
            return ConcatHeaderAndSubTotalLines(dataLines, GetSalesTaxLines(dc, lines), (line, tax) =>
            {
                line.LineTax = tax?.LineTax ?? 0;
                line.TaxCode = tax?.TaxCode;
                // Subtotal lines keep their own IncAmount. Other lines get the amount plus tax, so
                // ExAmount 100 with tax 10 gives IncAmount 110.
                if (line.LineType != InvLineType.SubTotal)
                {
                    line.IncAmount = line.ExAmount + line.LineTax;
                }
            }, dc, id, formType);
        }

        /// <summary>
        /// Professional lines add the line's date as the reference date. No foreign amounts are set
        /// on these lines.
        /// </summary>
        private static IEnumerable<IFrmProfessionalInvoiceLines> ToProfessionalLines(IEFFlatPresentationContext dc, int id, List<SaleFormLine> lines, InvoiceFormType formType)
        {
            var jobs = GetJobs(dc, lines);
            var dataLines = lines.Select(l =>
            {
                var job = l.JobId != null ? jobs.GetValueOrDefault(l.JobId.Value) : null;
                return new FrmProfessionalLines
                {
                    Id = l.LineNumber,
                    LineNumber = l.LineNumber,
                    LineType = InvLineType.Item,
                    Description = l.Description,
                    RefDate = l.Date,
                    ExAmount = l.Amount,
                    IncAmount = l.Amount,
                    JobNumber = job?.Identifier,
                    JobName = job?.Name,
                    JobDescription = job?.Description
                };
            }).ToList();
            // The same tax merge as for service lines: LineTax defaults to 0, and IncAmount is
            // recomputed on all lines except subtotals.
            return ConcatHeaderAndSubTotalLines(dataLines, GetSalesTaxLines(dc, lines), (line, tax) =>
            {
                line.LineTax = tax?.LineTax ?? 0;
                line.TaxCode = tax?.TaxCode;
                if (line.LineType != InvLineType.SubTotal)
                {
                    line.IncAmount = line.ExAmount + line.LineTax;
                }
            }, dc, id, formType);
        }

        /// <summary>
        /// Time-billing lines also need each line's activity, loaded once for all the activity ids
        /// on the lines.
        /// </summary>
        private static IEnumerable<IFrmTimeBillingInvoiceLines> ToTimeBillingLines(IEFFlatPresentationContext dc, int id, List<SaleFormLine> lines, InvoiceFormType formType)
        {
            var jobs = GetJobs(dc, lines);
            var activityIds = lines.Where(l => l.ActivityId != null).Select(l => l.ActivityId.Value).Distinct().ToList();
            var activities = dc.GetTable<PFActivity>().Where(a => activityIds.Contains(a.RecordID)).ToList().ToDictionary(a => a.RecordID);
            var dataLines = lines.Select(l =>
            {
                var job = l.JobId != null ? jobs.GetValueOrDefault(l.JobId.Value) : null;
                var activity = l.ActivityId != null ? activities.GetValueOrDefault(l.ActivityId.Value) : null;
                return new FrmPrePrintedTimeBillingLine
                {
                    Id = l.LineNumber,
                    LineNumber = l.LineNumber,
                    LineType = InvLineType.Item,
                    Description = l.Description,
                    ReferenceDate = l.Date,
                    Qty_Units = l.UnitCount,
                    Unit = activity?.UnitDescription ?? l.UnitOfMeasure,
                    MyActivityNo = activity?.Identifier,
                    ExRate = l.UnitAmount,
                    ExAmount = l.Amount,
                    ExAmountForeign = l.AmountForeign,
                    IncAmount = l.Amount,
                    JobNumber = job?.Identifier,
                    JobName = job?.Name,
                    JobDescription = job?.Description,
                    ForeignCurrencyId = l.ForeignCurrencyId
                };
            }).ToList();
            // The tax merge for time-billing lines is MergeTimeBillingTaxLine, passed in with the
            // data lines.
            return ConcatHeaderAndSubTotalLines(dataLines, GetSalesTaxLines(dc, lines), MergeTimeBillingTaxLine, dc, id, formType);
        }

        /// <summary>
        /// Maps job id to job for the lines' jobs. Lines without a job contribute no id, and with
        /// no ids the query returns an empty dictionary.
        /// </summary>
        private static Dictionary<int, PFJob> GetJobs(IEFFlatPresentationContext dc, IEnumerable<SaleFormLine> lines)
        {
            var jobIds = lines.Where(l => l.JobId != null).Select(l => l.JobId.Value).Distinct().ToList();
            return dc.GetTable<PFJob>().Where(j => jobIds.Contains(j.RecordID)).ToList().ToDictionary(j => j.RecordID);
        }

        #endregion

        #region receipts

        /// <summary>
        /// The receipt of one customer payment, cash receipt or refund received: who paid, how
        /// much and how, with the receipt lines of its kind.
        /// </summary>
        private IFrmReceiptsSummary GetFrmReceiptsSummaryForEventId(IEFFlatPresentationContext dc, int receiptType, int eventId,
            IDictionary<int, AccountInfo> accounts)
        {
            // Loads the receipt event with its payment details and payment method. The type filter
            // makes an id of another event type count as not found.
            var receipt = dc.GetTable<PFBusinessEvent>()
                .Include(e => e.PaymentDetails).ThenInclude(d => d.PaymentMethod)
                .FirstOrDefault(e => e.RecordID == eventId && e.Type == receiptType);
            if (receipt == null)
            {
                // Returns null, not an empty summary, when there is no such receipt.
                return null;
            }

            // With no customer on the receipt, card is null and the address list below is empty,
            // so all the address-derived fields come out null.
            var card = receipt.CardId == null ? null : dc.GetCardWithAddressesQuery().FirstOrDefault(c => c.RecordID == receipt.CardId);
            // Addresses are ordered by index, so the first is the main address and Skip(n) picks
            // address n+1 for the numbered country fields.
            var address = card?.CardAddress.OrderBy(a => a.AddressIndex).Select(a => a.Address).ToList() ?? new List<PFAddress>();
            var company = CompanyFile.Company;
            // A missing cached amount counts as zero, so the receipt prints 0.00.
            var amount = receipt.CachedAmount ?? 0;
            // AmountInNumeric uses the invariant culture, so 1234.5 always prints as "1,234.50"
            // whatever the server culture.
            return new FrmReceiptsSummary
            {
                Id = eventId,
                IDNumber = receipt.Description,
                Date = receipt.DateOccurred,
                Memo = receipt.Memo,
                AmountReceived = amount,
                AmountInNumeric = amount.ToString("N2", CultureInfo.InvariantCulture),
                Payor = card.ToRptCardSummary().CardName,
                CardID = card?.CardIdentifier,
                ContactName = address.FirstOrDefault()?.ContactName,
                Country = address.FirstOrDefault()?.Country,
                Addr2Country = address.Skip(1).FirstOrDefault()?.Country,
                Addr3Country = address.Skip(2).FirstOrDefault()?.Country,
                Addr4Country = address.Skip(3).FirstOrDefault()?.Country,
                Addr5Country = address.Skip(4).FirstOrDefault()?.Country,
                NotesFromCard = card?.Notes,
                CardCustomField1 = card?.GetCardCustomFieldValue(0, string.Empty),
                CardCustomField2 = card?.GetCardCustomFieldValue(1, string.Empty),
                CardCustomField3 = card?.GetCardCustomFieldValue(2, string.Empty),
                CardCustomList1 = card?.GetCardCustomListValue(0, string.Empty),
                CardCustomList2 = card?.GetCardCustomListValue(1, string.Empty),
                CardCustomList3 = card?.GetCardCustomListValue(2, string.Empty),
                PaymentMethod = receipt.PaymentDetails?.PaymentMethod?.Description,
                PaymentMethodNumber = GetPaymentNumber(dc, receiptType, eventId),
                ABN = company?.ABN,
                ACN = company?.ACN,
                CompanyName = company?.CompanyName,
                CompanyAddress = company?.Address,
                SaleTaxNumber = company?.SalesTaxNO,
                ReceiptsLines = GetReceiptsLines(dc, receiptType, eventId, accounts)
            };
        }

        #endregion

        /// <summary>A line of a sale, order or quote as the forms read it.</summary>
        private class SaleFormLine
        {
            /// <summary>
            /// Line number from the source line. The form line builders also use it as the line id,
            /// and each tax entry carries it for its line.
            /// </summary>
            public int LineNumber { get; set; }
            public string Description { get; set; }
            /// <summary>
            /// Read by the invoice, order and quote line queries, but not by the pre-printed item
            /// query, where it stays null.
            /// </summary>
            public DateTime? Date { get; set; }
            public decimal? Amount { get; set; }
            public decimal? AmountForeign { get; set; }
            public decimal? UnitCount { get; set; }
            public decimal? UnitAmount { get; set; }
            public decimal? UnitAmountForeign { get; set; }
            public decimal? UnitAmountInclusive { get; set; }
            public decimal? PercentDiscount { get; set; }
            public string UnitOfMeasure { get; set; }
            /// <summary>
            /// Links the line to its tax components; null means the line has no tax.
            /// </summary>
            public int? TaxTransactionId { get; set; }
            public int? ItemId { get; set; }
            public int? JobId { get; set; }
            /// <summary>
            /// Set for invoice and order lines; quote lines leave it null.
            /// </summary>
            public int? LocationId { get; set; }
            /// <summary>
            /// Used only by the time-billing lines to look up their activity.
            /// </summary>
            public int? ActivityId { get; set; }
            /// <summary>
            /// Copied from the parent sale, order or quote, so every line of one document carries
            /// the same value.
            /// </summary>
            public int? ForeignCurrencyId { get; set; }
        }

        /// <summary>A line's amount and its tax transaction.</summary>
        private class TaxedLine
        {
            /// <summary>
            /// The amount without tax; lines with a null amount add zero to a tax line's
            /// SalesValue.
            /// </summary>
            public decimal? Amount { get; set; }
            public decimal? AmountForeign { get; set; }
            /// <summary>
            /// Null for untaxed lines, which GetTaxLines leaves out of every tax line.
            /// </summary>
            public int? TaxTransactionId { get; set; }
        }
    }
}
