namespace VALNEVIK.Huxley.API.Enums.Payroll
{
    /// <summary>
    /// How an employee is paid (the card's EmployeePaymentMethod).
    /// </summary>
    public enum PaymentMethodEmployee
    {
        DirectTransferToAccountWithThisEmployer = 0
    }
}
