namespace VALNEVIK.Huxley.Domain.Enums
{
    /// <summary>
    /// The basis on which an employee card is paid, as stored in EmployeePayrollDetails.EmploymentBasis.
    /// </summary>
    public enum EmploymentBasis : short
    {
        IndividualLabourHire = 1,
        Contractor = 2
    }
}
