using System;
using VALNEVIK.Huxley.API.ValueObjects;

namespace VALNEVIK.Huxley.BusinessLayer.ValueObjects
{
    /// <summary>
    /// Works out due dates from credit terms.
    /// </summary>
    public static class TermVOExtensions
    {
        /// <summary>
        /// The date on which the balance of a transaction dated dateOccurred falls due under the
        /// terms. A payment type without a rule below gives the transaction date.
        /// </summary>
        public static DateTime GetDueDate(this TermVO term, DateTime dateOccurred)
        {
            DateTime date = dateOccurred.Date;
            DateTime monthEnd = new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
            DateTime nextMonth = date.AddMonths(1);
            int daysInMonth = DateTime.DaysInMonth(date.Year, date.Month);
            int daysInNextMonth = DateTime.DaysInMonth(nextMonth.Year, nextMonth.Month);
            int days = term.NumberOfDaysForBalanceDue;

            switch (term.PaymentType)
            {
                case TermsPaymentType.Days:
                    // A plain count of days from the transaction date.
                    return date.AddDays(days);
                case TermsPaymentType.DayOfMonthAfterInvoice:
                    // The given day of the month: of this month while it is still to come, else of
                    // the next month; 0 is the end of this month.
                    if (days == 0)
                    {
                        return monthEnd;
                    }

                    if (days < date.Day)
                    {
                        return monthEnd.AddDays(Math.Min(days, daysInNextMonth));
                    }

                    return date.AddDays(Math.Min(days, daysInMonth) - date.Day);
                case TermsPaymentType.NextMonth:
                    // Days after the end of the month; 0 is the end of the next month.
                    return monthEnd.AddDays(days == 0 ? daysInNextMonth : days);
                case TermsPaymentType.DayOfNextMonth:
                    // Days after the end of the month, at most to the end of the next month.
                    return monthEnd.AddDays(days == 0 || days > daysInNextMonth ? daysInNextMonth : days);
                default:
                    // Cash on delivery and prepaid terms fall due on the transaction date.
                    return date;
            }
        }
    }
}
