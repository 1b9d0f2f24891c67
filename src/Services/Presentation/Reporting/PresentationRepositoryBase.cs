using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.Core;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// Abstract base class for presentation file repositories.
    /// Provides common functionality and patterns for EF data access.
    /// </summary>
    public abstract class PresentationRepositoryBase
    {
        /// <summary>
        /// Initializes a new instance of the PresentationRepositoryBase class.
        /// </summary>
        /// <param name="companyFile">The company file context for data access.</param>
        internal PresentationRepositoryBase(ICompanyFile companyFile)
        {
            // The value is stored without a null check, so a null file reaches the factory only
            // when a context is first requested.
            CompanyFile = companyFile;
        }

        /// <summary>
        /// Gets or sets the company file context for data access operations.
        /// </summary>
        protected ICompanyFile CompanyFile { get; set; }

        /// <summary>
        /// Creates a new EF data context for the company file.
        /// </summary>
        /// <returns>An instance of IEFFlatPresentationContext configured for the company file.</returns>
        protected IEFFlatPresentationContext CreateEFFlatDataContext()
        {
            // Each call asks the factory for a context built from whatever CompanyFile holds at
            // that moment, so reassigning the property redirects only contexts created afterwards.
            // Contexts created earlier keep the file they were created with.
            return DataContextFactory.GetEFFlatContext(CompanyFile);
        }
    }
}
