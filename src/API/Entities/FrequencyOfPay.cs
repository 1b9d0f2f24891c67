namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// How often an employee is paid (the PayFrequency column).
    /// </summary>
    public enum FrequencyOfPay
    {
        Weekly = 1,
        Fortnightly = 2,
        Monthly = 4,
        Quarterly = 5,
        Yearly = 6
    }
}
