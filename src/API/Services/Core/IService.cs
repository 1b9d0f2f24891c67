using VALNEVIK.Huxley.API.Core;

namespace VALNEVIK.Huxley.API.Services.Core
{
    /// <summary>
    /// A service built by the application over one company file.
    /// </summary>
    public interface IService
    {
        IApplication Application { get; }

        ICompanyFile CompanyFile { get; }
    }
}
