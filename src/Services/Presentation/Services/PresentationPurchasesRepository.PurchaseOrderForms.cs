/*
 * Builds the data for printed purchase order forms in three layouts (item, service and
 * professional) and works out payment due dates from payment terms. Each Get…PurchaseOrder method
 * opens one flat data context for the whole call. For every requested form id, it loads a header,
 * lines and tax lines from the invoice (event), order or quote source that the form type selects.
 * It then derives ex-tax, inc-tax and tax subtotals from those lines and the header totals.
 * GetDueDate is a separate static calculation that the other methods here do not call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.PurchaseOrders;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.PurchaseOrders;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.API.ValueObjects;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPurchasesRepository
    {
        /// <summary>
        /// Returns the due date for a payment term of the given type, counted from dateOccurred;
        /// numberOfDays is a day count or a day of the month, depending on the type. Any type the
        /// switch does not list falls through to dateOccurred itself.
        /// </summary>
        internal static DateTime GetDueDate(TermsPaymentType type, int numberOfDays, DateTime dateOccurred)
        {
            // Adding one month keeps the result inside the next calendar month even from the 31st:
            // from 31 Jan it gives 28 or 29 Feb. This makes daysInNextMonth the true length of
            // that month.
            var nextMonthDate = dateOccurred.AddMonths(1);
            var lastDayOfCurrentMonth = DateUtility.GetLastDayOfThisMonth(dateOccurred);
            var daysInCurrentMonth = DateTime.DaysInMonth(dateOccurred.Year, dateOccurred.Month);
            var daysInNextMonth = DateTime.DaysInMonth(nextMonthDate.Year, nextMonthDate.Month);
            var dueNumberOfDays = numberOfDays;

            switch (type)
            {
                // Plain offsets: 10 Mar with 30 days gives 9 Apr. The COD and prepaid types use
                // the same arithmetic.
                case TermsPaymentType.Days:
                case TermsPaymentType.CursorToInvoice:
                case TermsPaymentType.PriorToInvoice:
                    return dateOccurred.AddDays(dueNumberOfDays);

                // Zero means the last day of the invoice's own month.
                case TermsPaymentType.DayOfMonthAfterInvoice:
                    if (dueNumberOfDays == 0)
                    {
                        return lastDayOfCurrentMonth;
                    }

                    // A day already passed this month rolls into next month, capped at that
                    // month's length. Invoiced 20 Jan with day 15 gives 31 Jan + 15 = 15 Feb.
                    // Invoiced 31 Jan 2023 with day 30 gives 31 Jan + min(30, 28) = 28 Feb.
                    if (dueNumberOfDays < dateOccurred.Day)
                    {
                        return lastDayOfCurrentMonth.AddDays(Math.Min(dueNumberOfDays, daysInNextMonth));
                    }

                    // A day still ahead (or today) stays in this month, clamped to its length.
                    // Invoiced 10 Feb 2023 with day 31 gives 28, so 10 Feb + 18 = 28 Feb; a day
                    // equal to today returns dateOccurred.
                    if (dueNumberOfDays > daysInCurrentMonth)
                    {
                        dueNumberOfDays = daysInCurrentMonth;
                    }

                    return dateOccurred.AddDays(dueNumberOfDays - dateOccurred.Day);

                // Counts days past the end of this month with no clamp, so 30 from 31 Jan 2023
                // lands on 2 Mar. Zero becomes the full next month, that is, its last day.
                case TermsPaymentType.NextMonth:
                    if (dueNumberOfDays == 0)
                    {
                        dueNumberOfDays = daysInNextMonth;
                    }

                    return lastDayOfCurrentMonth.AddDays(dueNumberOfDays);

                // A day of next month, where zero or anything beyond that month's length means its
                // last day. Invoiced 15 Jan 2023 with day 31 gives 31 Jan + 28 = 28 Feb.
                case TermsPaymentType.DayOfNextMonth:
                    if (dueNumberOfDays == 0 || dueNumberOfDays > daysInNextMonth)
                    {
                        dueNumberOfDays = daysInNextMonth;
                    }

                    return lastDayOfCurrentMonth.AddDays(dueNumberOfDays);
            }

            return dateOccurred;
        }

        /// <summary>
        /// Builds one item-layout form per id in parameters.FormIds, in that order, all read
        /// through a single data context disposed at the end.
        /// </summary>
        internal IEnumerable<IFrmItemPurchaseOrder> GetItemPurchaseOrder(IFormFilterParameters parameters)
        {
            var forms = parameters.FormIds;
            var purchaseOrderFormType = parameters.PurchaseOrderFormType;

            var result = new List<IFrmItemPurchaseOrder>();

            using (var dataContext = CreateEfFlatDataContext())
            {
                foreach (var form in forms)
                {
                    // Stays zero unless the order branch adds hybrid service lines; it is added
                    // into the ex-tax subtotals below, so other form types keep only their own
                    // line sums.
                    decimal? taxSubtotalQuoteLine = 0;
                    decimal? taxSubtotalForeignQuoteLine = 0;

                    FrmItemPurchaseOrder purchase;

                    if (purchaseOrderFormType == PurchaseOrderFormType.PurchaseItemInvoice)
                    {
                        purchase = GetPurchaseEventHeader<FrmItemPurchaseOrder>(dataContext, form);
                        purchase.PurchaseOrderLines = GetItemPurchaseEventLine(dataContext, form, purchase.ForeignCurrencyId);
                        purchase.TaxLines = GetPurchaseEventTaxLine(dataContext, form, purchase.ForeignCurrencyId);
                    }
                    else if (purchaseOrderFormType == PurchaseOrderFormType.PurchaseItemOrder)
                    {
                        purchase = GetPurchaseOrderHeader<FrmItemPurchaseOrder>(dataContext, form);
                        purchase.PurchaseOrderLines = GetItemPurchaseOrderLine(dataContext, form, purchase.ForeignCurrencyId);

                        //Hybrid item lines
                        var hybridItemPurchaseOrderLines = new List<IFrmItemPurchaseOrderLine>();
                        // On orders, service lines fetched in item-line shape are kept as hybrid
                        // lines when their type is Normal. A null or empty fetch leaves an empty
                        // hybrid list rather than null.
                        var serviceLineAsItemLine = GetServicePurchaseOrderLineAsItemLine(dataContext, form, purchase.ForeignCurrencyId);
                        if (serviceLineAsItemLine != null && serviceLineAsItemLine.Any())
                        {
                            hybridItemPurchaseOrderLines.AddRange(serviceLineAsItemLine.Where(s => s.LineType == PurchaseLineType.Normal));
                        }
                        purchase.PurchaseOrderHybridLines = hybridItemPurchaseOrderLines;

                        // Normal hybrid lines count towards the ex-tax subtotal but not towards
                        // TotalQty, which sums only PurchaseOrderLines.
                        taxSubtotalQuoteLine = purchase.PurchaseOrderHybridLines.Where(s => s.LineType == PurchaseLineType.Normal).Sum(s => s.ExAmount);
                        taxSubtotalForeignQuoteLine = purchase.PurchaseOrderHybridLines.Where(s => s.LineType == PurchaseLineType.Normal).Sum(s => s.ExAmountForeign);

                        purchase.TaxLines = GetPurchaseOrderTaxLine(dataContext, form, purchase.ForeignCurrencyId);
                    }
                    else if (purchaseOrderFormType == PurchaseOrderFormType.PurchaseItemQuote)
                    {
                        purchase = GetPurchaseQuoteHeader<FrmItemPurchaseOrder>(dataContext, form);
                        purchase.PurchaseOrderLines = GetItemPurchaseQuoteLine(dataContext, form, purchase.ForeignCurrencyId);
                        purchase.TaxLines = GetPurchaseQuoteTaxLine(dataContext, form, purchase.ForeignCurrencyId);
                    }
                    else
                    {
                        // The form type is the same for every id, so an unsupported type returns
                        // on the first pass with an empty list.
                        return result;
                    }

                    // TotalQty counts every line, while the ex-tax subtotals take only Normal
                    // lines.
                    purchase.TotalQty = purchase.PurchaseOrderLines.Sum(s => s.QtyUnits);
                    purchase.ExSubtotal = purchase.PurchaseOrderLines.Where(s => s.LineType == PurchaseLineType.Normal).Sum(s => s.ExAmount) + taxSubtotalQuoteLine;
                    purchase.ExSubtotalForeign = purchase.PurchaseOrderLines.Where(s => s.LineType == PurchaseLineType.Normal).Sum(s => s.ExAmountForeign) + taxSubtotalForeignQuoteLine;
                    // Inc-tax subtotal is the header total less inc-tax freight, and tax is the
                    // difference from the ex-tax subtotal. For example, Total 1100 and IncFreight
                    // 110 give 990; with an ex subtotal of 900, tax is 90. The foreign-currency
                    // figures follow the same steps.
                    purchase.IncSubtotal = purchase.Total - purchase.IncFreight;
                    purchase.IncSubtotalForeign = purchase.TotalForeign - purchase.IncFreightForeign;
                    purchase.TaxSubtotal = purchase.IncSubtotal - purchase.ExSubtotal;
                    purchase.TaxSubtotalForeign = purchase.IncSubtotalForeign - purchase.ExSubtotalForeign;
                    // The printed COD and Prepaid boxes get "X" when the term's payment type
                    // matches and stay blank otherwise.
                    purchase.COD = purchase.Term.PaymentType == TermsPaymentType.CursorToInvoice ? "X" : string.Empty;
                    purchase.Prepaid = purchase.Term.PaymentType == TermsPaymentType.PriorToInvoice ? "X" : string.Empty;

                    result.Add(purchase);
                }

                return result;
            }
        }

        /// <summary>
        /// Same flow as the item form but with service lines and no hybrid lines. The ex-tax
        /// subtotal therefore comes from this form's Normal lines alone.
        /// </summary>
        internal IEnumerable<IFrmServicePurchaseOrder> GetServicePurchaseOrder(IFormFilterParameters parameters)
        {
            var forms = parameters.FormIds;
            var purchaseOrderFormType = parameters.PurchaseOrderFormType;

            var result = new List<IFrmServicePurchaseOrder>();

            using (var dataContext = CreateEfFlatDataContext())
            {
                foreach (var form in forms)
                {
                    FrmServicePurchaseOrder purchase;

                    if (purchaseOrderFormType == PurchaseOrderFormType.PurchaseItemInvoice)
                    {
                        purchase = GetPurchaseEventHeader<FrmServicePurchaseOrder>(dataContext, form);
                        purchase.PurchaseOrderLines = GetServicePurchaseEventLine(dataContext, form, purchase.ForeignCurrencyId);
                        purchase.TaxLines = GetPurchaseEventTaxLine(dataContext, form, purchase.ForeignCurrencyId);
                    }
                    else if (purchaseOrderFormType == PurchaseOrderFormType.PurchaseItemOrder)
                    {
                        purchase = GetPurchaseOrderHeader<FrmServicePurchaseOrder>(dataContext, form);
                        purchase.PurchaseOrderLines = GetServicePurchaseOrderLine(dataContext, form, purchase.ForeignCurrencyId);
                        purchase.TaxLines = GetPurchaseOrderTaxLine(dataContext, form, purchase.ForeignCurrencyId);
                    }
                    else if (purchaseOrderFormType == PurchaseOrderFormType.PurchaseItemQuote)
                    {
                        purchase = GetPurchaseQuoteHeader<FrmServicePurchaseOrder>(dataContext, form);
                        purchase.PurchaseOrderLines = GetServicePurchaseQuoteLine(dataContext, form, purchase.ForeignCurrencyId);
                        purchase.TaxLines = GetPurchaseQuoteTaxLine(dataContext, form, purchase.ForeignCurrencyId);
                    }
                    else
                    {
                        // Reached on the first id for an unsupported form type, giving an empty
                        // list.
                        return result;
                    }

                    // Only Normal lines make up the ex-tax subtotal; the tax subtotal is then what
                    // remains of the freight-free total.
                    purchase.ExSubtotal = purchase.PurchaseOrderLines.Where(s => s.LineType == PurchaseLineType.Normal).Sum(s => s.ExAmount);
                    purchase.ExSubtotalForeign = purchase.PurchaseOrderLines.Where(s => s.LineType == PurchaseLineType.Normal).Sum(s => s.ExAmountForeign);
                    purchase.IncSubtotal = purchase.Total - purchase.IncFreight;
                    purchase.IncSubtotalForeign = purchase.TotalForeign - purchase.IncFreightForeign;
                    purchase.TaxSubtotal = purchase.IncSubtotal - purchase.ExSubtotal;
                    purchase.TaxSubtotalForeign = purchase.IncSubtotalForeign - purchase.ExSubtotalForeign;

                    result.Add(purchase);
                }

                return result;
            }
        }

        /// <summary>
        /// Same flow with professional lines, but with no foreign-currency handling: null is passed
        /// as the currency and only home-currency subtotals are set.
        /// </summary>
        internal IEnumerable<IFrmProfessionalPurchaseOrder> GetProfessionalPurchaseOrder(IFormFilterParameters parameters)
        {
            var forms = parameters.FormIds;
            var purchaseOrderFormType = parameters.PurchaseOrderFormType;

            var result = new List<IFrmProfessionalPurchaseOrder>();

            using (var dataContext = CreateEfFlatDataContext())
            {
                foreach (var form in forms)
                {
                    FrmProfessionalPurchaseOrder purchase;
                    if (purchaseOrderFormType == PurchaseOrderFormType.PurchaseItemInvoice)
                    {
                        purchase = GetPurchaseEventHeader<FrmProfessionalPurchaseOrder>(dataContext, form);
                        // A missing header ends the whole call with null, dropping any forms
                        // already built for earlier ids.
                        if (purchase == null) return null;
                        purchase.PurchaseOrderLines = GetProfessionalPurchaseEventLine(dataContext, form);
                        purchase.TaxLines = GetPurchaseEventTaxLine(dataContext, form, null);
                    }
                    else if (purchaseOrderFormType == PurchaseOrderFormType.PurchaseItemOrder)
                    {
                        purchase = GetPurchaseOrderHeader<FrmProfessionalPurchaseOrder>(dataContext, form);
                        if (purchase == null) return null;
                        purchase.PurchaseOrderLines = GetProfessionalPurchaseOrderLine(dataContext, form);
                        purchase.TaxLines = GetPurchaseOrderTaxLine(dataContext, form, null);
                    }
                    else if (purchaseOrderFormType == PurchaseOrderFormType.PurchaseItemQuote)
                    {
                        purchase = GetPurchaseQuoteHeader<FrmProfessionalPurchaseOrder>(dataContext, form);
                        if (purchase == null) return null;
                        purchase.PurchaseOrderLines = GetProfessionalPurchaseQuoteLine(dataContext, form);
                        purchase.TaxLines = GetPurchaseQuoteTaxLine(dataContext, form, null);
                    }
                    else
                    {
                        return result;
                    }

                    // Ex-tax from Normal lines, inc-tax as total less inc-tax freight, and tax as
                    // their difference, all in home currency.
                    purchase.ExSubtotal = purchase.PurchaseOrderLines.Where(s => s.LineType == PurchaseLineType.Normal).Sum(s => s.ExAmount);
                    purchase.IncSubtotal = purchase.Total - purchase.IncFreight;
                    purchase.TaxSubtotal = purchase.IncSubtotal - purchase.ExSubtotal;

                    result.Add(purchase);
                }

                return result;
            }
        }
    }
}
