/*
 * Builds the superannuation-payments-by-fund report rows for a date range. Run reads the filter's
 * type flags to decide which sources to query. FillSuper and FillLiabilities, declared with the
 * other half of this partial class, append rows to one shared results list, which is then
 * returned. GetPaymentMethod turns a numeric payment type into a short method code.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    using System;
    using System.Collections.Generic;
    using VALNEVIK.Huxley.Presentation.API;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
    using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

    public partial class GetRfSuperannuationPaymentsByFundQueryQuery : IGetRFSuperannuationPaymentsByFundQuery
    {
        private const string nameSeparator = ", ";

        public IEnumerable<IRptSuperannuationPaymentsByFund> Run(IEFFlatPresentationContext dataContext, IRptSuperannuationPaymentsFilter filter)
        {
            var results = new List<IRptSuperannuationPaymentsByFund>();
            var fromDate = filter.From;
            var toDate = filter.To;

            // A type of None means no restriction, so both sources run. With
            // Electronic|SuperLiability, both blocks also run, and the electronic rows come before
            // the liability rows in the list.
            if (filter.Type == SuperannuationPaymentsType.None || filter.Type.HasFlag(SuperannuationPaymentsType.Electronic))
            {
                FillSuper(dataContext, fromDate, toDate, results);
            }

            if (filter.Type == SuperannuationPaymentsType.None || filter.Type.HasFlag(SuperannuationPaymentsType.SuperLiability))
            {
                FillLiabilities(dataContext, fromDate, toDate, results);
            }

            return results;
        }

        /// <summary>
        /// SERVICE maps to "PS"; PAY_LIAB, WAGES_LIAB and PAY_ACCOUNT map to "PL". Any other value
        /// yields an empty string, not an error.
        /// </summary>
        private static string GetPaymentMethod(int paymentType)
        {
            var result = string.Empty;
            if (paymentType == (int)PFPaymentType.SERVICE)
            {
                result = "PS";
            }
            else if (paymentType == (int)PFPaymentType.PAY_LIAB
                     || paymentType == (int)PFPaymentType.WAGES_LIAB
                     || paymentType == (int)PFPaymentType.PAY_ACCOUNT)
            {
                result = "PL";
            }

            return result;
        }
    }
}
