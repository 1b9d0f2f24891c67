using System;
using System.Globalization;
using System.Linq;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation.Helper
{
    /// <summary>
    /// Texts that several repositories write the same way, such as credit terms.
    /// </summary>
    internal static class RepositoryHelper
    {
        /// <summary>A day of the month with its ordinal suffix: 1st, 2nd, 3rd, 4th, ..., 11th, 21st.</summary>
        internal static string GetTermsDateOfMonth(int day)
        {
            var suffix = (day % 100) is 11 or 12 or 13
                ? "th"
                : (day % 10) switch { 1 => "st", 2 => "nd", 3 => "rd", _ => "th" };
            return day.ToString(CultureInfo.InvariantCulture) + suffix;
        }

        /// <summary>
        /// The terms as an invoice prints them, for example "2% 10 Net 30"; empty when the terms
        /// record is missing. The card and its type say whose terms they are and do not change
        /// the text.
        /// </summary>
        internal static string GetTermsDescription(IEFFlatPresentationContext context, int? termsId, int cardId, CardType cardType)
        {
            var term = context.GetTable<PFTerm>().FirstOrDefault(t => t.RecordID == termsId);
            if (term == null)
            {
                return string.Empty;
            }

            var discount = term.DiscountForEarlyPayment.ToString("####0.##", CultureInfo.InvariantCulture) + "% ";
            string Days(int days) => days == 0 ? string.Empty : days.ToString(CultureInfo.InvariantCulture);
            switch ((TermsPaymentType)term.PaymentType)
            {
                case TermsPaymentType.CursorToInvoice:
                    return "C.O.D.";
                case TermsPaymentType.PriorToInvoice:
                    return "Prepaid";
                case TermsPaymentType.Days:
                    return discount + Days(term.NumberOfDaysForDiscount) + " Net " + Days(term.NumberOfDaysForBalanceDue);
                case TermsPaymentType.DayOfMonthAfterInvoice:
                    return discount + GetTermsDateOfMonth(term.NumberOfDaysForDiscount) + " Net " + GetTermsDateOfMonth(term.NumberOfDaysForBalanceDue);
                case TermsPaymentType.NextMonth:
                    return discount + Days(term.NumberOfDaysForDiscount) + " Net " + Days(term.NumberOfDaysForBalanceDue) + " after EOM";
                case TermsPaymentType.DayOfNextMonth:
                    return discount + GetTermsDateOfMonth(term.NumberOfDaysForDiscount) + " Net " + GetTermsDateOfMonth(term.NumberOfDaysForBalanceDue) + " after EOM";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// A company's name, or an individual's as "Last, First" ("Last" alone without a first
        /// name).
        /// </summary>
        internal static string GetCardNameLastCommaFirst(bool isIndividual, string companyName, string lastName, string firstName)
        {
            if (!isIndividual)
            {
                return companyName;
            }

            return string.IsNullOrEmpty(firstName) ? lastName : lastName + ", " + firstName;
        }

        /// <summary>
        /// A card's name as "last, first": a company (or a card not marked as an individual) by
        /// its company name; an individual by its last name, then a comma and its first name when
        /// it has one.
        /// </summary>
        internal static string GetCardNameLastCommaFirst2(bool? isIndividual, string companyName, string name, string name2)
        {
            if (!isIndividual.GetValueOrDefault())
            {
                return companyName;
            }

            return string.IsNullOrEmpty(name2) ? name : name + ", " + name2;
        }

        /// <summary>
        /// The pay date after lastPayDate for the pay frequency (a PayFrequency value); an unknown
        /// frequency is paid monthly.
        /// </summary>
        internal static DateTime GetNextPayDate(int payFrequency, DateTime lastPayDate)
        {
            switch ((PayFrequency)payFrequency)
            {
                case PayFrequency.Weekly:
                    return lastPayDate.AddDays(7);
                case PayFrequency.Fortnightly:
                    return lastPayDate.AddDays(14);
                case PayFrequency.TwiceAMonth:
                    return lastPayDate.AddDays(15);
                case PayFrequency.Quarterly:
                    return lastPayDate.AddMonths(3);
                default:
                    return lastPayDate.AddMonths(1);
            }
        }
    }
}
