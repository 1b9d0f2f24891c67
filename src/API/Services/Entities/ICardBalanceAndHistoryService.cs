using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Services.Core;

namespace VALNEVIK.Huxley.API.Services.Entities
{
    /// <summary>
    /// Reads the balance and history of the cards of a company file.
    /// </summary>
    public interface ICardBalanceAndHistoryService : IService
    {
        ICardBalanceAndHistory GetItemByCardId(int cardId);
    }
}
