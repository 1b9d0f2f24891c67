/*
 * Maps currency records from two entity types, or from loose id, code, name and rate values, into
 * report currency objects, copying the name into Description and the manual exchange rate into
 * ExchangeRate. The ToRptCurrency overloads give a blank RptCurrency when there is no source,
 * while ToRptCurrencyOrNull returns null so callers can tell a missing currency apart.
 */
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Common;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation.Helper
{
    internal static class RptCurrencyHelper
    {
        /// <summary>
        /// Converts a PCurrency entity into an RptCurrency if supplied.  The regular Null check will occur.
        /// </summary>
        /// <param name="currency">The PCurrency.</param>
        /// <returns>An RptCurrency (we never return a null) object with the relevant fields copied.</returns>
        public static RptCurrency ToRptCurrency(this PCurrency currency)
        {
            var rptCurrency = new RptCurrency();

            if (currency != null)
            {
                rptCurrency.Id = currency.RecordID;
                rptCurrency.Code = currency.Code;
                rptCurrency.Description = currency.Name;
                rptCurrency.ExchangeRate = currency.ManualExchangeRate;
            }

            return rptCurrency;
        }

        public static RptCurrency ToRptCurrency(int? id, string code, string name, decimal? manualExchangeRate)
        {
            var rptCurrency = new RptCurrency();

            // Only id decides whether anything is copied, so a null id yields a blank object even
            // when code, name or rate are supplied.
            if (id != null)
            {
                rptCurrency.Id = id.Value;
                rptCurrency.Code = code;
                rptCurrency.Description = name;
                // A null rate becomes zero: (5, "EUR", "Euro", null) gives ExchangeRate 0.
                rptCurrency.ExchangeRate = manualExchangeRate.GetValueOrDefault();
            }

            return rptCurrency;
        }

        public static RptCurrency ToRptCurrency(this PFCurrency currency)
        {
            // Reuses the nullable mapping and swaps in a blank object only when the input is null.
            return currency.ToRptCurrencyOrNull() ?? new RptCurrency();
        }

        public static RptCurrency ToRptCurrencyOrNull(this PFCurrency currency)
        {
            if (currency == null)
                return null;

            return new RptCurrency
            {
                Id = currency.RecordID,
                Code = currency.Code,
                Description = currency.Name,
                ExchangeRate = currency.ManualExchangeRate
            };
        }
    }
}
