/*
 * Runs a superannuation payments by fund query against a flat presentation context with a filter,
 * returning one report row per result.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    using System.Collections.Generic;

    using VALNEVIK.Huxley.Presentation.API;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;

    public interface IGetRFSuperannuationPaymentsByFundQuery
    {
		IEnumerable<IRptSuperannuationPaymentsByFund> Run(IEFFlatPresentationContext context, IRptSuperannuationPaymentsFilter filter);
	}
}
