namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// The balance and history of a card.
    /// </summary>
    public interface ICardBalanceAndHistory
    {

        decimal CurrentBalance { get; }

        int AverageDaysToPay { get; }
    }
}
