/*
 * Builds the header-level summary of one sale for reports. It can start from raw ids or from a
 * PFBusinessEvent, PFSaleQuote or PFSaleOrder entity. Each entity constructor copies ids, dates
 * and references, turns null lookup ids into 0, and fills TaxAmount, AppliedAmount and TotalAmount
 * as AmountValue objects. BalanceDue and DiscountAmountValue are computed on each read from those
 * amounts, so they need TotalAmount, and for BalanceDue also AppliedAmount, to be set first. Only
 * the PFBusinessEvent constructor derives Status.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{
    [Serializable]
    public class RptCustomerSaleSummary : IRptCustomerSaleSummary
    {
        /// <summary>
        /// This constructor is private, so it can be called only from inside this class, and it
        /// leaves every property at its default.
        /// </summary>
        private RptCustomerSaleSummary() { }

        /// <summary>
        /// The amount properties stay null here. BalanceDue and DiscountAmountValue cannot be read
        /// until TotalAmount and AppliedAmount are assigned.
        /// </summary>
        public RptCustomerSaleSummary(int recordId, string eventId, int cardId, DateTime dateOccured)
        {
            RecordId = recordId;
            EventId = eventId;
            CardId = cardId;
            DateOccurred = dateOccured;
            IsHistoricalSale = false;
        }

        /// <summary>
        /// A null event returns at once and leaves every property at its default, including null
        /// amounts, so the BalanceDue caveat applies to such an object.
        /// </summary>
        public RptCustomerSaleSummary(PFBusinessEvent evt)
        {
            if(evt == null)
                return;

            RecordId = evt.RecordID;
            EventId = evt.Description;
            CardId = evt.CardId ?? 0;
            DateOccurred = evt.DateOccurred;
            DatePromised = evt.PromisedDate;
            ReferenceForCard = evt.ReferenceForCard;
            TaxAmount = new AmountValue(evt.CachedTaxAmount ?? 0, evt.CachedTaxAmountForeign);
            // Paid so far is applied minus allocated. With applied 150 and allocated 50, the
            // result is 100; a null allocated amount counts as 0, and a null applied amount gives 0 for the local value.
            AppliedAmount = new AmountValue((evt.AppliedAmount - (evt.AllocatedAmount ?? 0)) ?? 0, (evt.AppliedAmountForeign - evt.AllocatedAmountForeign));
            // The total includes tax. With an amount of 200 and tax of 20, the total is 220; a null
            // tax counts as 0, and a null amount gives a local total of 0.
            TotalAmount = new AmountValue((evt.CachedAmount + (evt.CachedTaxAmount ?? 0)) ?? 0,
                                                         (evt.CachedAmountForeign +
                                                         evt.CachedTaxAmountForeign));
            SalePersonId = evt.SalesPersonId ?? 0;
            ReferralSourceId = evt.ReferralSourceId ?? 0;
            CategoryId = evt.CategoryId ?? 0;
            ShippingMethodId = evt.ShippingMethodId ?? 0;
           
            // The comparison uses Value on both amounts. Example: total 220 and applied 100 gives
            // Partial; applied 250 gives OverPaid; applied 220 gives Paid.
            Status = (TotalAmount.Value > AppliedAmount.Value)
                ? SaleReportStatus.Partial
                : ((TotalAmount.Value < AppliedAmount.Value)
                       ? SaleReportStatus.OverPaid
                       : SaleReportStatus.Paid);
            
        }

        /// <summary>
        /// A quote records no payments, so AppliedAmount is fixed at zero and BalanceDue equals the
        /// total. Status is not set here and keeps its default.
        /// </summary>
        public RptCustomerSaleSummary(PFSaleQuote evt)
        {
            if (evt == null)
                return;

            RecordId = evt.RecordID;
            EventId = evt.Description;
            CardId = evt.CardId ?? 0;
            DateOccurred = evt.DateOccurred;
            DatePromised = evt.PromisedDate;
            ReferenceForCard = evt.ReferenceForCard;
            TaxAmount = new AmountValue(evt.CachedTaxAmount, evt.CachedTaxAmountForeign);
            AppliedAmount = new AmountValue(0, 0);
            TotalAmount = new AmountValue((evt.CachedAmount + evt.CachedTaxAmount),
                                          (evt.CachedAmountForeign + evt.CachedTaxAmountForeign));
            SalePersonId = evt.SalesPersonId ?? 0;
            ReferralSourceId = evt.ReferralSourceId ?? 0;
            CategoryId = evt.CategoryId ?? 0;
            ShippingMethodId = evt.ShippingMethodId ?? 0;
        }

        public RptCustomerSaleSummary(PFSaleOrder evt)
        {
            if (evt == null)
                return;

            RecordId = evt.RecordID;
            EventId = evt.Description;
            CardId = evt.CardId ?? 0;
            DateOccurred = evt.DateOccurred;
            DatePromised = evt.PromisedDate;
            ReferenceForCard = evt.ReferenceForCard;
            TaxAmount = new AmountValue(evt.CachedTaxAmount, evt.CachedTaxAmountForeign);
            // For an order, the allocated amount serves as the amount applied; a null local
            // allocation counts as 0. Status is not set here either.
            AppliedAmount = new AmountValue((evt.AllocatedAmount ?? 0), evt.AllocatedAmountForeign);
            TotalAmount = new AmountValue((evt.CachedAmount + evt.CachedTaxAmount),
                                          (evt.CachedAmountForeign + evt.CachedTaxAmountForeign));
            SalePersonId = evt.SalesPersonId ?? 0;
            ReferralSourceId = evt.ReferralSourceId ?? 0;
            CategoryId = evt.CategoryId ?? 0;
            ShippingMethodId = evt.ShippingMethodId ?? 0;
        }
        
        public int RecordId { get; private set; }
        public string EventId { get; private set; }
        public DateTime DateOccurred { get; private set; }

        public IAmount SaleAmount { get; set; }
        public decimal? SaleAmountForeign { get; set; }

        public IAmount TaxAmount { get; set; }
        /// <summary>
        /// These ...Foreign decimal properties are separate from the foreign parts inside the
        /// IAmount values. No constructor sets them, so they hold values only when assigned
        /// directly.
        /// </summary>
        public decimal? TaxAmountForeign { get; set; }

        public IAmount TotalAmount { get; set; }
        public decimal? TotalAmountForeign { get; set; }

        public IAmount AppliedAmount { get; set; }
        public decimal? AppliedAmountForeign { get; set; }

        /// <summary>
        /// Both differences are rounded to 2 places with decimal.Round's default midpoint-to-even
        /// rule. Example: 220.005 minus 0 rounds to 220.00. The result carries TotalAmount's
        /// ForeignCurrencyId.
        /// </summary>
        public IAmount BalanceDue
        {
            get
            {
                return new AmountValue(
                    decimal.Round((TotalAmount.ValueInLocalCurrency - AppliedAmount.ValueInLocalCurrency), 2),
                    decimal.Round((TotalAmount.Value - AppliedAmount.Value), 2), TotalAmount.ForeignCurrencyId);
            }
        }

        /// <summary>
        /// Null operands count as 0. Example: TotalAmountForeign 110.50 and AppliedAmountForeign
        /// null give 110.50. The result is never null, even though the type is nullable.
        /// </summary>
        public decimal? BalanceDueForeign
        {
            get
            {
                return decimal.Round((TotalAmountForeign ?? 0) - (AppliedAmountForeign ?? 0), 2);
            }
        }

        public DateTime? DueDate { get; set; }

        public DateTime? DatePromised { get; set; }
        public string ReferenceForCard { get; set; }

        public int CardId { get; private set; }
        public IRptCardSummary Card { get; set; }
        public string TaxIdNumber { get; set; }

        public decimal? Freight { get; set; }
        public decimal? FreightForeign { get; set; }
        public IAmount FreightAmountValue { get; set; }

        public decimal? DiscountAmount { get; set; }
        public decimal? DiscountAmountForeign { get; set; }

        /// <summary>
        /// When DiscountAmount is set, the result reads TotalAmount.ForeignCurrencyId, so
        /// TotalAmount must not be null. When DiscountAmount is null, the result is a zero amount
        /// with no currency id.
        /// </summary>
        public IAmount DiscountAmountValue {
            get
            {
                 return DiscountAmount != null
                            ? new AmountValue(DiscountAmount.Value, DiscountAmountForeign,
                                              TotalAmount.ForeignCurrencyId)
                            : new AmountValue(0, 0);
            }
        }

        public int SalePersonId { get; set; }
        public IRptCardSummary SalePerson { get; set; }

        public int ReferralSourceId { get; set; }
        public string ReferralSource { get; set; }
        public int CategoryId { get; set; }
        public string Category { get; set; }
        public int ShippingMethodId { get; set; }
        public string ShippingMethod { get; set; }

        public int Id { get; set; }
        /// <summary>
        /// Only the PFBusinessEvent constructor assigns Status. Every other path leaves it at the
        /// enum's default unless a caller sets it.
        /// </summary>
        public SaleReportStatus Status { get; set; }

        /// <summary>
        /// The id-based constructor sets this explicitly to false. The entity constructors leave it
        /// at the default, false.
        /// </summary>
        public bool IsHistoricalSale { get; set; }
        public IRptCurrency Currency { get; set; }
    }
}
