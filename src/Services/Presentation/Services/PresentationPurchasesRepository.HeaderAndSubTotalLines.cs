/*
 * Builds the printable line list for a purchase invoice, quote or order form. Each of the caller's
 * data lines gets its matching tax line merged in. The header and subtotal rows stored for the
 * same parent record are read through an EF flat context and added, and everything is sorted by
 * line number. Each subtotal row is then filled with the sums of the normal lines since the
 * previous subtotal. GetPurchaseLineType turns the stored integer type code into a header,
 * subtotal or normal line type, and its codes must agree with the filters in the queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.PurchaseOrders;
using VALNEVIK.Huxley.Services.Presentation.Mappers;
using Microsoft.EntityFrameworkCore;
using PFE = VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Services.API;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPurchasesRepository
    {
        /// <summary>
        /// eventId is the id of the parent invoice, quote or order, and merge is invoked once per
        /// data line. T needs a parameterless constructor because header and subtotal rows are
        /// created in the query projection, carrying only description, number, type and the given
        /// currency id.
        /// </summary>
        private IList<T> ConcatHeaderAndSubTotalLines<T>(IEnumerable<T> dataLines, IList<PurchaseTaxLine> taxes, Action<T, PurchaseTaxLine> merge, int eventId, PurchaseOrderFormType purchaseOrderFormType,
                                                         int? foreignCurrencyId = null) where T : FrmPurchaseOrderLine, new()
        {
            // The context must stay open until the subtotal query has been enumerated by the
            // concatenation below, so all the work sits inside this block.
            using (IEFFlatPresentationContext ctx = CreateEfFlatDataContext())
            {
                // Any other form type leaves the query null, so only tax merging and sorting
                // happen.
                IQueryable<T> subTotalQuery = null;
                switch (purchaseOrderFormType)
                {
                    case PurchaseOrderFormType.PurchaseItemInvoice:
                        // Invoices keep header and subtotal rows as business event lines with
                        // codes 14 and 15. The projected T objects carry no amounts; those of
                        // subtotal rows are computed further down.
                        subTotalQuery = ctx.GetTable<PFE.PFBusinessEventLine>().Where(line => line.ParentBusinessEventId == eventId && (line.Type == 14 || line.Type == 15))
                            .Select(line => new T
                            {
                                Description = line.Description,
                                LineNumber = line.LineNumber,
                                LineType = GetPurchaseLineType(line.Type, purchaseOrderFormType),
                                ForeignCurrencyId = foreignCurrencyId
                            });
                        break;
                    case PurchaseOrderFormType.PurchaseItemQuote:
                        // Quotes and orders use codes 2 and 3 on their own line tables.
                        subTotalQuery = ctx.GetTable<PFE.PFPurchaseQuoteLine>().Where(line => line.ParentPurchaseQuoteId == eventId && (line.Type == 2 || line.Type == 3))
                            .Select(line => new T
                            {
                                Description = line.Description,
                                LineNumber = line.LineNumber,
                                LineType = GetPurchaseLineType(line.Type, purchaseOrderFormType),
                                ForeignCurrencyId = foreignCurrencyId
                            });
                        break;
                    case PurchaseOrderFormType.PurchaseItemOrder:
                        subTotalQuery = ctx.GetTable<PFE.PFPurchaseOrderLine>().Where(line => line.ParentPurchaseOrderId == eventId && (line.Type == 2 || line.Type == 3))
                            .Select(line => new T
                            {
                                Description = line.Description,
                                LineNumber = line.LineNumber,
                                LineType = GetPurchaseLineType(line.Type, purchaseOrderFormType),
                                ForeignCurrencyId = foreignCurrencyId
                            });
                        break;
                }

                List<T> dataLinesList = dataLines.ToList();
                foreach (T line in dataLinesList)
                {
                    // SingleOrDefault throws if two tax lines share a line number, and passes null
                    // to merge when none does.
                    PurchaseTaxLine tax = taxes.SingleOrDefault(t => t.LineNumber == line.LineNumber);
                    merge(line, tax);
                }

                // Sorting by line number interleaves the header and subtotal rows with the data
                // lines. OrderBy is stable, so on equal numbers data lines stay ahead of the added
                // rows.
                if (subTotalQuery != null && subTotalQuery.Any())
                {
                    dataLinesList = dataLinesList.Concat(subTotalQuery).OrderBy(l => l.LineNumber).ToList();
                }

                List<T> orderedLines = new List<T>();
                // Holds the number of the last subtotal handled, so each subtotal covers only the
                // block after it. The value -1 lets the first subtotal include lines numbered from
                // zero.
                int processedSubTotalLineNumber = -1;
                foreach (T line in dataLinesList)
                {
                    if (line == null) { continue; }

                    if (line.LineType == PurchaseLineType.SubTotal)
                    {
                        int lineNum = line.LineNumber;
                        line.ExAmount = dataLinesList.Where(dl => dl.LineNumber < lineNum && dl.LineNumber > processedSubTotalLineNumber && dl.LineType == PurchaseLineType.Normal).Sum(d => d.ExAmount.GetValueOrDefault());
                        line.ExAmountForeign = dataLinesList.Where(dl => dl.LineNumber < lineNum && dl.LineNumber > processedSubTotalLineNumber && dl.LineType == PurchaseLineType.Normal).Sum(
                            d => d.ExAmountForeign.GetValueOrDefault());
                        line.IncAmount = dataLinesList.Where(dl => dl.LineNumber < lineNum && dl.LineNumber > processedSubTotalLineNumber && dl.LineType == PurchaseLineType.Normal).Sum(
                            d => d.IncAmount.GetValueOrDefault());
                        line.IncAmountForeign = dataLinesList.Where(dl => dl.LineNumber < lineNum && dl.LineNumber > processedSubTotalLineNumber && dl.LineType == PurchaseLineType.Normal).Sum(
                            d => d.IncAmountForeign.GetValueOrDefault());
                        line.LineTax = dataLinesList.Where(dl => dl.LineNumber < lineNum && dl.LineNumber > processedSubTotalLineNumber && dl.LineType == PurchaseLineType.Normal).Sum(d => d.LineTax.GetValueOrDefault());
                        line.LineTaxForeign = dataLinesList.Where(dl => dl.LineNumber < lineNum && dl.LineNumber > processedSubTotalLineNumber && dl.LineType == PurchaseLineType.Normal).Sum(
                            d => d.LineTaxForeign.GetValueOrDefault());
                        // Moving the lower bound here starts the next subtotal's block after this
                        // row.
                        processedSubTotalLineNumber = lineNum;
                    }

                    orderedLines.Add(line);
                }

                // Sorting again matters when no subtotal rows were found, since the list is
                // otherwise still in the caller's order.
                return orderedLines.OrderBy(l => l.LineNumber).ToList();
            }
        }

        /// <summary>
        /// Any code other than the form's header and subtotal codes, and any other form type, maps
        /// to Normal.
        /// </summary>
        private static PurchaseLineType GetPurchaseLineType(int type, PurchaseOrderFormType purchaseOrderFormType)
        {
            switch (purchaseOrderFormType)
            {
                case PurchaseOrderFormType.PurchaseItemInvoice:
                    switch (type)
                    {
                        case 14:
                            return PurchaseLineType.Header;
                        case 15:
                            return PurchaseLineType.SubTotal;
                        default:
                            return PurchaseLineType.Normal;
                    }
                case PurchaseOrderFormType.PurchaseItemOrder:
                    switch (type)
                    {
                        case 2:
                            return PurchaseLineType.Header;
                        case 3:
                            return PurchaseLineType.SubTotal;
                        default:
                            return PurchaseLineType.Normal;
                    }
                case PurchaseOrderFormType.PurchaseItemQuote:
                    switch (type)
                    {
                        case 2:
                            return PurchaseLineType.Header;
                        case 3:
                            return PurchaseLineType.SubTotal;
                        default:
                            return PurchaseLineType.Normal;
                    }
                default:
                    return PurchaseLineType.Normal;
            }
        }
    }
}
