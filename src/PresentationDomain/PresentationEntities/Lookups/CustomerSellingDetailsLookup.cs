/*
 * Carries a customer card's default selling settings as plain settable properties with no logic of
 * its own.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// The selling details of a customer card; Id is the card.
    /// </summary>
    public class CustomerSellingDetailsLookup : ICustomerSellingDetailsLookup
    {
        public int Id { get; set; }

        /// <summary>
        /// Non-nullable, so an unset tax code reads as 0 here and in FreightTaxCodeId, while the
        /// optional ids below read as null.
        /// </summary>
        public int TaxCodeId { get; set; }

        public int FreightTaxCodeId { get; set; }

        public bool UseCustomerTaxCode { get; set; }

        public int? IncomeAccountId { get; set; }

        public int? SalesPersonId { get; set; }

        public int? CommentId { get; set; }

        public int? ShippingMethodId { get; set; }

        public int? PriceLevelId { get; set; }

        public decimal CreditLimit { get; set; }

        public bool IsOnHold { get; set; }

        public string Memo { get; set; }

        public byte[] ChangeCtr { get; set; }
    }
}
