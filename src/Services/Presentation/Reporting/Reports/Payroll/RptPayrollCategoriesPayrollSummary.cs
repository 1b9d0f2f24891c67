/*
 * A serializable report row holding one payroll category's total for a payroll summary. It carries
 * the category id, its type as an enum and as display text, the category's own description and the
 * summed amount. Values are set only through the five-argument constructor; the parameterless one
 * leaves zeros, null strings and the enum's zero value.
 */
#region using

using System;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;

#endregion

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
	/// <summary>Payroll Categories Payroll Summary</summary>
	[Serializable]
	public class RptPayrollCategoriesPayrollSummary : IRptPayrollCategoriesPayrollSummary
	{
		#region Constructors

		/// <summary>
		/// RptPayrollCategoriesPayrollSummary
		/// </summary>
		public RptPayrollCategoriesPayrollSummary()
		{
		}

		/// <summary>
		/// RptPayrollCategoriesPayrollSummary
		/// </summary>
		public RptPayrollCategoriesPayrollSummary(int catId, PayrollCategoryType catType, string catDesc, string typeDesc, decimal amt)
		{
			// catDesc becomes the category's own description and typeDesc the type's text; both
			// are strings, so swapping them at a call site compiles without error.
			PayrollCategoryId = catId;
			PayrollCategoryType = catType;
			PayrollCategoryDescription = catDesc;
			PayrollCategoryTypeDescription = typeDesc;
			Amount = amt;
		}

		#endregion

		#region Implementation of IPayrollCategoryPayrollSummary

		/// <summary>Payroll Category Id</summary>
		public int PayrollCategoryId { get; private set; }

		/// <summary>Payroll Category Type (enum)</summary>
		public PayrollCategoryType PayrollCategoryType { get; private set; }

		/// <summary>Payroll Category Type Description (string)</summary>
		public string PayrollCategoryTypeDescription { get; private set; }

		/// <summary>Payroll Desc</summary>
		public string PayrollCategoryDescription { get; private set; }

		/// <summary>Total Amount</summary>
		public decimal Amount { get; private set; }

		#endregion
	}
}
