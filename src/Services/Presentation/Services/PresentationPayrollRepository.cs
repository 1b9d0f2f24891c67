/*
 * Maps employee payment event line types to the liability category and superannuation kind used
 * when presenting payroll data, and holds fixed line and event codes for the same partial class.
 * The two superannuation overloads give matching results for the same kinds of super line, so
 * either source type ends in the same categories.
 */
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Enums.Payroll;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPayrollRepository
    {
        /// <summary>
        /// Line kind codes run from 1 to 9 with no repeats, so each kind of payment event line has
        /// its own code.
        /// </summary>
        private const int EmpPaymentEventSalaryWagesLine = 1;
        private const int EmpPaymentEventTaxLine = 2;
        private const int EmpPaymentEventDeductionLine = 3;
        private const int EmpPaymentEventEntitlementLine = 4;
        private const int EmpPaymentEventExpenseLine = 5;
        private const int EmpPaymentEventHourlyWagesLine = 6;
        private const int EmpPaymentEventSuperBeforeTaxLine = 7;
        private const int EmpPaymentEventSuperAfterTaxLine = 8;
        private const int EmpPaymentEventSuperExpenseLine = 9;
        private const string nameSeparator = ", ";
        private const int EMPLOYEE_PAYMENT_EVENT = 17;
        private const int EMPLOYEE_LIABILITY_EVENT = 19;
        private const int PAYROLL_CATEGORY_TYPE_WAGES = 2;

        /// <summary>
        /// Any line type not listed, such as SalaryAndWages, falls to the default and is treated as
        /// a Deduction, the same as the two explicit deduction types.
        /// </summary>
        private static PayLiabilityType GetPayLiabilityFromLineType(EmployeePaymentEventLineType lineType)
        {
            switch (lineType)
            {
                case EmployeePaymentEventLineType.AftertaxDeductions:
                case EmployeePaymentEventLineType.PreTaxDeductions:
                    return PayLiabilityType.Deduction;

                case EmployeePaymentEventLineType.ReportableExpenseAdjustment:
                    return PayLiabilityType.NonPrintingExpense;

                // All three super line types collapse to one liability type here. The split
                // between them is kept only by GetSuperannuationTypeFromLineType.
                case EmployeePaymentEventLineType.Superannuation:
                case EmployeePaymentEventLineType.SuperAfterTax:
                case EmployeePaymentEventLineType.SuperExpenseAdjustment:
                    return PayLiabilityType.Superannuation;

                case EmployeePaymentEventLineType.Tax:
                    return PayLiabilityType.Tax;

                default:
                    return PayLiabilityType.Deduction;
            }
        }

        /// <summary>
        /// For example, SuperAfterTax gives Gross, Superannuation gives Concessional and
        /// SuperExpenseAdjustment gives Deduction.
        /// </summary>
        private static SuperannuationType GetSuperannuationTypeFromLineType(EmployeePaymentEventLineType lineType)
        {
            switch (lineType)
            {
                // These explicit None cases return the same value as the default. They list the
                // non-super types but change no result.
                case EmployeePaymentEventLineType.AftertaxDeductions:
                case EmployeePaymentEventLineType.Tax:
                case EmployeePaymentEventLineType.PreTaxDeductions:
                case EmployeePaymentEventLineType.ReportableExpenseAdjustment:
                case EmployeePaymentEventLineType.SalaryAndWages:
                case EmployeePaymentEventLineType.ThresholdedTaxableEntitlements:
                    return SuperannuationType.None;

                case EmployeePaymentEventLineType.SuperAfterTax:
                    return SuperannuationType.Gross;

                case EmployeePaymentEventLineType.Superannuation:
                    return SuperannuationType.Concessional;

                case EmployeePaymentEventLineType.SuperExpenseAdjustment:
                    return SuperannuationType.Deduction;

                default:
                    return SuperannuationType.None;
            }
        }

        /// <summary>
        /// This overload takes business event line types. SuperRemuneration here maps to
        /// Concessional, as Superannuation does in the other overload, and every other value gives
        /// None.
        /// </summary>
        private static SuperannuationType GetSuperannuationTypeFromLineType(BusinessEventLineTypes lineType)
        {
            switch (lineType)
            {
                case BusinessEventLineTypes.EmployeePaymentEventDatasetEmployeePaymentEventLineTypesSuperAfterTax:
                    return SuperannuationType.Gross;

                case BusinessEventLineTypes.EmployeePaymentEventDatasetEmployeePaymentEventLineTypesSuperRemuneration:
                    return SuperannuationType.Concessional;

                case BusinessEventLineTypes.EmployeePaymentEventDatasetEmployeePaymentEventLineTypesSuperExpenseAdjustment:
                    return SuperannuationType.Deduction;

                default:
                    return SuperannuationType.None;
            }
        }
    }
}
