/*
 * Carries an employee's payroll settings as plain settable properties with no logic of its own.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Lookups
{
    /// <summary>
    /// The payroll details of an employee card.
    /// </summary>
    public class EmployeePayrollDetailsLookup : IEmployeePayrollDetailsLookup
    {
        public int Id { get; set; }

        public int EmployeeId { get; set; }

        /// <summary>
        /// Held as a raw int rather than an enum, as PayFrequency is, so callers map the codes
        /// themselves.
        /// </summary>
        public int PayBasis { get; set; }

        public decimal AnnualSalary { get; set; }

        public decimal HourlyRate { get; set; }

        public int PayFrequency { get; set; }

        public int WagesExpenseAccountId { get; set; }

        public byte[] ChangeCtr { get; set; }
    }
}
