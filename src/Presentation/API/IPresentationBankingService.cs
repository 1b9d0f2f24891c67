using System.Collections.Generic;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.RemittanceAdvice;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// Reads the banking forms of a company file.
    /// </summary>
    public interface IPresentationBankingService
    {
        /// <summary>The remittance advices of the refunds of customer credits named by the parameters.</summary>
        IEnumerable<IFrmRemittanceAdviceSummary> GetRemittanceAdviceCreditRefunds(IFormFilterParameters parameters);
    }
}
