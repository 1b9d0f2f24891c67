/*
 * Base class for presentation repositories. It holds the company file and a factory that derived
 * classes use to create presentation data contexts.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    using VALNEVIK.Huxley.API.Core;
    using VALNEVIK.Huxley.Services.Presentation.Core;

    public class BasePresentationRepository
    {
        protected IPresentationDataContextFactory PresentationDataContextFactory;
        protected ICompanyFile CompanyFile { get; set; }

        /// <summary>
        /// Chains to the two-argument constructor, supplying a new default
        /// PresentationDataContextFactory.
        /// </summary>
        public BasePresentationRepository(ICompanyFile companyFile)
            : this(companyFile, new PresentationDataContextFactory())
        { }

        /// <summary>
        /// Lets a caller supply its own data context factory instead of the default one.
        /// </summary>
        public BasePresentationRepository(ICompanyFile companyFile, IPresentationDataContextFactory presentationDataContextFactory)
        {
            this.CompanyFile = companyFile;
            this.PresentationDataContextFactory = presentationDataContextFactory;
        }
    }
}
