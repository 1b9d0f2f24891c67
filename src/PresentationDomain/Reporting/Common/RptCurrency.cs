using System;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Common
{
    /// <summary>
    /// A currency as a report shows it, with the format its amounts are printed in.
    /// </summary>
    [Serializable]
    public class RptCurrency : IRptCurrency
    {
        public int Id { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }

        public string Symbol { get; set; }

        public decimal ExchangeRate { get; set; }

        public string CurrencyFormatDecimalSymbol { get; set; }

        public string CurrencyFormatDigitGroupingSymbol { get; set; }

        public CurrencyNegativeNumberFormat CurrencyFormatNegativeNumberFormat { get; set; }

        public int CurrencyFormatNumberOfDigitsAfterDecimal { get; set; }

        public int CurrencyFormatNumberOfDigitsInGroup { get; set; }

        public CurrencyPositionOfSymbol CurrencyFormatPositionOfCurrencySymbol { get; set; }
    }
}
