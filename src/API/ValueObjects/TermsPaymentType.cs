namespace VALNEVIK.Huxley.API.ValueObjects
{
    /// <summary>
    /// How the payment terms of a transaction count the days until payment is due.
    /// </summary>
    public enum TermsPaymentType : short
    {
        /// <summary>Cash on delivery.</summary>
        CursorToInvoice = 0,

        /// <summary>Paid before the invoice.</summary>
        PriorToInvoice = 1,

        /// <summary>Due a number of days after the invoice date.</summary>
        Days = 2,

        /// <summary>Due on a day of the month.</summary>
        DayOfMonthAfterInvoice = 3,

        /// <summary>Due a number of days after the end of the invoice month.</summary>
        NextMonth = 4,

        /// <summary>Due on a day of the month after the invoice month.</summary>
        DayOfNextMonth = 5,

        CashOnDelivery = CursorToInvoice,
        Prepaid = PriorToInvoice,
        NumberOfDayNetNumberOfDays = Days,
        NumberOfDayNetNumberOfDayAfterEOM = NextMonth,
        DiscountWithinNumberOfDaysNetNumberOfDays = 6,
        DiscountWithinNumberOfDaysNetNumberOfDaysAfterEOM = 7,
    }
}
