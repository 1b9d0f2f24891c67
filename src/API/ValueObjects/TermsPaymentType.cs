namespace VALNEVIK.Huxley.API.ValueObjects
{
    /// <summary>
    /// How the payment terms of a transaction count the days until payment is due.
    /// </summary>
    public enum TermsPaymentType : short
    {
        CashOnDelivery = 0,
        Prepaid = 1,
        NumberOfDayNetNumberOfDays = 2,
        NumberOfDayNetNumberOfDayAfterEOM = 3,
        DiscountWithinNumberOfDaysNetNumberOfDays = 4,
        DiscountWithinNumberOfDaysNetNumberOfDaysAfterEOM = 5,
    }
}
