/*
 * Holds one customer's selling details and credit terms as settable values, mixing enums for
 * invoice delivery, invoice layout and payment type with ids of related records.
 */
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// The selling details and credit terms of one customer.
    /// </summary>
    public class CustomerSellingDetailsSummary : ICustomerSellingDetailsSummary
    {
        public decimal BillingRate { get; set; }

        /// <summary>
        /// ChargeForLatePayment and DiscountForEarlyPayment are double while BillingRate and
        /// CreditLimit are decimal, so arithmetic mixing them needs an explicit conversion in C#.
        /// </summary>
        public double ChargeForLatePayment { get; set; }

        public decimal CreditLimit { get; set; }

        public double DiscountForEarlyPayment { get; set; }

        public int FreightTaxCodeId { get; set; }

        /// <summary>
        /// The income account, price level, sale comment, salesperson and shipping method ids may
        /// be null, whereas both tax code ids are non-nullable and so always hold a value.
        /// </summary>
        public int? IncomeAccountId { get; set; }

        public DocumentAction InvoiceDelivery { get; set; }

        public InvoiceLayoutType InvoiceLayout { get; set; }

        public bool IsOnHold { get; set; }

        public string Memo { get; set; }

        public int NumberOfDaysForBalanceDue { get; set; }

        public int NumberOfDaysForDiscount { get; set; }

        public TermsPaymentType PaymentType { get; set; }

        public int? PriceLevelId { get; set; }

        public int? SaleCommentId { get; set; }

        public int? SalesPersonId { get; set; }

        public int? ShippingMethodId { get; set; }

        public int TaxCodeId { get; set; }

        public string TaxIdNumber { get; set; }

        public bool UseCustomerTaxCode { get; set; }
    }
}
