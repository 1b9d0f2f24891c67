using System;

namespace VALNEVIK.Huxley.Utilities
{
    /// <summary>
    /// Payroll register months and employee names.
    /// </summary>
    public static class PayrollUtility
    {
        /// <summary>
        /// The month of the payroll year that the date falls in, as the registers number them:
        /// July is 1 and June is 12.
        /// </summary>
        public static int GetPayrollCategoryRegisterNumber(DateTime date)
        {
            return date.Month >= 7 ? date.Month - 6 : date.Month + 6;
        }

        /// <summary>The first word of the given names ("Mary Anne" gives "Mary").</summary>
        public static string FirstGivenName(string givenNames)
        {
            var names = SplitNames(givenNames);
            return names.Length > 0 ? names[0] : givenNames;
        }

        /// <summary>The words after the first one ("Mary Anne Jo" gives "Anne Jo"), or an empty string.</summary>
        public static string SecondGivenName(string givenNames)
        {
            var names = SplitNames(givenNames);
            return names.Length > 1 ? string.Join(" ", names, 1, names.Length - 1) : string.Empty;
        }

        private static string[] SplitNames(string givenNames)
        {
            return (givenNames ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
