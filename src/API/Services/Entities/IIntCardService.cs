using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Services.Core;

namespace VALNEVIK.Huxley.API.Services.Entities
{
    /// <summary>
    /// Reads the cards of a company file.
    /// </summary>
    public interface IIntCardService : IService
    {
        ICard GetItemById(int id);
    }
}
