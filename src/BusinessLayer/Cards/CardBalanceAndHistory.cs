using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.BusinessLayer.Cards
{
    /// <summary>
    /// The balance and payment history of a card.
    /// </summary>
    public class CardBalanceAndHistory : ICardBalanceAndHistory
    {
        public CardBalanceAndHistory(decimal currentBalance, int averageDaysToPay)
        {
            CurrentBalance = currentBalance;
            AverageDaysToPay = averageDaysToPay;
        }

        public decimal CurrentBalance { get; }

        public int AverageDaysToPay { get; }
    }
}
