using System.Collections.Generic;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Services.Core;

namespace VALNEVIK.Huxley.API.Services.Entities
{
    /// <summary>
    /// Reads the tax codes of a company file.
    /// </summary>
    public interface ITaxCodeService : IService
    {
        IEnumerable<ITaxCode> GetAllItems();
    }
}
