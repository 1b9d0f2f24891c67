using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationTimeBillingReportsRepository
    {
        /// <summary>
        /// Trims and upper-cases the value, and pads numeric values to 8 digits.
        /// </summary>
        internal string ConvFormatIfIsDigital(string value)
        {
            var digitalValue = value.Trim().ToUpper();

            if (StringUtility.IsDigit(digitalValue))
            {
                // Parsing as int drops leading zeros and re-pads, so "42" becomes "00000042";
                // digit strings above int.MaxValue throw OverflowException.
                digitalValue = int.Parse(digitalValue).ToString("0000000#");
            }

            return digitalValue;
        }
    }
}
