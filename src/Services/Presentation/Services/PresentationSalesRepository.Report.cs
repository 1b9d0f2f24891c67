/*
 * Builds report-ready header objects for three kinds of sales form: time billing, item packing
 * slip and service packing slip. Each method opens one flat data context and loops over the
 * requested form ids. For each id it picks the header, tax-line and detail-line loaders that match
 * the form type: invoice, sale order or sale quote. It then fills header subtotals from the loaded
 * lines and collects the headers into a list. The form type is read once per call, so every id in
 * a call is loaded as the same kind of form.
 */
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Base;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Item;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.TimeBilling;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Invoices.Item;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Invoices.Service;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Invoices.TimeBilling;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationSalesRepository
    {
        /// <summary>
        /// Returns one time billing header per form id that resolves to a header; ids with no
        /// matching header are left out rather than returned as null entries. With no form ids the
        /// result is an empty list whatever the form type.
        /// </summary>
        internal IEnumerable<IFrmTimeBillingInvoiceHeader> GetTimeBillingInvoice(IFormFilterParameters parameters)
        {
            InvoiceFormType invoiceFormType = parameters.InvoiceFormType;
            var ids = parameters.FormIds;
            var list = new List<IFrmTimeBillingInvoiceHeader>();

            // One context serves every header and line query in the loop and is disposed when the
            // method returns.
            using (var dc = CreateEFFlatDataContext())
            {
                foreach (var formId in ids)
                {
                    // Reset on every pass so a header from the previous id can never be re-added
                    // when this id finds nothing.
                    FrmTimeBillingInvoiceHeader timeBillingInvoice = null;

                    switch (invoiceFormType)
                    {
                        case InvoiceFormType.Invoice:

                            // Only the first matching header is used; when none matches, the tax
                            // and line loads are skipped and the null check below drops this id.
                            timeBillingInvoice = (FrmTimeBillingInvoiceHeader)GetInvoiceHeader<IFrmTimeBillingInvoiceHeader, FrmTimeBillingInvoiceHeader>(dc, formId).FirstOrDefault();

                            if (timeBillingInvoice != null)
                            {
                                timeBillingInvoice.InvoiceTaxLines = GetInvoiceTaxLine(dc, formId);
                                timeBillingInvoice.TimeBillingInvoiceLines = GetTimeBillingInvoiceLine(dc, formId);
                            }
                            break;

                        // Sale orders use the same header shape as invoices but read
                        // order-specific tax and line sources.
                        case InvoiceFormType.SaleOrder:
                            timeBillingInvoice = (FrmTimeBillingInvoiceHeader)GetSaleOrderHeader<IFrmTimeBillingInvoiceHeader, FrmTimeBillingInvoiceHeader>(dc, formId).FirstOrDefault();

                            if (timeBillingInvoice != null)
                            {
                                timeBillingInvoice.InvoiceTaxLines = GetSaleOrderTaxLine(dc, formId);
                                timeBillingInvoice.TimeBillingInvoiceLines = GetTimeBillingSaleOrderLine(dc, formId);
                            }
                            break;

                        case InvoiceFormType.SaleQuote:
                            timeBillingInvoice = (FrmTimeBillingInvoiceHeader)GetSaleQuoteHeader<IFrmTimeBillingInvoiceHeader, FrmTimeBillingInvoiceHeader>(dc, formId).FirstOrDefault();

                            if (timeBillingInvoice != null)
                            {
                                timeBillingInvoice.InvoiceTaxLines = GetSaleQuoteTaxLine(dc, formId);
                                timeBillingInvoice.TimeBillingInvoiceLines = GetTimeBillingSaleQuoteLine(dc, formId);
                            }
                            break;

                        // The form type does not change between ids, so this returns on the first
                        // id: the caller gets null instead of a list, while an empty id set still
                        // yields an empty list.
                        default:
                            return null;
                    }

                    if (timeBillingInvoice != null)
                    {
                        //included as report required some additional header values not provided by the Repository
                        //calculated here to minimise changes to Repository itself.
                        timeBillingInvoice.TotalQty_Units = timeBillingInvoice.TimeBillingInvoiceLines.Where(s => s.ExAmount != null).Sum(s => s.Qty_Units);
                        // Only Item lines count toward the ex-tax subtotal, while the quantity
                        // total above counts any line with a non-null amount; a line of another
                        // type with an amount adds to the quantity but not to this subtotal.
                        timeBillingInvoice.ExSubtotal = timeBillingInvoice.TimeBillingInvoiceLines.Where(s => s.LineType == InvLineType.Item).Sum(s => s.ExAmount);
                        // For example, a Total of 110 with IncFreight of 10 gives an IncSubtotal
                        // of 100.
                        timeBillingInvoice.IncSubtotal = timeBillingInvoice.Total - timeBillingInvoice.IncFreight;
                        // This must run after the two subtotals above; continuing the example, an
                        // ExSubtotal of 90 gives a TaxSubtotal of 10.
                        timeBillingInvoice.TaxSubtotal = timeBillingInvoice.IncSubtotal - timeBillingInvoice.ExSubtotal;
                        list.Add(timeBillingInvoice);
                    }
                }

                return list;
            }
        }

        /// <summary>
        /// Same per-id flow as the time billing method, but it fills item lines and also totals
        /// invoiced quantity. An unknown form type with at least one id returns null.
        /// </summary>
        internal IEnumerable<IFrmItemInvoiceHeader> GetItemPackingSlip(IFormFilterParameters parameters)
        {
            InvoiceFormType invoiceFormType = parameters.InvoiceFormType;
            var ids = parameters.FormIds;
            var list = new List<IFrmItemInvoiceHeader>();

            using (var dc = CreateEFFlatDataContext())
            {
                foreach (var formId in ids)
                {
                    FrmItemInvoiceHeader itemInvoice = null;

                    switch (invoiceFormType)
                    {
                        case InvoiceFormType.Invoice:
                            itemInvoice = (FrmItemInvoiceHeader)GetInvoiceHeader<IFrmItemInvoiceHeader, FrmItemInvoiceHeader>(dc, formId).FirstOrDefault();

                            if (itemInvoice != null)
                            {
                                // Invoices read pre-printed packing slip lines, while orders and
                                // quotes read their ordinary item lines.
                                itemInvoice.ItemInvoiceLines = GetPrePrintedPackingSlipItemLine(dc, formId);
                                itemInvoice.InvoiceTaxLines = GetInvoiceTaxLine(dc, formId);
                            }
                            break;

                        case InvoiceFormType.SaleOrder:
                            itemInvoice = (FrmItemInvoiceHeader)GetSaleOrderHeader<IFrmItemInvoiceHeader, FrmItemInvoiceHeader>(dc, formId).FirstOrDefault();

                            if (itemInvoice != null)
                            {
                                itemInvoice.ItemInvoiceLines = GetItemSaleOrderLine(dc, formId);
                                itemInvoice.InvoiceTaxLines = GetSaleOrderTaxLine(dc, formId);
                            }

                            break;

                        case InvoiceFormType.SaleQuote:
                            itemInvoice = (FrmItemInvoiceHeader)GetSaleQuoteHeader<IFrmItemInvoiceHeader, FrmItemInvoiceHeader>(dc, formId).FirstOrDefault();

                            if (itemInvoice != null)
                            {
                                itemInvoice.ItemInvoiceLines = GetItemSaleQuoteLine(dc, formId);
                                itemInvoice.InvoiceTaxLines = GetSaleQuoteTaxLine(dc, formId);
                            }

                            break;

                        default:
                            return null;
                    }

                    if (itemInvoice != null)
                    {
                        //included as report required some additional header values not provided by the Repository
                        //calculated here to minimise changes to Repository itself.
                        itemInvoice.TotalQty_Units = itemInvoice.ItemInvoiceLines.Where(s => s.LineType == InvLineType.Item).Sum(s => s.Qty_Units);
                        // Only Item lines are totalled here and in the subtotal below, so the two
                        // quantity totals and the subtotal cover the same set of lines.
                        itemInvoice.TotalInvQty_Units = itemInvoice.ItemInvoiceLines.Where(s => s.LineType == InvLineType.Item).Sum(s => s.Inv_Qty_Units);
                        itemInvoice.ExSubtotal = itemInvoice.ItemInvoiceLines.Where(s => s.LineType == InvLineType.Item).Sum(s => s.ExAmount);
                        // Freight is removed from the header Total rather than derived from the
                        // lines, so IncSubtotal depends on the stored Total matching its lines.
                        itemInvoice.IncSubtotal = itemInvoice.Total - itemInvoice.IncFreight;
                        // For example, an IncSubtotal of 100 with an ExSubtotal of 85 gives a
                        // TaxSubtotal of 15.
                        itemInvoice.TaxSubtotal = itemInvoice.IncSubtotal - itemInvoice.ExSubtotal;
                        list.Add(itemInvoice);
                    }
                }

                return list;
            }
        }

        /// <summary>
        /// Same per-id flow again for service lines. Its subtotals come only from the lines, so the
        /// header Total and freight play no part in them.
        /// </summary>
        internal IEnumerable<IFrmServiceInvoiceHeader> GetServicePackingSlip(IFormFilterParameters parameters)
        {
            InvoiceFormType invoiceFormType = parameters.InvoiceFormType;
            var ids = parameters.FormIds;
            var list = new List<IFrmServiceInvoiceHeader>();

            using (var dc = CreateEFFlatDataContext())
            {
                foreach (var formId in ids)
                {
                    FrmServiceInvoiceHeader serviceInvoice = null;

                    switch (invoiceFormType)
                    {
                        case InvoiceFormType.Invoice:
                            serviceInvoice = (FrmServiceInvoiceHeader)GetInvoiceHeader<IFrmServiceInvoiceHeader, FrmServiceInvoiceHeader>(dc, formId).FirstOrDefault();

                            if (serviceInvoice != null)
                            {
                                // The tax lines are attached to the header as loaded; the
                                // subtotals below do not use them.
                                serviceInvoice.ServiceInvoiceLines = GetServiceInvoiceLine(dc, formId);
                                serviceInvoice.InvoiceTaxLines = GetInvoiceTaxLine(dc, formId);
                            }
                            break;

                        case InvoiceFormType.SaleOrder:
                            serviceInvoice = (FrmServiceInvoiceHeader)GetSaleOrderHeader<IFrmServiceInvoiceHeader, FrmServiceInvoiceHeader>(dc, formId).FirstOrDefault();

                            if (serviceInvoice != null)
                            {
                                serviceInvoice.ServiceInvoiceLines = GetServiceSaleOrderLine(dc, formId);
                                serviceInvoice.InvoiceTaxLines = GetSaleOrderTaxLine(dc, formId);
                            }

                            break;

                        case InvoiceFormType.SaleQuote:
                            serviceInvoice = (FrmServiceInvoiceHeader)GetSaleQuoteHeader<IFrmServiceInvoiceHeader, FrmServiceInvoiceHeader>(dc, formId).FirstOrDefault();

                            if (serviceInvoice != null)
                            {
                                serviceInvoice.ServiceInvoiceLines = GetServiceSaleQuoteLine(dc, formId);
                                serviceInvoice.InvoiceTaxLines = GetSaleQuoteTaxLine(dc, formId);
                            }

                            break;

                        default:
                            // As in the other methods, this null replaces the whole result on the
                            // first id.
                            return null;
                    }

                    if (serviceInvoice != null)
                    {
                        //included as report required some additional header values not provided by the Repository
                        //calculated here to minimise changes to Repository itself.
                        var lines = serviceInvoice.ServiceInvoiceLines.Where(s => s.LineType == InvLineType.Item).ToArray();
                        // The filtered Item lines were copied to an array above, so the filter
                        // runs once for both sums.
                        serviceInvoice.ExSubtotal = lines.Sum(s => s.ExAmount);
                        // Unlike the item and time billing forms, the inclusive subtotal is the
                        // sum of Item line IncAmount values, not Total minus freight, so freight
                        // never enters it.
                        serviceInvoice.IncSubtotal = lines.Sum(s => s.IncAmount);
                        // For example, Item lines with an ExAmount of 50 and 30 and an IncAmount
                        // of 55 and 33 give an ExSubtotal of 80, an IncSubtotal of 88 and a
                        // TaxSubtotal of 8.
                        serviceInvoice.TaxSubtotal = serviceInvoice.IncSubtotal - serviceInvoice.ExSubtotal;
                        list.Add(serviceInvoice);
                    }
                }

                // Headers come back in the order of the requested ids, minus any id that found no
                // header.
                return list;
            }
        }

    }

}
