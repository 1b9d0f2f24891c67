/*
 * Extends the sale summary row with detail fields: ship-to address, freight, discounts, memo,
 * comment, line, billing address, terms and tax data. Three constructors build it from a sale
 * event, order or quote entity. The base class copies the shared fields, and each constructor then
 * takes the terms id, memo, comment and address. Two more constructors take only ids and a date.
 * DueDate is recomputed on every read.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.API.Core;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{
    [Serializable]
    public class RptItemSaleDetail : RptItemSaleSummary,
        VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales.IRptItemSaleDetail
    {
        public RptItemSaleDetail(int recordId, string eventId, DateTime dateOccured)
            : base(recordId, eventId, dateOccured)
        {
        }

        public RptItemSaleDetail(int recordId, string eventId, SaleEventType eventType, DateTime dateOccured)
            : base(recordId, eventId, eventType, dateOccured)
        {
        }

        public RptItemSaleDetail(VALNEVIK.Huxley.Presentation.Entities.EF.PSaleEvent evt)
            : base(evt)
        {
            // Only TermsId is copied. The Term object that DueDate reads is not set by any
            // constructor here and must be assigned separately.
            TermId = evt.TermsId;
            Memo = evt.Memo;
            Comment = evt.Comment;
            ShipToAddress = evt.Address;
        }

        public RptItemSaleDetail(VALNEVIK.Huxley.Presentation.Entities.EF.PSaleOrder evt)
            : base(evt)
        {
            TermId = evt.TermsId;
            Memo = evt.Memo;
            Comment = evt.Comment;
            ShipToAddress = evt.Address;
        }

        public RptItemSaleDetail(VALNEVIK.Huxley.Presentation.Entities.EF.PSaleQuote evt)
            : base(evt)
        {
            TermId = evt.TermsId;
            Memo = evt.Memo;
            Comment = evt.Comment;
            ShipToAddress = evt.Address;
        }

        public string ShipToAddress { get; set; }

        public DateTime? DueDate
        {
            get
            {
                // A due date is produced for credited or open sales, or whenever the total still
                // exceeds the applied amount. For example, with any other status, TotalAmount 100
                // and AppliedAmount 100 give null. AppliedAmount 60 instead asks ReportHelper for
                // a date from Term's payment type, its balance-due days and DateOccurred, so Term
                // must be set in that case.
                if (Status == VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales.SaleReportStatus.Credited ||
                    Status == VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales.SaleReportStatus.Open ||
                    TotalAmount.Value > AppliedAmount.Value)
                {
                    return ReportHelper.Instance.GetDueDate(Term.PaymentType,
                                                            Term.NumberOfDaysForBalanceDue, DateOccurred);
                }
                return null;
            }
        }



        public decimal? Freight { get; set; }
        public decimal? DiscountAmount { get; set; }
        public IAmount FreightAmountValue { get; set; }
        public decimal? DiscountAmountForeign { get; set; }
        public string FreightTaxCode { get; set; }
        public decimal? FreightTaxAmount { get; set; }
        public IAmount FreightTaxAmountValue { get; set; }


        public string Memo { get; set; }
        public string Comment { get; set; }

        public IAmount Price { get; set; }
        public IAmount IncTaxTotal { get; set; }
        public IAmount IncTaxPrice { get; set; }
        public VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales.IRptItemSaleLine Line { get; set; }
        public IRptAddresses BillingAddress { get; set; }
        /// <summary>
        /// The entity constructors fill TermId, while Term is the resolved term object that DueDate
        /// dereferences.
        /// </summary>
        public int? TermId { get; set; }
        public IRptTerm Term { get; set; }
        public IAmount CreditLimit { get; set; }
        public double VolumeDiscount { get; set; }
        public string TaxIdNumber { get; set; }
        public bool IsTaxInclusive { get; set; }
        public int? ForeignCurrencyId { get; set; }
        public int? FreightTaxTransactionId { get; set; }
        public int? LineTaxTransactionId { get; set; }
    }
}
