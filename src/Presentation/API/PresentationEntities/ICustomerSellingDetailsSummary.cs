/*
 * Declares getters only for one customer's selling details and credit terms. It holds no logic,
 * and beyond ICustomerSellingDetailsLookup it adds billing rate, payment terms, invoice delivery
 * and layout.
 */
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.ValueObjects;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The selling details and credit terms of one customer.
    /// </summary>
    public interface ICustomerSellingDetailsSummary
    {
        decimal BillingRate { get; }

        /// <summary>
        /// The late-payment charge and the early-payment discount are double, unlike the money
        /// amounts, which are decimal.
        /// </summary>
        double ChargeForLatePayment { get; }

        decimal CreditLimit { get; }

        double DiscountForEarlyPayment { get; }

        int FreightTaxCodeId { get; }

        int? IncomeAccountId { get; }

        DocumentAction InvoiceDelivery { get; }

        InvoiceLayoutType InvoiceLayout { get; }

        bool IsOnHold { get; }

        string Memo { get; }

        int NumberOfDaysForBalanceDue { get; }

        int NumberOfDaysForDiscount { get; }

        TermsPaymentType PaymentType { get; }

        int? PriceLevelId { get; }

        /// <summary>
        /// Called CommentId in ICustomerSellingDetailsLookup.
        /// </summary>
        int? SaleCommentId { get; }

        int? SalesPersonId { get; }

        int? ShippingMethodId { get; }

        int TaxCodeId { get; }

        string TaxIdNumber { get; }

        bool UseCustomerTaxCode { get; }
    }
}
