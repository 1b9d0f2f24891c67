/*
 * Builds the header objects that packing slips and labels are printed from, for a batch of form
 * ids that are all of one kind: invoice, sale order or sale quote. Each method opens one flat data
 * context, walks the ids in the order given and picks the header query that matches the form kind.
 * The generic header fetch takes the interface and the concrete class it fills, so one query shape
 * serves item, service, professional and time billing layouts. Only the professional packing slip
 * also loads line and tax rows and works out subtotals; the label methods return bare headers.
 */
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Base;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Item;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Invoices.Item;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Invoices.Service;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Professional;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Invoices.Professional;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.TimeBilling;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Invoices.TimeBilling;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
	public partial class PresentationSalesRepository
    {
  #region PACKING SLIP LABLE

        /// <summary>
        /// Returns one fully loaded header per id that has a header row: its lines, its tax lines
        /// and three subtotals. Ids with no header are skipped, so the result can be shorter than
        /// FormIds.
        /// </summary>
        internal IEnumerable<IFrmProfessionalInvoiceHeader> GetProfessionalPackingSlip(IFormFilterParameters parameters)
        {
            var invoiceType = parameters.InvoiceFormType;
            var formIds = parameters.FormIds;
            var results = new List<IFrmProfessionalInvoiceHeader>();
            // One context serves every id in the batch and is disposed on every exit, including
            // the early null return.
            using (IEFFlatPresentationContext ctxFlat = this.CreateEFFlatDataContext())
            {
                foreach (var id in formIds)
                {
                    // Left unassigned on purpose: each branch below either assigns it or returns,
                    // so it is definitely assigned by the null check after the branches.
                    Reporting.Forms.Invoices.Professional.FrmProfessionalInvoiceHeader header;
                    if (invoiceType == InvoiceFormType.Invoice)
                    {
                        // FirstOrDefault keeps only the first header row for the id and gives null
                        // when there is none. The cast reaches the concrete class, whose line and
                        // tax collections are set next.
                        header = (FrmProfessionalInvoiceHeader)GetInvoiceHeader<IFrmProfessionalInvoiceHeader, FrmProfessionalInvoiceHeader>(ctxFlat, id).FirstOrDefault();
                        if (header != null)
                        {
                            // Lines and tax lines are fetched with the same id and context as the
                            // header, and only when a header was found.
                            header.ProfessionalInvoiceLines = GetProfessionalInvoiceLine(ctxFlat, id);
                            header.InvoiceTaxLines = GetInvoiceTaxLine(ctxFlat, id);
                        }
                    }
                    else if (invoiceType == InvoiceFormType.SaleOrder)
                    {
                        header = (FrmProfessionalInvoiceHeader)GetSaleOrderHeader<IFrmProfessionalInvoiceHeader, FrmProfessionalInvoiceHeader>(ctxFlat, id).FirstOrDefault();
                        if (header != null)
                        {
                            header.ProfessionalInvoiceLines = GetProfessionalSaleOrderLine(ctxFlat, id);
                            header.InvoiceTaxLines = GetSaleOrderTaxLine(ctxFlat, id);
                        }
                    }
                    else if (invoiceType == InvoiceFormType.SaleQuote)
                    {
                        header = (FrmProfessionalInvoiceHeader)GetSaleQuoteHeader<IFrmProfessionalInvoiceHeader, FrmProfessionalInvoiceHeader>(ctxFlat, id).FirstOrDefault();
                        if (header != null)
                        {
                            header.ProfessionalInvoiceLines = GetProfessionalSaleQuoteLine(ctxFlat, id);
                            header.InvoiceTaxLines = GetSaleQuoteTaxLine(ctxFlat, id);
                        }
                    }
                    else
                    {
                        // The form kind is the same for every id, so this fires on the first pass,
                        // before anything is collected. The caller then gets null instead of a
                        // list. With no ids the loop never runs, and an empty list is returned
                        // whatever the kind.
                        return null;
                    }

                    if (header != null)
                    {
                        // Only Item lines count toward the subtotals; every other line type is
                        // left out. For example, item lines with ex amounts 100 and 50 and inc
                        // amounts 110 and 55 give an ExSubtotal of 150 and an IncSubtotal of 165.
                        header.ExSubtotal = header.ProfessionalInvoiceLines.Where(s => s.LineType == InvLineType.Item).Sum(s => s.ExAmount);
                        header.IncSubtotal = header.ProfessionalInvoiceLines.Where(s => s.LineType == InvLineType.Item).Sum(s => s.IncAmount);
                        // Tax is the difference of the two item sums rather than a sum of the tax
                        // lines. In the example above it is 165 − 150 = 15.
                        header.TaxSubtotal = (header.IncSubtotal - header.ExSubtotal);

                        results.Add((IFrmProfessionalInvoiceHeader)header);
                    }
                }
                return results;
            }
        }

  #endregion

  #region ITEM LABLE

        /// <summary>
        /// Returns item-layout headers with no lines, tax lines or subtotals. A missing header is
        /// added as null, so for a known form kind the list matches FormIds one to one. An unknown
        /// kind adds nothing and gives an empty list, unlike the null returned by the packing slip.
        /// </summary>
        internal IEnumerable<IFrmItemInvoiceHeader> GetItemLabel(IFormFilterParameters parameters)
        {
            var invoiceType = parameters.InvoiceFormType;
            var formIds = parameters.FormIds;
            var results = new List<IFrmItemInvoiceHeader>();
            using (IEFFlatPresentationContext ctxFlat = this.CreateEFFlatDataContext())
            {
                foreach (var id in formIds)
                {
                    if (invoiceType == InvoiceFormType.Invoice)
                    {
                        results.Add(GetInvoiceHeader<IFrmItemInvoiceHeader, FrmItemInvoiceHeader>(ctxFlat, id).FirstOrDefault());
                    }
                    else if (invoiceType == InvoiceFormType.SaleOrder)
                    {
                        results.Add(GetSaleOrderHeader<IFrmItemInvoiceHeader, FrmItemInvoiceHeader>(ctxFlat, id).FirstOrDefault());
                    }
                    else if (invoiceType == InvoiceFormType.SaleQuote)
                    {
                        results.Add(GetSaleQuoteHeader<IFrmItemInvoiceHeader, FrmItemInvoiceHeader>(ctxFlat, id).FirstOrDefault());
                    }
                }
                return results;
            }
        }

  #endregion

  #region SERVICE LABLE

        /// <summary>
        /// Same flow as the item label, filling the service header class. The result can contain
        /// nulls for ids with no header, and is empty for an unknown form kind.
        /// </summary>
        internal IEnumerable<IFrmServiceInvoiceHeader> GetServiceLabel(IFormFilterParameters parameters)
        {
            var invoiceType = parameters.InvoiceFormType;
            var formIds = parameters.FormIds;
            var results = new List<IFrmServiceInvoiceHeader>();
            using (IEFFlatPresentationContext ctxFlat = this.CreateEFFlatDataContext())
            {
                foreach (var id in formIds)
                {
                    if (invoiceType == InvoiceFormType.Invoice)
                    {
                        results.Add(GetInvoiceHeader<IFrmServiceInvoiceHeader, FrmServiceInvoiceHeader>(ctxFlat, id).FirstOrDefault());
                    }
                    else if (invoiceType == InvoiceFormType.SaleOrder)
                    {
                        results.Add(GetSaleOrderHeader<IFrmServiceInvoiceHeader, FrmServiceInvoiceHeader>(ctxFlat, id).FirstOrDefault());
                    }
                    else if (invoiceType == InvoiceFormType.SaleQuote)
                    {
                        results.Add(GetSaleQuoteHeader<IFrmServiceInvoiceHeader, FrmServiceInvoiceHeader>(ctxFlat, id).FirstOrDefault());
                    }
                }
                return results;
            }
        }
    
  #endregion



  #region Professional Lable

        /// <summary>
        /// Runs the same header queries as the professional packing slip, but returns the headers
        /// as fetched. No lines, tax lines or subtotals are attached, and null entries are kept for
        /// ids with no header.
        /// </summary>
        internal IEnumerable<IFrmProfessionalInvoiceHeader> GetProfessionalLabel(IFormFilterParameters parameters)
        {
            var invoiceType = parameters.InvoiceFormType;
            var formIds = parameters.FormIds;
            var results = new List<IFrmProfessionalInvoiceHeader>();
            using (IEFFlatPresentationContext ctxFlat = this.CreateEFFlatDataContext())
            {
                foreach (var id in formIds)
                {
                    if (invoiceType == InvoiceFormType.Invoice)
                    {
                        results.Add(GetInvoiceHeader<IFrmProfessionalInvoiceHeader, FrmProfessionalInvoiceHeader>(ctxFlat, id).FirstOrDefault());
                    }
                    else if (invoiceType == InvoiceFormType.SaleOrder)
                    {
                        results.Add(GetSaleOrderHeader<IFrmProfessionalInvoiceHeader, FrmProfessionalInvoiceHeader>(ctxFlat, id).FirstOrDefault());
                    }
                    else if (invoiceType == InvoiceFormType.SaleQuote)
                    {
                        results.Add(GetSaleQuoteHeader<IFrmProfessionalInvoiceHeader, FrmProfessionalInvoiceHeader>(ctxFlat, id).FirstOrDefault());
                    }
                }
                return results;
            }
        }
        #endregion

  #region TimeBilling Lable

        /// <summary>
        /// Same flow again for the time billing header class. Ids are read in order, each yields at
        /// most the first matching header, and an unrecognised form kind returns an empty list.
        /// </summary>
        internal IEnumerable<IFrmTimeBillingInvoiceHeader> GetTimeBillingLabel(IFormFilterParameters parameters)
        {
            var invoiceType = parameters.InvoiceFormType;
            var formIds = parameters.FormIds;
            var results = new List<IFrmTimeBillingInvoiceHeader>();
            using (IEFFlatPresentationContext ctxFlat = this.CreateEFFlatDataContext())
            {
                foreach (var id in formIds)
                {
                    if (invoiceType == InvoiceFormType.Invoice)
                    {
                        results.Add(GetInvoiceHeader<IFrmTimeBillingInvoiceHeader, FrmTimeBillingInvoiceHeader>(ctxFlat, id).FirstOrDefault());
                    }
                    else if (invoiceType == InvoiceFormType.SaleOrder)
                    {
                        results.Add(GetSaleOrderHeader<IFrmTimeBillingInvoiceHeader, FrmTimeBillingInvoiceHeader>(ctxFlat, id).FirstOrDefault());
                    }
                    else if (invoiceType == InvoiceFormType.SaleQuote)
                    {
                        results.Add(GetSaleQuoteHeader<IFrmTimeBillingInvoiceHeader, FrmTimeBillingInvoiceHeader>(ctxFlat, id).FirstOrDefault());
                    }
                }
                return results;
            }
        }

  #endregion


    }
}
