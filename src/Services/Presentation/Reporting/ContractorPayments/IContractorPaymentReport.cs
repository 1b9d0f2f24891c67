/*
 * Runs the contractor payments report for a date range and returns the transactions found. It
 * takes a factory for the flat context rather than a context, plus a toFile flag.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.ContractorPayments
{
    using System;
    using System.Collections.Generic;

    using VALNEVIK.Huxley.Presentation.API;
    using VALNEVIK.Huxley.Presentation.API.Reporting.ContractorPayments;

    public interface IContractorPaymentReport
    {
        IList<IContractorPaymentsTransaction> RunReport(Func<IEFFlatPresentationContext> dataContext, DateTime fromDate, DateTime toDate, bool toFile);
    }
}
