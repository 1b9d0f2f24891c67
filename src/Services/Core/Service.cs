using VALNEVIK.Huxley.API.Core;

namespace VALNEVIK.Huxley.Services.Core
{
    /// <summary>
    /// The base of a service built over one company file.
    /// </summary>
    public abstract class Service
    {
        protected Service(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        public ICompanyFile CompanyFile { get; private set; }

        public IApplication Application => CompanyFile.Application;
    }
}
