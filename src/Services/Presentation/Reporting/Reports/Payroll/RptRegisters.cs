/*
 * Payroll register rows. RptRegisterSummary holds one employee's totals by kind and computes net
 * pay from them. RptRegisterDetail holds one payroll category's amounts and hours in five fixed
 * period slots. The summary's write-only employee properties forward their values into the
 * Employee card, so Employee must be set to an RptCardSummary before any of them are assigned.
 */
#region using

using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Cards;

#endregion

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
	[Serializable]
	class RptRegisterSummary : IRptRegisterSummary
	{
		#region Implementation of IRptRegisterSummary

		public int Id { get; set; }

		public decimal Wages { get; set; }

		public decimal Deductions { get; set; }

		public decimal Taxes { get; set; }

		public decimal Expenses { get; set; }

		public decimal Entitlements { get; set; }

		public decimal NetPay
		{
			// Only deductions and taxes are subtracted; Expenses and Entitlements do not affect
			// it. With wages 1000, deductions 150, taxes 200 and expenses 50, NetPay is 650.
			get { return Wages - Deductions - Taxes; }
		}

		#endregion

		#region IRptRegisterBase Members

		public IRptCardSummary Employee { get; set; }

		public string EmployeeIdentifier
		{
			// Write-only: the value is stored on the Employee object, not here. A null Employee
			// throws NullReferenceException, and any other IRptCardSummary implementation throws
			// InvalidCastException. The same holds for each setter below.
			set { ((RptCardSummary)Employee).Identifier = value; }
		}

		public string EmployeeCustomList1
		{
			set { ((RptCardSummary)Employee).CustomList1 = value; }
		}

		public string EmployeeCustomList2
		{
			set { ((RptCardSummary)Employee).CustomList2 = value; }
		}

		public string EmployeeCustomList3
		{
			set { ((RptCardSummary)Employee).CustomList3 = value; }
		}

		/// <summary>
		/// Gets or sets the employee custom field1.
		/// </summary>
		/// <value>The employee custom field1.</value>
		public string EmployeeCustomField1
		{
			set { ((RptCardSummary)Employee).CustomField1 = value; }
		}

		/// <summary>
		/// Gets or sets the employee custom field2.
		/// </summary>
		/// <value>The employee custom field2.</value>
		public string EmployeeCustomField2
		{
			set { ((RptCardSummary)Employee).CustomField2 = value; }
		}

		/// <summary>
		/// Gets or sets the employee custom field3.
		/// </summary>
		/// <value>The employee custom field3.</value>
		public string EmployeeCustomField3
		{
			set { ((RptCardSummary)Employee).CustomField3 = value; }
		}

		#endregion
	}

	[Serializable]
	class RptRegisterDetail : IRptRegisterDetail
	{
		#region Implementation of IRptRegisterDetail

		public int Id { get; set; }

		public IRptPayrollCategory PayrollCategory { get; set; }

		/// <summary>
		/// The five periods are separate nullable properties rather than a collection; a slot that
		/// is never set reads as null, not zero.
		/// </summary>
		public decimal? Period1Amount { get; set; }

		public decimal? Period2Amount { get; set; }

		public decimal? Period3Amount { get; set; }

		public decimal? Period4Amount { get; set; }

		public decimal? Period5Amount { get; set; }

		public decimal? Period1Hours { get; set; }

		public decimal? Period2Hours { get; set; }

		public decimal? Period3Hours { get; set; }

		public decimal? Period4Hours { get; set; }

		public decimal? Period5Hours { get; set; }

		public bool IsEntitlement { get; set; }

		public int EmpPayDtlsId { get; set; }

		#endregion

		#region IRptRegisterBase Members

		public IRptCardSummary Employee { get; set; }

		#endregion
	}
}
