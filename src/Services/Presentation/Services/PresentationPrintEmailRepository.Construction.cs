/*
 * Keeps the company file passed to the constructor and hands it to a factory to get either a
 * standard or a flat Entity Framework presentation context.
 */
using VALNEVIK.Huxley.Presentation.API;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPrintEmailRepository
    {
        public PresentationPrintEmailRepository(VALNEVIK.Huxley.API.Core.ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        /// <summary>
        /// Set only by the constructor, which does not check for null; both context helpers pass it
        /// to the factory.
        /// </summary>
        private VALNEVIK.Huxley.API.Core.ICompanyFile CompanyFile { get; set; }

        private IEFPresentationContext CreateEFDataContext()
        {
            return VALNEVIK.Huxley.Presentation.Core.DataContextFactory.GetEFContext(CompanyFile);
        }

        private IEFFlatPresentationContext CreateEFFlatDataContext()
        {
            return VALNEVIK.Huxley.Presentation.Core.DataContextFactory.GetEFFlatContext(CompanyFile);
        }
    }
}
