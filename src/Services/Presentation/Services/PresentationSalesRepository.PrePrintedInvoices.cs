/*
 * Builds the printable header-and-lines objects for the item, service and professional invoice
 * layouts. Each method takes a list of form ids and one form type: invoice, sale order or sale
 * quote. It opens one data context for the whole batch. For each id it loads the header, then
 * attaches tax lines and detail lines read from the source that matches the form type, then
 * derives subtotals from the header and those lines. Ids with no header are left out of the
 * result, and an unrecognised form type makes the method return null instead of a list.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Base;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Item;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Professional;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Invoices.Item;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Invoices.Professional;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Invoices.Service;
using System.Collections.Generic;
using System.Linq;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationSalesRepository
    {
        /// <summary>
        /// Returns one item-layout form per id that has a header. The quantity totals and subtotals
        /// are computed here rather than read from storage.
        /// </summary>
        internal IEnumerable<IFrmItemInvoiceHeader> GetPrePrintedItemInvoice(IFormFilterParameters parameters)
        {
            var invoiceFormType = parameters.InvoiceFormType;
            var invoiceNos = parameters.FormIds;
            var rtn = new List<IFrmItemInvoiceHeader>();
            // A single context serves every id in the batch and is disposed once the list is
            // returned.
            using (var ctx = CreateEFFlatDataContext())
            {

                // The form type is fixed for the whole loop, so every id goes through the same
                // branch.
                foreach (var arifkey in invoiceNos)
                {
                    FrmItemInvoiceHeader invoiceForm = null;

                    if (invoiceFormType == InvoiceFormType.Invoice)
                    {
                        // The header query is cast to the concrete type so that line collections
                        // and totals can be assigned. FirstOrDefault keeps only the first matching
                        // header and gives null when the id has none, which skips the line queries
                        // and the totals.
                        invoiceForm = (FrmItemInvoiceHeader)GetInvoiceHeader<IFrmItemInvoiceHeader, FrmItemInvoiceHeader>(ctx, arifkey).FirstOrDefault();

                        if (invoiceForm != null)
                        {
                            invoiceForm.InvoiceTaxLines = GetInvoiceTaxLine(ctx, arifkey);
                            invoiceForm.ItemInvoiceLines = GetPrePrintedItemLine(ctx, arifkey);
                        }
                    }
                    else if (invoiceFormType == InvoiceFormType.SaleOrder)
                    {
                        invoiceForm = (FrmItemInvoiceHeader)GetSaleOrderHeader<IFrmItemInvoiceHeader, FrmItemInvoiceHeader>(ctx, arifkey).FirstOrDefault();

                        if (invoiceForm != null)
                        {
                            invoiceForm.InvoiceTaxLines = GetSaleOrderTaxLine(ctx, arifkey);
                            invoiceForm.ItemInvoiceLines = GetItemSaleOrderLine(ctx, arifkey);
                        }
                    }
                    else if (invoiceFormType == InvoiceFormType.SaleQuote)
                    {
                        invoiceForm = (FrmItemInvoiceHeader)GetSaleQuoteHeader<IFrmItemInvoiceHeader, FrmItemInvoiceHeader>(ctx, arifkey).FirstOrDefault();

                        if (invoiceForm != null)
                        {
                            invoiceForm.InvoiceTaxLines = GetSaleQuoteTaxLine(ctx, arifkey);
                            invoiceForm.ItemInvoiceLines = GetItemSaleQuoteLine(ctx, arifkey);
                        }
                    }
                    else
                    {
                        // An unknown form type causes a return on the first id, so the caller gets
                        // null rather than an empty list. An empty id list never reaches this
                        // branch and returns an empty list instead.
                        return null;
                    }

                    if (invoiceForm != null)
                    {
                        // Only lines whose ExAmount is set count toward the unit and invoiced-unit
                        // totals. Lines of any type take part, as long as they have an amount.
                        invoiceForm.TotalQty_Units = invoiceForm.ItemInvoiceLines.Where(s => s.ExAmount != null).Sum(s => s.Qty_Units);
                        invoiceForm.TotalInvQty_Units = invoiceForm.ItemInvoiceLines.Where(s => s.ExAmount != null).Sum(s => s.Inv_Qty_Units);
                        // The ex-tax subtotal covers Item lines only, so other line types do not
                        // change it.
                        invoiceForm.ExSubtotal = invoiceForm.ItemInvoiceLines.Where(s => s.LineType == InvLineType.Item).Sum(s => s.ExAmount);

                        // The inclusive subtotal comes from the header total less inclusive
                        // freight, not from the lines. For example, Total 115 and IncFreight 11.5
                        // give 103.5. With an ExSubtotal of 90, TaxSubtotal is then 13.5, so the
                        // tax figure absorbs any difference between the header total and the Item
                        // lines.
                        invoiceForm.IncSubtotal = invoiceForm.Total - invoiceForm.IncFreight;
                        invoiceForm.TaxSubtotal = invoiceForm.IncSubtotal - invoiceForm.ExSubtotal;
                        rtn.Add(invoiceForm);
                    }
                }
                return rtn;
            }
        }

        /// <summary>
        /// Builds service-layout forms in the same way as the item method, but without the quantity
        /// totals, and with both subtotals taken from the lines.
        /// </summary>
        internal IEnumerable<IFrmServiceInvoiceHeader> GetServiceInvoice(IFormFilterParameters parameters)
        {

            var invoiceNos = parameters.FormIds;
            var invoiceFormType = parameters.InvoiceFormType;

            var rtn = new List<IFrmServiceInvoiceHeader>();
            using (var ctx = CreateEFFlatDataContext())
            {

                foreach (var arifkey in invoiceNos)
                {
                    FrmServiceInvoiceHeader invoiceForm = null;

                    if (invoiceFormType == InvoiceFormType.Invoice)
                    {
                        // Gives null when the id has no invoice header, and the id is then omitted
                        // from the result.
                        invoiceForm = (FrmServiceInvoiceHeader)GetInvoiceHeader<IFrmServiceInvoiceHeader, FrmServiceInvoiceHeader>(ctx, arifkey).FirstOrDefault();

                        if (invoiceForm != null)
                        {
                            invoiceForm.InvoiceTaxLines = GetInvoiceTaxLine(ctx, arifkey);
                            invoiceForm.ServiceInvoiceLines = GetServiceInvoiceLine(ctx, arifkey);
                        }
                    }
                    else if (invoiceFormType == InvoiceFormType.SaleOrder)
                    {
                        invoiceForm = (FrmServiceInvoiceHeader)GetSaleOrderHeader<IFrmServiceInvoiceHeader, FrmServiceInvoiceHeader>(ctx, arifkey).FirstOrDefault();

                        if (invoiceForm != null)
                        {
                            invoiceForm.InvoiceTaxLines = GetSaleOrderTaxLine(ctx, arifkey);
                            invoiceForm.ServiceInvoiceLines = GetServiceSaleOrderLine(ctx, arifkey);
                        }
                    }
                    else if (invoiceFormType == InvoiceFormType.SaleQuote)
                    {
                        invoiceForm = (FrmServiceInvoiceHeader)GetSaleQuoteHeader<IFrmServiceInvoiceHeader, FrmServiceInvoiceHeader>(ctx, arifkey).FirstOrDefault();

                        if (invoiceForm != null)
                        {
                            invoiceForm.InvoiceTaxLines = GetSaleQuoteTaxLine(ctx, arifkey);
                            invoiceForm.ServiceInvoiceLines = GetServiceSaleQuoteLine(ctx, arifkey);
                        }
                    }
                    else
                    {
                        // Any unhandled form type returns null for the whole call on its first id.
                        return null;
                    }

                    if (invoiceForm != null)
                    {
                        // Both subtotals sum only Item lines, so freight in the header plays no
                        // part, unlike the item layout. For example, Item lines of 100 ex and 110
                        // inc give a TaxSubtotal of 10.
                        invoiceForm.ExSubtotal = invoiceForm.ServiceInvoiceLines.Where(s => s.LineType == InvLineType.Item).Sum(s => s.ExAmount);
                        invoiceForm.IncSubtotal = invoiceForm.ServiceInvoiceLines.Where(s => s.LineType == InvLineType.Item).Sum(s => s.IncAmount);
                        invoiceForm.TaxSubtotal = invoiceForm.IncSubtotal - invoiceForm.ExSubtotal;

                        rtn.Add(invoiceForm);
                    }
                }
                return rtn;
            }
        }

        /// <summary>
        /// Builds professional-layout forms. For each form type it uses the same header, tax-line
        /// and subtotal pattern as the service method, with professional detail lines.
        /// </summary>
        internal IEnumerable<IFrmProfessionalInvoiceHeader> GetProfessionalInvoice(IFormFilterParameters parameters)
        {
            var invoiceFormType = parameters.InvoiceFormType;
            var arifkeys = parameters.FormIds;
            var rtn = new List<IFrmProfessionalInvoiceHeader>();
            using (var ctx = CreateEFFlatDataContext())
            {

                foreach (var arifkey in arifkeys)
                {
                    FrmProfessionalInvoiceHeader invoiceForm = null;

                    if (invoiceFormType == InvoiceFormType.Invoice)
                    {
                        // A missing header leaves invoiceForm null, so no lines are fetched and
                        // the id is skipped.
                        invoiceForm = (FrmProfessionalInvoiceHeader)GetInvoiceHeader<IFrmProfessionalInvoiceHeader, FrmProfessionalInvoiceHeader>(ctx, arifkey).FirstOrDefault();
                        if (invoiceForm != null)
                        {
                            invoiceForm.ProfessionalInvoiceLines = GetProfessionalInvoiceLine(ctx, arifkey);
                            invoiceForm.InvoiceTaxLines = GetInvoiceTaxLine(ctx, arifkey);
                        }
                    }
                    else if (invoiceFormType == InvoiceFormType.SaleOrder)
                    {
                        invoiceForm = (FrmProfessionalInvoiceHeader)GetSaleOrderHeader<IFrmProfessionalInvoiceHeader, FrmProfessionalInvoiceHeader>(ctx, arifkey).FirstOrDefault();

                        if (invoiceForm != null)
                        {
                            invoiceForm.ProfessionalInvoiceLines = GetProfessionalSaleOrderLine(ctx, arifkey);
                            invoiceForm.InvoiceTaxLines = GetSaleOrderTaxLine(ctx, arifkey);
                        }

                    }
                    else if (invoiceFormType == InvoiceFormType.SaleQuote)
                    {
                        invoiceForm = (FrmProfessionalInvoiceHeader)GetSaleQuoteHeader<IFrmProfessionalInvoiceHeader, FrmProfessionalInvoiceHeader>(ctx, arifkey).FirstOrDefault();

                        if (invoiceForm != null)
                        {
                            invoiceForm.ProfessionalInvoiceLines = GetProfessionalSaleQuoteLine(ctx, arifkey);
                            invoiceForm.InvoiceTaxLines = GetSaleQuoteTaxLine(ctx, arifkey);
                        }
                    }
                    else
                    {
                        // Returns null for an unhandled form type, as in the other two methods.
                        return null;
                    }
                    
                    if (invoiceForm != null)
                    {
                        // The subtotals are summed from Item-type detail lines, and the tax
                        // subtotal is their difference.
                        invoiceForm.ExSubtotal = invoiceForm.ProfessionalInvoiceLines.Where(s => s.LineType == InvLineType.Item).Sum(s => s.ExAmount);
                        invoiceForm.IncSubtotal = invoiceForm.ProfessionalInvoiceLines.Where(s => s.LineType == InvLineType.Item).Sum(s => s.IncAmount);
                        invoiceForm.TaxSubtotal = invoiceForm.IncSubtotal - invoiceForm.ExSubtotal;
                        rtn.Add(invoiceForm);
                    }
                }
                return rtn;
            }
        }
    }
}
