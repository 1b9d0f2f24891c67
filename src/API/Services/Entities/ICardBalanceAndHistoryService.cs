using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Services.Core;

namespace VALNEVIK.Huxley.API.Services.Entities
{
    /// <summary>
    /// Reads the balances and payment history of cards.
    /// </summary>
    public interface ICardBalanceAndHistoryService : IService
    {
        ICardBalanceAndHistory GetItemByCardId(int cardId);
    }
}
