using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// What a cash payment to a card fills in from the card; Id is the card.
    /// </summary>
    public class CashPaymentCardExtras : ICashPaymentCardExtras
    {
        public int Id { get; set; }

        public string Memo { get; set; }

        public int? ExpenseAccountId { get; set; }

        public bool? TaxablePaymentsReporting { get; set; }

        public IBankingDetailsSummary BankingDetails { get; set; }

        public byte[] ChangeCtr { get; set; }
    }
}
