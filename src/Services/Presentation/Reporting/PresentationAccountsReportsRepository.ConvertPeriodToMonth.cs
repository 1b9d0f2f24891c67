/*
 * Converts a period counted from the last fiscal month into a calendar month, wrapping past
 * twelve.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationAccountsReportsRepository
    {
        private static int ConvertPeriodToMonth(int lastFiscalMonth, int period)
        {
            var month = lastFiscalMonth + period;
            if (month <= 12)
                return month;

            // Example: last fiscal month 9, period 5 gives 14, returned as 2.
            return month = month - 12;
        }
    }
}
