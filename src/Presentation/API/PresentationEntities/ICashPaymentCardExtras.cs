namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// What a cash payment to a card fills in from the card; Id is the card.
    /// </summary>
    public interface ICashPaymentCardExtras : ILookupKey
    {
        string Memo { get; }

        int? ExpenseAccountId { get; }

        bool? TaxablePaymentsReporting { get; }

        /// <summary>Null when the card has no banking detail lines.</summary>
        IBankingDetailsSummary BankingDetails { get; }

        /// <summary>The highest change counter of the card and the records read with it.</summary>
        byte[] ChangeCtr { get; }
    }
}
