using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API;

namespace VALNEVIK.Huxley.Services.Presentation.Core
{
    /// <summary>
    /// A wrapper class to encapsulate creating an instance of both
    /// Legacy Presentation contexts for both classical Edmx model and
    /// the LLblGen equivalent
    /// </summary>
    public class PresentationDataContextFactory : IPresentationDataContextFactory
    {
        /// <summary>
        /// Each call asks DataContextFactory for a context for the given company file, and
        /// disposing it is up to the caller.
        /// </summary>
        public IEFPresentationContext GetEFPresentationContext(ICompanyFile companyFile)
        {
            return Huxley.Presentation.Core.DataContextFactory.GetEFContext(companyFile);
        }

        public IEFFlatPresentationContext GetEFFlatPresentationContext(ICompanyFile companyFile)
        {
            return Huxley.Presentation.Core.DataContextFactory.GetEFFlatContext(companyFile);
        }
    }
}
