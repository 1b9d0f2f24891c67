/*
 * Serializable payment term that renders itself as a label through Term, which switches on
 * PaymentType. Two of the formats use ordinal day texts, where a day of 31 shows as "EOM"; the
 * other two use the raw day numbers, with 0 shown as blank. BuildFlat uses PaymentType and
 * NumberOfDaysForBalanceDue for due dates and Term for the label.
 */
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts
{
    using VALNEVIK.Huxley.API.ValueObjects;

    [Serializable]
    public class TransactionsTerm
    {
        public int TermId { get; set; }

        public TermsPaymentType PaymentType { get; set; }

        public int NumberOfDaysForDiscount { get; set; }

        public int NumberOfDaysForBalanceDue { get; set; }

        public decimal DiscountForEarlyPayment { get; set; }

        #region NOT MAPPED

        /// <summary>
        /// Ordinal text for the discount day.
        /// </summary>
        internal string NumberOfDaysForDiscountText
        {
            get
            {
                if (NumberOfDaysForDiscount == 31)
                    return "EOM";

                // The last digit picks the suffix; 11 to 13 take "th".
                var dealValue = (NumberOfDaysForDiscount % 100) / 10 == 1 ? 0 : NumberOfDaysForDiscount;
                int remainder;
                // Examples: 22 keeps 22, remainder 2 gives "22nd"; 12 has a tens digit of 1, so it
                // becomes 0, remainder 0 gives "12th"; 3 gives "3rd".
                Math.DivRem(dealValue, 10, out remainder);
                if (remainder == 1)
                    return NumberOfDaysForDiscount + "st";
                if (remainder == 2)
                    return NumberOfDaysForDiscount + "nd";
                return remainder == 3 ? NumberOfDaysForDiscount + "rd" : NumberOfDaysForDiscount + "th";
            }
        }

        /// <summary>
        /// Same ordinal rule as the discount text, applied to the balance-due day.
        /// </summary>
        internal string NumberOfDaysForBalanceDueText
        {
            get
            {
                if (NumberOfDaysForBalanceDue == 31)
                    return "EOM";

                // Example: 21 has a tens digit of 2, so it stays 21, remainder 1 gives "21st"; 31
                // never gets here because it returns "EOM".
                var dealValue = (NumberOfDaysForBalanceDue % 100) / 10 == 1 ? 0 : NumberOfDaysForBalanceDue;
                int remainder;
                Math.DivRem(dealValue, 10, out remainder);
                if (remainder == 1)
                    return NumberOfDaysForBalanceDue + "st";
                if (remainder == 2)
                    return NumberOfDaysForBalanceDue + "nd";
                return remainder == 3 ? NumberOfDaysForBalanceDue + "rd" : NumberOfDaysForBalanceDue + "th";
            } 
        }

        /// <summary>
        /// Any PaymentType that no case handles yields an empty string.
        /// </summary>
        public string Term
        {
            get
            {
                var term = "";
                switch (PaymentType)
                {
                    case TermsPaymentType.Prepaid:
                        term = "Prepaid";
                        break;
                    case TermsPaymentType.DiscountWithinNumberOfDaysNetNumberOfDays:
                        // "####0.##" drops trailing zeros: a discount of 2.50 with 10 and 30 days
                        // gives "2.5% 10th Net 30th".
                        term = string.Format("{0:####0.##}% {1} Net {2}", 
                                            DiscountForEarlyPayment,
                                            NumberOfDaysForDiscountText,
                                            NumberOfDaysForBalanceDueText);
                        break;
                    // Raw numbers with 0 blanked. Example: discount 0 with 0 and 30 days gives "0%
                    // Net 30 after EOM", with two spaces where the blank day sits.
                    case TermsPaymentType.DiscountWithinNumberOfDaysNetNumberOfDaysAfterEOM:
                        term = string.Format("{0:####0.##}% {1} Net {2} after EOM",
                                            DiscountForEarlyPayment, 
                                            (NumberOfDaysForDiscount.ToString() == "0") ? "" : NumberOfDaysForDiscount.ToString(),
                                            (NumberOfDaysForBalanceDue.ToString() == "0") ? "" : NumberOfDaysForBalanceDue.ToString());
                        break;
                    case TermsPaymentType.NumberOfDayNetNumberOfDays:
                        term = string.Format("{0:####0.##}% {1} Net {2}",
                                            DiscountForEarlyPayment, 
                                            (NumberOfDaysForDiscount.ToString() == "0") ? "" : NumberOfDaysForDiscount.ToString(),
                                            (NumberOfDaysForBalanceDue.ToString() == "0") ? "" : NumberOfDaysForBalanceDue.ToString());
                        break;
                    // Ordinal texts here, so 31 days renders as "EOM" inside the label.
                    case TermsPaymentType.NumberOfDayNetNumberOfDayAfterEOM:
                        term = string.Format("{0:####0.##}% {1} Net {2} after EOM",
                                            DiscountForEarlyPayment,
                                            NumberOfDaysForDiscountText,
                                            NumberOfDaysForBalanceDueText);
                        break;
                    case TermsPaymentType.CashOnDelivery:
                        term = "C.O.D.";
                        break;
                }

                return term;
            }
        } 

        #endregion

    }
}
