using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.API.Services.Core
{
    /// <summary>
    /// Reads the preferences of a company file.
    /// </summary>
    public interface ICompanyPreferencesService : IService
    {
        ICompanyPreferences GetPreferences();
    }
}
