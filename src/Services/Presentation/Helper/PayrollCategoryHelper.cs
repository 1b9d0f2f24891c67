/*
 * Turns a superannuation payroll type code and its contribution basis into a display label. Types
 * 8, 9 and 10 each go to a private switch on the basis. A null basis, any other type or an
 * unlisted basis throws InvalidOperationException, so callers never receive null.
 */
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Helper
{
    internal static class PayrollCategoryHelper
    {
        public static string GetSuperannuationContributionType(int? contributionBasis, int type)
        {
            // Checked first, so a null basis throws even when the type is also invalid.
            if (contributionBasis == null)
            {
                throw new InvalidOperationException("Superannunuation type without contribution basis value.");
            }

            int contributionValue = contributionBasis.Value;
            string contribution = null;
            
		switch(type)
	{
		case 9:
		     contribution = GetDeductionContribution(contributionValue);
		     break;
        case 10:
			contribution = GetExpenseContribution(contributionValue);
			break;
		case 8:
			contribution = GetSuperTaxableContribution(contributionValue);
			break;

	}
            if (contribution != null)
            {
                return contribution;
            }

            // Reached for types outside 8, 9 and 10, and for a known type with an unlisted basis.
            // For example, type 8 with basis 1 lands here, because only basis 0 exists for type 8.
            throw new InvalidOperationException(string.Format("Invalid contribution {0} for type {1}", contributionValue, type
                ));

        }


		private static string GetDeductionContribution(int contributionValue)
		{
			// 9 => Deduction
			switch (contributionValue)
			{
				case 0:
					return "Employee Additional (deduction)";
				case 1:
					return "Spouse (deduction)";
			}
			return null;
		}

		private static string GetExpenseContribution(int contributionValue)
		{
			// 10 => SuperExpense
			switch (contributionValue)
			{
				case 0:
					return "Employee Additional (expense)";
				case 1:
					return "Productivity (expense)";
				case 2:
					return "Redundancy (expense)";
				case 3:
					return "Superannuation Guarantee (expense)";
				
			}
			return null;
		}

		private static string GetSuperTaxableContribution(int contributionValue)
		{
			// 8 => SuperTaxable
			switch (contributionValue)
			{
				case 0:
					return "Salary Sacrifice (deduction)";
			}
			return null;
		}
	}
}
