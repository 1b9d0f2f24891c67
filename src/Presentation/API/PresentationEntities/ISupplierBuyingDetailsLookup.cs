namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The buying details of a supplier card; Id is the card.
    /// </summary>
    public interface ISupplierBuyingDetailsLookup : ILookupKey
    {
        int TaxCodeId { get; }

        int FreightTaxCodeId { get; }

        bool UseSupplierTaxCode { get; }

        int? ExpenseAccountId { get; }

        int? CommentId { get; }

        int? ShippingMethodId { get; }

        decimal CreditLimit { get; }

        bool IsReportable { get; }

        bool? TaxablePaymentsReporting { get; }

        string Memo { get; }

        byte[] ChangeCtr { get; }
    }
}
