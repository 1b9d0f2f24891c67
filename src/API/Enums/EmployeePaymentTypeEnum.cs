namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// How an employee was paid.
    /// </summary>
    public enum EmployeePaymentTypeEnum
    {

    }
}
