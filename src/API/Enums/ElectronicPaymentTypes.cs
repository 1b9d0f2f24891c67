namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// The kinds of payment that can be sent as electronic payments.
    /// </summary>
    public enum ElectronicPaymentTypes
    {
        All = 0,

        SpendMoney = 1,

        PayBills = 2,

        PayEmployees = 3
    }
}
