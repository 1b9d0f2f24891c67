/*
 * Creates either the presentation EF context or the flat presentation EF context for a given
 * company file.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Core
{
    using VALNEVIK.Huxley.API.Core;
    using VALNEVIK.Huxley.Presentation.API;
    
    public interface IPresentationDataContextFactory
    {
        IEFPresentationContext GetEFPresentationContext(ICompanyFile companyFile);

        IEFFlatPresentationContext GetEFFlatPresentationContext(ICompanyFile companyFile);
    }
}
