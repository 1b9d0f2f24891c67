using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.ContractorPayments;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// Reports the payments made to contractors: the taxable payments of a period, and the annual
    /// report file.
    /// </summary>
    public interface IContractorPaymentsService : IService
    {
        /// <summary>The text of the taxable payments annual report file of the settings' financial year.</summary>
        string GenerateATOFileContent(string productName, ITaxablePaymentSettings taxablePaymentSettings);

        /// <summary>Each supplier's taxable payments between the two dates.</summary>
        IList<IContractorPaymentsTransaction> RunReport(DateTime fromDate, DateTime toDate);
    }
}
