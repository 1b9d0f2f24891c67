namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// Business event line types by their Type code.
    /// </summary>
    public enum BusinessEventLineTypes
    {
        EmployeePaymentEventDatasetEmployeePaymentEventLineTypesSuperRemuneration = 7,
        EmployeePaymentEventDatasetEmployeePaymentEventLineTypesSuperAfterTax = 8,
        EmployeePaymentEventDatasetEmployeePaymentEventLineTypesSuperExpenseAdjustment = 9
    }
}
