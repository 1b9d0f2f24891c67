namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The selling details of a customer card; Id is the card.
    /// </summary>
    public interface ICustomerSellingDetailsLookup : ILookupKey
    {
        int TaxCodeId { get; }

        int FreightTaxCodeId { get; }

        bool UseCustomerTaxCode { get; }

        int? IncomeAccountId { get; }

        int? SalesPersonId { get; }

        int? CommentId { get; }

        int? ShippingMethodId { get; }

        int? PriceLevelId { get; }

        decimal CreditLimit { get; }

        bool IsOnHold { get; }

        string Memo { get; }

        byte[] ChangeCtr { get; }
    }
}
