using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Common;
using VALNEVIK.Huxley.Services.Presentation.Reporting;

namespace VALNEVIK.Huxley.Presentation.Entities.EF.Core
{
    /// <summary>
    /// Readings of the company's settings through an open entity context.
    /// </summary>
    public static class PresentationContextExtensions
    {
        /// <summary>The company's local currency; null when the company settings row is missing.</summary>
        public static RptCurrency GetLocalCurrency(this IEFPresentationContext dataContext)
        {
            return CompanySettingsHelper.GetLocalCurrency(dataContext);
        }
    }
}
