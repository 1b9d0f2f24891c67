namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// How a superannuation payment was made.
    /// </summary>
    public enum PFPaymentType
    {
        /// <summary>Paid through the superannuation payment service.</summary>
        SERVICE = 1,
        /// <summary>Paid as a payroll liability.</summary>
        PAY_LIAB = 2,
        WAGES_LIAB = 3,
        PAY_ACCOUNT = 4
    }
}
