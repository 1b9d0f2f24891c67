/*
 * Carries a supplier card's default buying settings as plain settable properties with no logic of
 * its own.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// The buying details of a supplier card; Id is the card.
    /// </summary>
    public class SupplierBuyingDetailsLookup : ISupplierBuyingDetailsLookup
    {
        public int Id { get; set; }

        public int TaxCodeId { get; set; }

        public int FreightTaxCodeId { get; set; }

        public bool UseSupplierTaxCode { get; set; }

        public int? ExpenseAccountId { get; set; }

        public int? CommentId { get; set; }

        public int? ShippingMethodId { get; set; }

        public decimal CreditLimit { get; set; }

        public bool IsReportable { get; set; }

        /// <summary>
        /// Three states, true, false or null for not set, unlike the plain IsReportable flag above;
        /// CashPaymentCardExtras holds it the same way.
        /// </summary>
        public bool? TaxablePaymentsReporting { get; set; }

        public string Memo { get; set; }

        public byte[] ChangeCtr { get; set; }
    }
}
