/*
 * Base for presentation services: it keeps the company file and passes that file's application, or
 * null, to ServiceBase.
 */
namespace VALNEVIK.Huxley.Presentation.Core
{
    using Huxley.BusinessLayer.Framework.Core;
    using Huxley.API.Core;
    using Huxley.API.Services.Core;

    public class PresentationServiceBase : ServiceBase, Huxley.API.Services.Core.IService
    {
        public ICompanyFile CompanyFile { get; private set; }

        protected PresentationServiceBase(ICompanyFile cf)
            : base(cf?.Application)
        {
            this.CompanyFile = cf;
        }
    }
}
