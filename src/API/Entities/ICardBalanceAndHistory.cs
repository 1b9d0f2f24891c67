namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// The current balance and payment history of a card.
    /// </summary>
    public interface ICardBalanceAndHistory
    {
        decimal CurrentBalance { get; }

        int AverageDaysToPay { get; }
    }
}
