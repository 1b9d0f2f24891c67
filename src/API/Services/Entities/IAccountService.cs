using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Services.Core;

namespace VALNEVIK.Huxley.API.Services.Entities
{
    /// <summary>
    /// Reads the accounts of a company file.
    /// </summary>
    public interface IAccountService : IService
    {
        /// <summary>The account with the identifier, or null when there is none.</summary>
        IAccount GetAccountByIdentifier(string identifier);
    }
}
