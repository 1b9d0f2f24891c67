/*
 * Builds a report currency for the company's local currency from its company settings row, read
 * from either the regular or the flat presentation context. The instance method opens a context
 * for the company file, hands it to the static overload and disposes it afterwards. Both static
 * overloads map the same settings fields from different entity types, and they return null when no
 * settings row exists.
 */
#region Using

using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Entities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Common;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.API.Entities;

#endregion

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public class CompanySettingsHelper
    {
        private ICompanyFile CompanyFile { get; set; }

        public CompanySettingsHelper(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        /// <summary>
        /// Every local currency result gets these fixed values: Id 0 and an exchange rate of 1.
        /// </summary>
        private const int LocalCurrencyId = 0;
        private static readonly decimal LocalExchangeRate = 1;

        /// <summary>
        /// Each call creates a new context, and the caller must dispose it.
        /// </summary>
        IEFPresentationContext CreateDataContext()
        {
            return DataContextFactory.GetEFContext(CompanyFile);
        }

        public RptCurrency GetLocalCurrency()
        {
            // The using block disposes the context after the static overload has built the result.
            using (var dataContext = CreateDataContext())
            {
                return GetLocalCurrency(dataContext);
            }
        }

        public static RptCurrency GetLocalCurrency(IEFPresentationContext dataContext)
        {
            // SingleOrDefault gives null on an empty table and throws if the table holds more than
            // one row.
            var companySettings = dataContext.GetTable<PCompanySettings>().SingleOrDefault();

            if (companySettings != null)
            {
                // The two Internal integer fields are cast to their enums without range checks, so
                // an unknown stored number becomes an unnamed enum value.
                return new RptCurrency
                {
                    Id = LocalCurrencyId,
                    Code = companySettings.CurrencyFormatCode,
                    Description = companySettings.CurrencyFormatName,
                    Symbol = companySettings.CurrencyFormatSymbol,
                    ExchangeRate = LocalExchangeRate,
                    CurrencyFormatDecimalSymbol = companySettings.CurrencyFormatDecimalSymbol,
                    CurrencyFormatDigitGroupingSymbol = companySettings.CurrencyFormatDigitGroupingSymbol,
                    CurrencyFormatNegativeNumberFormat =
                        (CurrencyNegativeNumberFormat) companySettings.CurrencyFormatNegativeNumberFormatInternal,
                    CurrencyFormatNumberOfDigitsAfterDecimal =
                        companySettings.CurrencyFormatNumberOfDigitsAfterDecimal,
                    CurrencyFormatNumberOfDigitsInGroup =
                        companySettings.CurrencyFormatNumberOfDigitsInGroup,
                    CurrencyFormatPositionOfCurrencySymbol =
                        (CurrencyPositionOfSymbol) companySettings.CurrencyFormatPositionOfCurrencySymbolInternal
                };
            }
            // With no settings row there is no local currency, and callers get null rather than a
            // default.
            return null;
        }

        /// <summary>
        /// Does the same mapping as the overload above, but reads PFCompanySettings from the flat
        /// context, so a change to one mapping must be mirrored in the other.
        /// </summary>
        public static RptCurrency GetLocalCurrency(IEFFlatPresentationContext dataContext)
        {
            var companySettings = dataContext.GetTable<PFCompanySettings>().SingleOrDefault();

            if (companySettings != null)
            {
                return new RptCurrency
                {
                    Id = LocalCurrencyId,
                    Code = companySettings.CurrencyFormatCode,
                    Description = companySettings.CurrencyFormatName,
                    Symbol = companySettings.CurrencyFormatSymbol,
                    ExchangeRate = LocalExchangeRate,
                    CurrencyFormatDecimalSymbol = companySettings.CurrencyFormatDecimalSymbol,
                    CurrencyFormatDigitGroupingSymbol = companySettings.CurrencyFormatDigitGroupingSymbol,
                    CurrencyFormatNegativeNumberFormat =
                        (CurrencyNegativeNumberFormat) companySettings.CurrencyFormatNegativeNumberFormatInternal,
                    CurrencyFormatNumberOfDigitsAfterDecimal =
                        companySettings.CurrencyFormatNumberOfDigitsAfterDecimal,
                    CurrencyFormatNumberOfDigitsInGroup =
                        companySettings.CurrencyFormatNumberOfDigitsInGroup,
                    CurrencyFormatPositionOfCurrencySymbol =
                        (CurrencyPositionOfSymbol) companySettings.CurrencyFormatPositionOfCurrencySymbolInternal
                };
            }
            return null;
        }
    }

}
