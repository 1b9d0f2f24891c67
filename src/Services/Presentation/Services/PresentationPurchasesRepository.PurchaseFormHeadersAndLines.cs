/*
 * Builds the data for printed purchase forms (bills, orders and quotes): one header per purchase,
 * one tax summary row per tax code, and the body lines of the item, account and professional
 * layouts. Each kind of purchase has small entry points that query its own table and line table.
 * These project rows into the private PurchaseFormLine or TaxedLine shapes and pass them to shared
 * builders, so the builders never see which table a row came from. Tax is never read from a line
 * itself: it is looked up through the line's tax transaction id in the tax transaction component
 * table, then summed per transaction or per tax code. Body builders end by passing their rows, the
 * per-line taxes and a merge callback to ConcatHeaderAndSubTotalLines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.PurchaseOrders;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPurchasesRepository
    {
        #region Purchase form headers

        /// <summary>The header of the bill with the id; null when there is no such bill.</summary>
        private T GetPurchaseEventHeader<T>(IEFFlatPresentationContext ctx, int id) where T : FrmPurchaseOrderHeader, new()
        {
            // Term, shipping method and category are loaded eagerly so NewPurchaseHeader can read
            // them without further queries. The Type filter means an id that belongs to another
            // kind of business event yields null rather than a bill header.
            var purchase = ctx.GetTable<PFBusinessEvent>()
                .Include(p => p.Term).Include(p => p.ShippingMethod).Include(p => p.Category)
                .FirstOrDefault(p => p.RecordID == id && p.Type == PPurchaseEvent.PPurchaseEvent_TypeId);
            if (purchase == null)
            {
                return null;
            }

            // "Bill" becomes the header's PurchaseType, and the bill's Description is passed as
            // the form's number.
            var header = NewPurchaseHeader<T>(ctx, id, "Bill", purchase.Description, purchase.DateOccurred, purchase.PromisedDate, purchase.ReferenceForCard,
                purchase.Comment, purchase.Memo, purchase.Address, purchase.CardId, purchase.Term, purchase.ShippingMethod?.Description,
                purchase.Category?.CategoryNumber, purchase.ForeignCurrencyId, purchase.ForeignCurrencyCode, purchase.CurrencyExchangeRate);
            // A bill's cached amounts are nullable, so a missing value counts as zero; an amount
            // of 100 with tax of 10 gives a total of 110, and with no tax cached the total is 100.
            header.Total = (purchase.CachedAmount ?? 0) + (purchase.CachedTaxAmount ?? 0);
            header.TotalForeign = (purchase.CachedAmountForeign ?? 0) + (purchase.CachedTaxAmountForeign ?? 0);
            header.Tax = purchase.CachedTaxAmount;
            header.TaxForeign = purchase.CachedTaxAmountForeign;
            // Both payments applied and amounts allocated reduce the balance: with 30 applied and
            // 20 allocated on a total of 110, Applied is 50 and Balance is 60.
            header.Applied = (purchase.AppliedAmount ?? 0) + (purchase.AllocatedAmount ?? 0);
            header.AppliedForeign = (purchase.AppliedAmountForeign ?? 0) + (purchase.AllocatedAmountForeign ?? 0);
            header.Balance = header.Total - header.Applied;
            header.BalanceForeign = header.TotalForeign - header.AppliedForeign;
            // Only the freight-type lines of this bill are read here; their tax is resolved
            // through their tax transactions in SetFreight.
            var freight = ctx.GetTable<PFBusinessEventLine>()
                .Where(l => l.ParentBusinessEventId == id && l.Type == PPurchaseEventFreightLine.PPurchaseEventFreightLine_TypeId)
                .Select(l => new TaxedLine { Amount = l.Amount, AmountForeign = l.AmountForeign, TaxTransactionId = l.TaxTransactionId }).ToList();
            // SetFreight must run after the header exists because it writes the freight fields
            // onto it.
            SetFreight(ctx, header, freight);
            return header;
        }

        /// <summary>The header of the purchase order with the id, its deposits as the amount applied.</summary>
        private T GetPurchaseOrderHeader<T>(IEFFlatPresentationContext ctx, int id) where T : FrmPurchaseOrderHeader, new()
        {
            // Orders have their own table, so no type filter is needed; an unknown id returns
            // null.
            var order = ctx.GetTable<PFPurchaseOrder>()
                .Include(p => p.Term).Include(p => p.ShippingMethod).Include(p => p.Category)
                .FirstOrDefault(p => p.RecordID == id);
            if (order == null)
            {
                return null;
            }

            // "Order" becomes the PurchaseType, and the order's Description is passed as the
            // number.
            var header = NewPurchaseHeader<T>(ctx, id, "Order", order.Description, order.DateOccurred, order.PromisedDate, order.ReferenceForCard,
                order.Comment, order.Memo, order.Address, order.CardId, order.Term, order.ShippingMethod?.Description,
                order.Category?.CategoryNumber, order.ForeignCurrencyId, order.ForeignCurrencyCode, order.CurrencyExchangeRate);
            // The total includes tax: an amount of 200 with tax of 20 gives 220.
            header.Total = order.CachedAmount + order.CachedTaxAmount;
            header.TotalForeign = order.CachedAmountForeign + order.CachedTaxAmountForeign;
            header.Tax = order.CachedTaxAmount;
            header.TaxForeign = order.CachedTaxAmountForeign;
            // For an order, only allocated amounts (deposits) count as applied; with 50 allocated
            // against 220, the balance is 170.
            header.Applied = order.AllocatedAmount ?? 0;
            header.AppliedForeign = order.AllocatedAmountForeign ?? 0;
            header.Balance = header.Total - header.Applied;
            header.BalanceForeign = header.TotalForeign - header.AppliedForeign;
            // Freight here is the order's own freight-type lines from the order line table.
            var freight = ctx.GetTable<PFPurchaseOrderLine>()
                .Where(l => l.ParentPurchaseOrderId == id && l.Type == PPurchaseOrderFreightLine.PPurchaseOrderFreightLine_TypeId)
                .Select(l => new TaxedLine { Amount = l.Amount, AmountForeign = l.AmountForeign, TaxTransactionId = l.TaxTransactionId }).ToList();
            SetFreight(ctx, header, freight);
            return header;
        }

        /// <summary>The header of the purchase quote with the id; a quote has nothing applied.</summary>
        private T GetPurchaseQuoteHeader<T>(IEFFlatPresentationContext ctx, int id) where T : FrmPurchaseOrderHeader, new()
        {
            // Quotes come from their own table; an unknown id returns null.
            var quote = ctx.GetTable<PFPurchaseQuote>()
                .Include(p => p.Term).Include(p => p.ShippingMethod).Include(p => p.Category)
                .FirstOrDefault(p => p.RecordID == id);
            if (quote == null)
            {
                return null;
            }

            // "Quote" becomes the PurchaseType, and the quote's Description is passed as the
            // number.
            var header = NewPurchaseHeader<T>(ctx, id, "Quote", quote.Description, quote.DateOccurred, quote.PromisedDate, quote.ReferenceForCard,
                quote.Comment, quote.Memo, quote.Address, quote.CardId, quote.Term, quote.ShippingMethod?.Description,
                quote.Category?.CategoryNumber, quote.ForeignCurrencyId, quote.ForeignCurrencyCode, quote.CurrencyExchangeRate);
            header.Total = quote.CachedAmount + quote.CachedTaxAmount;
            header.TotalForeign = quote.CachedAmountForeign + quote.CachedTaxAmountForeign;
            header.Tax = quote.CachedTaxAmount;
            header.TaxForeign = quote.CachedTaxAmountForeign;
            // Nothing can be paid against a quote, so applied is zero and the balance equals the
            // total in both currencies.
            header.Applied = 0;
            header.AppliedForeign = 0;
            header.Balance = header.Total;
            header.BalanceForeign = header.TotalForeign;
            // Freight is the quote's own freight-type lines, handled the same way as for bills and
            // orders.
            var freight = ctx.GetTable<PFPurchaseQuoteLine>()
                .Where(l => l.ParentPurchaseQuoteId == id && l.Type == PPurchaseQuoteFreightLine.PPurchaseQuoteFreightLine_TypeId)
                .Select(l => new TaxedLine { Amount = l.Amount, AmountForeign = l.AmountForeign, TaxTransactionId = l.TaxTransactionId }).ToList();
            SetFreight(ctx, header, freight);
            return header;
        }

        /// <summary>
        /// A header with what every purchase form shows: the purchase's number, dates and notes,
        /// the supplier with its addresses and custom values, the company, the terms with the due
        /// date, and the names of the shipping method and category.
        /// </summary>
        private T NewPurchaseHeader<T>(IEFFlatPresentationContext ctx, int id, string purchaseType, string number, DateTime date, DateTime? promisedDate,
            string supplierReference, string comment, string memo, string shipToAddress, int? cardId, PFTerm term, string shipVia, string category,
            int? foreignCurrencyId, string foreignCurrencyCode, decimal? exchangeRate)
            where T : FrmPurchaseOrderHeader, new()
        {
            // Without a card id, both card and buying details stay null, and every supplier field
            // below falls back to null (CardIsIndividual falls back to false) through the
            // null-conditional reads.
            var card = cardId == null ? null : ctx.GetCardWithAddressesQuery().FirstOrDefault(c => c.RecordID == cardId);
            var buyingDetails = cardId == null ? null : ctx.GetTable<PFSupplierBuyingDetails>().FirstOrDefault(d => d.SupplierId == cardId);
            // Contact name, email and fax come from the card address with the lowest AddressIndex.
            // A card with no addresses leaves all three null.
            var firstAddress = card?.CardAddress.OrderBy(a => a.AddressIndex).Select(a => a.Address).FirstOrDefault();
            // Company details come from the class's company file; any of them may be null and are
            // read null-safely.
            var company = CompanyFile.Company;
            // The term is converted once, so the same report term is both shown on the form and
            // used to work out the due date.
            var rptTerm = term?.ToRptTerm();
            // The promised date fills both PromisedDate and ShipDate, and the supplier reference
            // fills both SupplyInvNumber and CustPONo, so any layout field name shows the same
            // value. Without a term, DueDate is the purchase date. LocaltoForeignExchangeRate is
            // the reciprocal of the stored rate (0.5 gives 2) and stays null when the rate is
            // missing or zero, which avoids a division by zero.
            return new T
            {
                Id = id,
                PurchaseType = purchaseType,
                InvoiceNo = number,
                Date = date,
                PromisedDate = promisedDate,
                ShipDate = promisedDate,
                SupplyInvNumber = supplierReference,
                CustPONo = supplierReference,
                Comment = comment,
                Memo = memo,
                ShipToAddress = shipToAddress,
                CardID = card?.CardIdentifier,
                CardName = card?.ToRptCardSummary().CardName,
                CardIsIndividual = card?.IsIndividual ?? false,
                ContactName = firstAddress?.ContactName,
                Email = firstAddress?.Email,
                FaxNo = firstAddress?.Fax,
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
                Cust_SupplABN = buyingDetails?.ABNNumber,
                Cust_SupplABNBranch = buyingDetails?.ABNBranch,
                TaxIDNumber = buyingDetails?.TaxIdNumber,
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
                ShipVia = shipVia,
                Category = category,
                ForeignCurrencyId = foreignCurrencyId,
                ForeignCurrencyCode = foreignCurrencyCode,
                ForeigntoLocalExchangeRate = exchangeRate,
                LocaltoForeignExchangeRate = exchangeRate != null && exchangeRate != 0 ? 1 / exchangeRate : null
            };
        }

        /// <summary>The freight of a purchase without and with its tax.</summary>
        private static void SetFreight(IEFFlatPresentationContext ctx, FrmPurchaseOrderHeader header, List<TaxedLine> freight)
        {
            // Only freight lines with a tax transaction can carry tax; freight lines without one
            // still count toward the ex-tax freight total.
            var ids = freight.Where(f => f.TaxTransactionId != null).Select(f => f.TaxTransactionId.Value).ToList();
            // Every component of each freight transaction is read, so a transaction split into
            // several components adds each part to the freight tax.
            var tax = ctx.GetTable<PFTaxTransactionComponent>().Where(c => ids.Contains(c.TaxTransactionId))
                .Select(c => new { c.Amount, c.AmountForeign, c.TaxCode.Code }).ToList();
            // Null line amounts count as zero; with no freight lines, every freight total on the
            // header is zero.
            header.ExFreight = freight.Sum(f => f.Amount ?? 0);
            header.ExFreightForeign = freight.Sum(f => f.AmountForeign ?? 0);
            header.FreightTax = tax.Sum(t => t.Amount);
            header.FreightTaxForeign = tax.Sum(t => t.AmountForeign);
            // Inclusive freight is the ex-tax freight plus the summed component tax: freight of 20
            // with tax of 2 gives 22.
            header.IncFreight = header.ExFreight + header.FreightTax;
            header.IncFreightForeign = header.ExFreightForeign + header.FreightTaxForeign;
            // Only one code is shown: whichever component the query returns first. With no taxed
            // freight, the code is null.
            header.TaxCodeFreight = tax.Select(t => t.Code).FirstOrDefault();
        }

        #endregion

        #region Purchase form tax lines

        /// <summary>
        /// Reads every line of the bill whatever its type, freight included, so the per-code
        /// summary covers all taxed lines of the bill.
        /// </summary>
        private static IEnumerable<IFrmPurchaseOrderTaxLine> GetPurchaseEventTaxLine(IEFFlatPresentationContext ctx, int id, int? foreignCurrencyId)
        {
            var lines = ctx.GetTable<PFBusinessEventLine>().Where(l => l.ParentBusinessEventId == id)
                .Select(l => new TaxedLine { Amount = l.Amount, AmountForeign = l.AmountForeign, TaxTransactionId = l.TaxTransactionId }).ToList();
            return GetPurchaseTaxLines(ctx, lines, foreignCurrencyId);
        }

        /// <summary>
        /// Reads every line of the order whatever its type, freight included, and summarises their
        /// tax by code.
        /// </summary>
        private static IEnumerable<IFrmPurchaseOrderTaxLine> GetPurchaseOrderTaxLine(IEFFlatPresentationContext ctx, int id, int? foreignCurrencyId)
        {
            var lines = ctx.GetTable<PFPurchaseOrderLine>().Where(l => l.ParentPurchaseOrderId == id)
                .Select(l => new TaxedLine { Amount = l.Amount, AmountForeign = l.AmountForeign, TaxTransactionId = l.TaxTransactionId }).ToList();
            return GetPurchaseTaxLines(ctx, lines, foreignCurrencyId);
        }

        /// <summary>
        /// Reads every line of the quote whatever its type, freight included, and summarises their
        /// tax by code.
        /// </summary>
        private static IEnumerable<IFrmPurchaseOrderTaxLine> GetPurchaseQuoteTaxLine(IEFFlatPresentationContext ctx, int id, int? foreignCurrencyId)
        {
            var lines = ctx.GetTable<PFPurchaseQuoteLine>().Where(l => l.ParentPurchaseQuoteId == id)
                .Select(l => new TaxedLine { Amount = l.Amount, AmountForeign = l.AmountForeign, TaxTransactionId = l.TaxTransactionId }).ToList();
            return GetPurchaseTaxLines(ctx, lines, foreignCurrencyId);
        }

        /// <summary>
        /// One line for each tax code used on the purchase's lines: the tax, and the amounts of
        /// the lines that carry it; in code order.
        /// </summary>
        private static IEnumerable<IFrmPurchaseOrderTaxLine> GetPurchaseTaxLines(IEFFlatPresentationContext ctx, List<TaxedLine> lines, int? foreignCurrencyId)
        {
            // Lines without a tax transaction are left out. Distinct keeps each transaction id
            // once in the list the query matches against.
            var ids = lines.Where(l => l.TaxTransactionId != null).Select(l => l.TaxTransactionId.Value).Distinct().ToList();
            // The whole tax code is projected so each group can read its record id, code,
            // description, type and rate.
            var components = ctx.GetTable<PFTaxTransactionComponent>().Where(c => ids.Contains(c.TaxTransactionId))
                .Select(c => new { c.TaxTransactionId, c.Amount, c.AmountForeign, c.TaxCode })
                .ToList();
            // Grouping by the code's record id gives one summary line per tax code; its tax is the
            // sum of every component with that code. For example, components of 10 and 5 on two
            // transactions, both under the same code, give one line with tax 15.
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
                .Select(g => (IFrmPurchaseOrderTaxLine)new FrmPurchaseOrderTaxLine
                {
                    // The summary line's Id is the tax code's record id, so it is unique within
                    // the result.
                    Id = g.Code.RecordID,
                    TaxCodeImportConsolidated = g.Code.Code,
                    TaxCodeDescription = g.Code.Description,
                    TaxCodeType = g.Code.TaxCodeType,
                    TaxRate = g.Code.Rate,
                    ForeignCurrencyId = foreignCurrencyId,
                    TaxTotal = g.Tax,
                    TaxTotalForeign = g.TaxForeign,
                    PurchasesValue = lines.Where(l => l.TaxTransactionId != null && g.Transactions.Contains(l.TaxTransactionId.Value)).Sum(l => l.Amount ?? 0),
                    PurchasesValueForeign = lines.Where(l => l.TaxTransactionId != null && g.Transactions.Contains(l.TaxTransactionId.Value)).Sum(l => l.AmountForeign ?? 0)
                })
                .ToList();
        }

        /// <summary>The tax of each of the lines, by line number.</summary>
        private static List<PurchaseTaxLine> GetPurchaseLineTaxes(IEFFlatPresentationContext ctx, IEnumerable<PurchaseFormLine> lines)
        {
            // Only lines with a tax transaction are looked up; Distinct keeps each transaction id
            // once in the query.
            var ids = lines.Where(l => l.TaxTransactionId != null).Select(l => l.TaxTransactionId.Value).Distinct().ToList();
            // Components are grouped in memory by transaction id, so each line finds all its tax
            // parts in a single dictionary lookup.
            var taxes = ctx.GetTable<PFTaxTransactionComponent>().Where(c => ids.Contains(c.TaxTransactionId))
                .Select(c => new { c.TaxTransactionId, c.Amount, c.AmountForeign, c.Rate, c.TaxCode.Code, c.TaxCode.TaxCodeType })
                .ToList()
                .GroupBy(c => c.TaxTransactionId)
                .ToDictionary(g => g.Key, g => g.ToList());
            // Lines without a transaction, or whose transaction has no components, get no entry,
            // so the result may be shorter than the input and callers match entries by line
            // number. LineTax sums all components, while code, rate and code type come from the
            // first component only.
            return lines.Where(l => l.TaxTransactionId != null && taxes.ContainsKey(l.TaxTransactionId.Value))
                .Select(l => new PurchaseTaxLine
                {
                    LineNumber = l.LineNumber,
                    ForeignCurrencyId = l.ForeignCurrencyId,
                    LineTax = taxes[l.TaxTransactionId.Value].Sum(t => t.Amount),
                    LineTaxForeign = taxes[l.TaxTransactionId.Value].Sum(t => t.AmountForeign),
                    TaxCode = taxes[l.TaxTransactionId.Value].First().Code,
                    Rate = taxes[l.TaxTransactionId.Value].First().Rate,
                    TaxCodeType = taxes[l.TaxTransactionId.Value].First().TaxCodeType
                })
                .ToList();
        }

        #endregion

        #region Purchase form lines

        /// <summary>
        /// Item lines of a bill; the invoice form type is passed for the header and subtotal rows
        /// that are added.
        /// </summary>
        private IEnumerable<IFrmItemPurchaseOrderLine> GetItemPurchaseEventLine(IEFFlatPresentationContext ctx, int id, int? foreignCurrencyId)
        {
            var lines = GetPurchaseEventLines(ctx, id, foreignCurrencyId, PPurchaseEventItemLine.PPurchaseEventItemLine_TypeId);
            return ToItemLines(ctx, id, lines, PurchaseOrderFormType.PurchaseItemInvoice, foreignCurrencyId);
        }

        /// <summary>
        /// Item lines of an order, built with the order form type.
        /// </summary>
        private IEnumerable<IFrmItemPurchaseOrderLine> GetItemPurchaseOrderLine(IEFFlatPresentationContext ctx, int id, int? foreignCurrencyId)
        {
            var lines = GetPurchaseOrderLines(ctx, id, foreignCurrencyId, PPurchaseOrderItemLine.PPurchaseOrderItemLine_TypeId);
            return ToItemLines(ctx, id, lines, PurchaseOrderFormType.PurchaseItemOrder, foreignCurrencyId);
        }

        /// <summary>
        /// Item lines of a quote, built with the quote form type.
        /// </summary>
        private IEnumerable<IFrmItemPurchaseOrderLine> GetItemPurchaseQuoteLine(IEFFlatPresentationContext ctx, int id, int? foreignCurrencyId)
        {
            var lines = GetPurchaseQuoteLines(ctx, id, foreignCurrencyId, PPurchaseQuoteItemLine.PPurchaseQuoteItemLine_TypeId);
            return ToItemLines(ctx, id, lines, PurchaseOrderFormType.PurchaseItemQuote, foreignCurrencyId);
        }

        /// <summary>
        /// The account (service) lines of a purchase order shown as item lines, for an order that
        /// mixes both kinds; without header or subtotal lines.
        /// </summary>
        private IEnumerable<IFrmItemPurchaseOrderLine> GetServicePurchaseOrderLineAsItemLine(IEFFlatPresentationContext ctx, int id, int? foreignCurrencyId)
        {
            // Both plain account lines and miscellaneous lines of the order are read.
            var lines = GetPurchaseOrderLines(ctx, id, foreignCurrencyId, PPurchaseOrderLine.PPurchaseOrderLine_TypeId, PPurchaseOrderMiscellaneousLine.PPurchaseOrderMiscellaneousLine_TypeId);
            // Taxes are resolved per line number and merged into each row below.
            var taxes = GetPurchaseLineTaxes(ctx, lines);
            // Rows are mapped straight from the lines with no job lookup and no header or subtotal
            // rows. IncAmount starts equal to ExAmount and is then passed with its tax entry to
            // MergeLineTax.
            return lines.Select(l =>
            {
                var line = new FrmItemPurchaseOrderLine
                {
                    Id = l.LineNumber,
                    RecordId = l.RecordId,
                    LineNumber = l.LineNumber,
                    LineType = PurchaseLineType.Normal,
                    Description = l.Description,
                    ExAmount = l.Amount,
                    ExAmountForeign = l.AmountForeign,
                    IncAmount = l.Amount,
                    IncAmountForeign = l.AmountForeign,
                    ForeignCurrencyId = foreignCurrencyId
                };
                // A line with no tax entry passes null to MergeLineTax. If two lines share a line
                // number, both receive the first matching entry.
                MergeLineTax(line, taxes.FirstOrDefault(t => t.LineNumber == l.LineNumber));
                return (IFrmItemPurchaseOrderLine)line;
            }).ToList();
        }

        /// <summary>
        /// Account lines of a bill include both plain account lines and miscellaneous lines.
        /// </summary>
        private IEnumerable<IFrmServicePurchaseOrderLine> GetServicePurchaseEventLine(IEFFlatPresentationContext ctx, int id, int? foreignCurrencyId)
        {
            var lines = GetPurchaseEventLines(ctx, id, foreignCurrencyId, PPurchaseEventLine.PPurchaseEventLine_TypeId, PPurchaseEventMiscellaneousLine.PPurchaseEventMiscellaneousLine_TypeId);
            return ToServiceLines(ctx, id, lines, PurchaseOrderFormType.PurchaseItemInvoice, foreignCurrencyId);
        }

        private IEnumerable<IFrmServicePurchaseOrderLine> GetServicePurchaseOrderLine(IEFFlatPresentationContext ctx, int id, int? foreignCurrencyId)
        {
            // Account and miscellaneous lines of an order, shown with the order form type.
            var lines = GetPurchaseOrderLines(ctx, id, foreignCurrencyId, PPurchaseOrderLine.PPurchaseOrderLine_TypeId, PPurchaseOrderMiscellaneousLine.PPurchaseOrderMiscellaneousLine_TypeId);
            return ToServiceLines(ctx, id, lines, PurchaseOrderFormType.PurchaseItemOrder, foreignCurrencyId);
        }

        private IEnumerable<IFrmServicePurchaseOrderLine> GetServicePurchaseQuoteLine(IEFFlatPresentationContext ctx, int id, int? foreignCurrencyId)
        {
            // Account and miscellaneous lines of a quote, shown with the quote form type.
            var lines = GetPurchaseQuoteLines(ctx, id, foreignCurrencyId, PPurchaseQuoteLine.PPurchaseQuoteLine_TypeId, PPurchaseQuoteMiscellaneousLine.PPurchaseQuoteMiscellaneousLine_TypeId);
            return ToServiceLines(ctx, id, lines, PurchaseOrderFormType.PurchaseItemQuote, foreignCurrencyId);
        }

        /// <summary>The professional lines of a bill, in local currency only.</summary>
        private IEnumerable<IFrmProfessionalPurchaseOrderLine> GetProfessionalPurchaseEventLine(IEFFlatPresentationContext ctx, int id)
        {
            // Passing null as the currency leaves ForeignCurrencyId empty on every line; the
            // professional rows carry no foreign amounts.
            var lines = GetPurchaseEventLines(ctx, id, null, PPurchaseEventProfessionalLine.PPurchaseEventProfessionalLine_TypeId);
            return ToProfessionalLines(ctx, id, lines, PurchaseOrderFormType.PurchaseItemInvoice);
        }

        private IEnumerable<IFrmProfessionalPurchaseOrderLine> GetProfessionalPurchaseOrderLine(IEFFlatPresentationContext ctx, int id)
        {
            var lines = GetPurchaseOrderLines(ctx, id, null, PPurchaseOrderProfessionalLine.PPurchaseOrderProfessionalLine_TypeId);
            return ToProfessionalLines(ctx, id, lines, PurchaseOrderFormType.PurchaseItemOrder);
        }

        private IEnumerable<IFrmProfessionalPurchaseOrderLine> GetProfessionalPurchaseQuoteLine(IEFFlatPresentationContext ctx, int id)
        {
            var lines = GetPurchaseQuoteLines(ctx, id, null, PPurchaseQuoteProfessionalLine.PPurchaseQuoteProfessionalLine_TypeId);
            return ToProfessionalLines(ctx, id, lines, PurchaseOrderFormType.PurchaseItemQuote);
        }

        /// <summary>
        /// Shared projection of bill lines into PurchaseFormLine. The params array lets callers
        /// pass one or several line types, and copying it into a list lets the query match types
        /// with Contains. No ordering is applied, so rows come back in the order the query returns
        /// them. The purchase's currency id is stamped onto every line.
        /// </summary>
        private static List<PurchaseFormLine> GetPurchaseEventLines(IEFFlatPresentationContext ctx, int id, int? foreignCurrencyId, params int[] types)
        {
            var typeList = types.ToList();
            return ctx.GetTable<PFBusinessEventLine>()
                .Where(l => l.ParentBusinessEventId == id && typeList.Contains(l.Type))
                .Select(l => new PurchaseFormLine
                {
                    RecordId = l.RecordID, LineNumber = l.LineNumber, Description = l.Description, Date = l.Date, Amount = l.Amount, AmountForeign = l.AmountForeign,
                    UnitCount = l.UnitCount, UnitAmount = l.UnitAmount, UnitAmountForeign = l.UnitAmountForeign, UnitAmountInclusive = l.UnitAmountInclusive,
                    PercentDiscount = l.PercentDiscount, UnitOfMeasure = l.UnitOfMeasure, TaxTransactionId = l.TaxTransactionId, ItemId = l.ItemId,
                    JobId = l.JobId, LocationId = l.LocationId, ForeignCurrencyId = foreignCurrencyId
                }).ToList();
        }

        /// <summary>
        /// Same projection as for bills, reading order lines by their parent order id.
        /// </summary>
        private static List<PurchaseFormLine> GetPurchaseOrderLines(IEFFlatPresentationContext ctx, int id, int? foreignCurrencyId, params int[] types)
        {
            var typeList = types.ToList();
            return ctx.GetTable<PFPurchaseOrderLine>()
                .Where(l => l.ParentPurchaseOrderId == id && typeList.Contains(l.Type))
                .Select(l => new PurchaseFormLine
                {
                    RecordId = l.RecordID, LineNumber = l.LineNumber, Description = l.Description, Date = l.Date, Amount = l.Amount, AmountForeign = l.AmountForeign,
                    UnitCount = l.UnitCount, UnitAmount = l.UnitAmount, UnitAmountForeign = l.UnitAmountForeign, UnitAmountInclusive = l.UnitAmountInclusive,
                    PercentDiscount = l.PercentDiscount, UnitOfMeasure = l.UnitOfMeasure, TaxTransactionId = l.TaxTransactionId, ItemId = l.ItemId,
                    JobId = l.JobId, LocationId = l.LocationId, ForeignCurrencyId = foreignCurrencyId
                }).ToList();
        }

        /// <summary>
        /// Same projection for quote lines, except that LocationId is never set, so item lines on
        /// quote forms show no location.
        /// </summary>
        private static List<PurchaseFormLine> GetPurchaseQuoteLines(IEFFlatPresentationContext ctx, int id, int? foreignCurrencyId, params int[] types)
        {
            var typeList = types.ToList();
            return ctx.GetTable<PFPurchaseQuoteLine>()
                .Where(l => l.ParentPurchaseQuoteId == id && typeList.Contains(l.Type))
                .Select(l => new PurchaseFormLine
                {
                    RecordId = l.RecordID, LineNumber = l.LineNumber, Description = l.Description, Date = l.Date, Amount = l.Amount, AmountForeign = l.AmountForeign,
                    UnitCount = l.UnitCount, UnitAmount = l.UnitAmount, UnitAmountForeign = l.UnitAmountForeign, UnitAmountInclusive = l.UnitAmountInclusive,
                    PercentDiscount = l.PercentDiscount, UnitOfMeasure = l.UnitOfMeasure, TaxTransactionId = l.TaxTransactionId, ItemId = l.ItemId,
                    JobId = l.JobId, ForeignCurrencyId = foreignCurrencyId
                }).ToList();
        }

        /// <summary>
        /// Item lines with their item, supplier item number, location and job, merged with their
        /// tax and the header and subtotal lines of the purchase.
        /// </summary>
        private IEnumerable<IFrmItemPurchaseOrderLine> ToItemLines(IEFFlatPresentationContext ctx, int id, List<PurchaseFormLine> lines, PurchaseOrderFormType formType, int? foreignCurrencyId)
        {
            // Item ids are gathered once so all items load in one query instead of one query per
            // line.
            var itemIds = lines.Where(l => l.ItemId != null).Select(l => l.ItemId.Value).Distinct().ToList();
            // Custom field values and custom list values, including their list, are loaded eagerly
            // so the index lookups below run in memory.
            var items = ctx.GetTable<PFItem>()
                .Include(i => i.ItemCustomFieldValue)
                .Include(i => i.InventoryCustomListValue).ThenInclude(v => v.CustomListValue.CustomList)
                .Where(i => itemIds.Contains(i.RecordID)).ToList().ToDictionary(i => i.RecordID);
            // There is no supplier filter, so when an item has several purchased-item rows, the
            // number kept is the one from whichever row comes first for that item.
            var supplierItemNumbers = ctx.GetTable<PFPurchasedItem>().Where(p => itemIds.Contains(p.ItemId))
                .Select(p => new { p.ItemId, p.SupplierItemNumber }).ToList()
                .GroupBy(p => p.ItemId).ToDictionary(g => g.Key, g => g.First().SupplierItemNumber);
            // Jobs are loaded once for every job id used by these lines.
            var jobs = GetPurchaseJobs(ctx, lines);
            // Every location is loaded, not just those the lines use, and keyed by record id.
            var locations = ctx.GetTable<PFLocation>().Select(l => new { l.RecordID, l.Identifier, l.Name }).ToList().ToDictionary(l => l.RecordID);
            var dataLines = lines.Select(l =>
            {
                // A missing item id, or an id with no matching item, gives null, and all item
                // fields on the row stay empty.
                var item = l.ItemId != null ? items.GetValueOrDefault(l.ItemId.Value) : null;
                var job = l.JobId != null ? jobs.GetValueOrDefault(l.JobId.Value) : null;
                var location = l.LocationId != null ? locations.GetValueOrDefault(l.LocationId.Value) : null;
                // The custom field and list slots 1 to 3 come from field and list indexes 0 to 2;
                // a missing value leaves its slot null.
                return new FrmItemPurchaseOrderLine
                {
                    Id = l.LineNumber,
                    RecordId = l.RecordId,
                    LineNumber = l.LineNumber,
                    LineType = PurchaseLineType.Normal,
                    Description = l.Description,
                    QtyUnits = l.UnitCount,
                    Unit = l.UnitOfMeasure,
                    ExPrice = l.UnitAmount,
                    ExPriceForeign = l.UnitAmountForeign,
                    IncPrice = l.UnitAmountInclusive,
                    DiscPercentage = l.PercentDiscount,
                    ExAmount = l.Amount,
                    ExAmountForeign = l.AmountForeign,
                    MyItemNo = item?.ItemNumber,
                    ItemDescription = item?.ItemDescription,
                    SupplierItemNo = item != null ? supplierItemNumbers.GetValueOrDefault(item.RecordID) : null,
                    ItemCustomField1 = item?.ItemCustomFieldValue.FirstOrDefault(v => v.FieldIndex == 0)?.Value,
                    ItemCustomField2 = item?.ItemCustomFieldValue.FirstOrDefault(v => v.FieldIndex == 1)?.Value,
                    ItemCustomField3 = item?.ItemCustomFieldValue.FirstOrDefault(v => v.FieldIndex == 2)?.Value,
                    ItemCustomList1 = item?.InventoryCustomListValue.FirstOrDefault(v => v.CustomListValue.CustomList.ListIndex == 0)?.CustomListValue.Value,
                    ItemCustomList2 = item?.InventoryCustomListValue.FirstOrDefault(v => v.CustomListValue.CustomList.ListIndex == 1)?.CustomListValue.Value,
                    ItemCustomList3 = item?.InventoryCustomListValue.FirstOrDefault(v => v.CustomListValue.CustomList.ListIndex == 2)?.CustomListValue.Value,
                    JobNumber = job?.Identifier,
                    JobName = job?.Name,
                    JobDescription = job?.Description,
                    LocationId = location?.Identifier,
                    LocationName = location?.Name,
                    ForeignCurrencyId = foreignCurrencyId
                };
            }).ToList();
            // Tax is worked out from the raw lines and merged into the rows by MergeItemLineTax,
            // with the header and subtotal rows added for this form type.
            return ConcatHeaderAndSubTotalLines(dataLines, GetPurchaseLineTaxes(ctx, lines), MergeItemLineTax, id, formType, foreignCurrencyId);
        }

        /// <summary>Account lines with their job, merged with their tax and the header and subtotal lines.</summary>
        private IEnumerable<IFrmServicePurchaseOrderLine> ToServiceLines(IEFFlatPresentationContext ctx, int id, List<PurchaseFormLine> lines, PurchaseOrderFormType formType, int? foreignCurrencyId)
        {
            // Jobs are loaded in one query for all job ids on the lines.
            var jobs = GetPurchaseJobs(ctx, lines);
            // IncAmount starts equal to ExAmount; the tax entry for the line number is merged in
            // by MergeLineTax below.
            var dataLines = lines.Select(l =>
            {
                var job = l.JobId != null ? jobs.GetValueOrDefault(l.JobId.Value) : null;
                return new FrmServicePurchaseOrderLine
                {
                    Id = l.LineNumber,
                    LineNumber = l.LineNumber,
                    LineType = PurchaseLineType.Normal,
                    Description = l.Description,
                    ExAmount = l.Amount,
                    ExAmountForeign = l.AmountForeign,
                    IncAmount = l.Amount,
                    IncAmountForeign = l.AmountForeign,
                    JobNumber = job?.Identifier,
                    JobName = job?.Name,
                    JobDescription = job?.Description,
                    ForeignCurrencyId = foreignCurrencyId
                };
            }).ToList();
            // MergeLineTax is used here rather than the item merge, and the currency id is passed
            // so the added rows carry it too.
            return ConcatHeaderAndSubTotalLines(dataLines, GetPurchaseLineTaxes(ctx, lines), MergeLineTax, id, formType, foreignCurrencyId);
        }

        /// <summary>Professional lines with their date and job, merged with their tax and the header and subtotal lines.</summary>
        private IEnumerable<IFrmProfessionalPurchaseOrderLine> ToProfessionalLines(IEFFlatPresentationContext ctx, int id, List<PurchaseFormLine> lines, PurchaseOrderFormType formType)
        {
            // Jobs are loaded in one query for all job ids on the lines.
            var jobs = GetPurchaseJobs(ctx, lines);
            // RefDate comes from the line's own date. No foreign amounts or currency id are set on
            // professional rows.
            var dataLines = lines.Select(l =>
            {
                var job = l.JobId != null ? jobs.GetValueOrDefault(l.JobId.Value) : null;
                return new FrmProfessionalPurchaseOrderLine
                {
                    Id = l.LineNumber,
                    LineNumber = l.LineNumber,
                    LineType = PurchaseLineType.Normal,
                    Description = l.Description,
                    RefDate = l.Date,
                    ExAmount = l.Amount,
                    IncAmount = l.Amount,
                    JobNumber = job?.Identifier,
                    JobName = job?.Name,
                    JobDescription = job?.Description
                };
            }).ToList();
            // No currency id is passed, so the added header and subtotal rows are built without
            // one.
            return ConcatHeaderAndSubTotalLines(dataLines, GetPurchaseLineTaxes(ctx, lines), MergeLineTax, id, formType);
        }

        /// <summary>
        /// Lines with no job add nothing; if no line has a job, the query matches nothing and the
        /// dictionary is empty.
        /// </summary>
        private static Dictionary<int, PFJob> GetPurchaseJobs(IEFFlatPresentationContext ctx, IEnumerable<PurchaseFormLine> lines)
        {
            // Distinct keeps each job id once in the query.
            var jobIds = lines.Where(l => l.JobId != null).Select(l => l.JobId.Value).Distinct().ToList();
            return ctx.GetTable<PFJob>().Where(j => jobIds.Contains(j.RecordID)).ToList().ToDictionary(j => j.RecordID);
        }

        #endregion

        /// <summary>A line of a bill, order or quote as the purchase forms read it.</summary>
        private class PurchaseFormLine
        {
            /// <summary>
            /// RecordId is the line's own row id, while LineNumber orders the line within its
            /// purchase and is used to match it with its tax entry.
            /// </summary>
            public int RecordId { get; set; }
            public int LineNumber { get; set; }
            public string Description { get; set; }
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
            /// Key into the tax transaction components; null means the line carries no tax on the
            /// forms.
            /// </summary>
            public int? TaxTransactionId { get; set; }
            public int? ItemId { get; set; }
            public int? JobId { get; set; }
            public int? LocationId { get; set; }
            /// <summary>
            /// The purchase's foreign currency, copied onto every line by the line queries; null
            /// for professional lines.
            /// </summary>
            public int? ForeignCurrencyId { get; set; }
        }

        /// <summary>A line's amount and its tax transaction.</summary>
        private class TaxedLine
        {
            /// <summary>
            /// The line's ex-tax amount; a null value counts as zero when freight or purchases
            /// values are summed.
            /// </summary>
            public decimal? Amount { get; set; }
            public decimal? AmountForeign { get; set; }
            /// <summary>
            /// Key used to find this line's tax components; null means the line adds no tax.
            /// </summary>
            public int? TaxTransactionId { get; set; }
        }
    }
}
