#region Using Directives

using System;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Payroll;
#endregion Using Directives

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Payroll
{
	/// <summary>
	/// FrmPaymentSummary
	/// </summary>
	[Serializable]
	public class FrmPaymentSummary : IFrmPaymentSummary
	{
		#region Public Properties

		/// <summary>
		/// Gets or sets the id.
		/// </summary>
		/// <value>
		/// The id.
		/// </value>
		public int Id { get; set; }
		/// <summary>
		/// Gets or sets the payment summary session id.
		/// </summary>
		/// <value>
		/// The payment summary session id.
		/// </value>
		public int PaymentSummarySessionId { get; set; }
		/// <summary>
		/// Gets or sets the payer trading name.
		/// </summary>
		/// <value>
		/// The payer trading name.
		/// </value>
		public string PayerTradingName { get; set; }
		/// <summary>
		/// Gets or sets the name of the payer company.
		/// </summary>
		/// <value>
		/// The name of the payer company.
		/// </value>
		public string PayerCompanyName { get; set; }
		/// <summary>
		/// Gets or sets the payer abn.
		/// </summary>
		/// <value>
		/// The payer abn.
		/// </value>
		public string PayerAbn { get; set; }
		/// <summary>
		/// Gets or sets the payer abn branch.
		/// </summary>
		/// <value>
		/// The payer abn branch.
		/// </value>
		public int PayerAbnBranch { get; set; }
		/// <summary>
		/// Gets or sets the payer authorised signatory.
		/// </summary>
		/// <value>
		/// The payer authorised signatory.
		/// </value>
		public string PayerAuthorisedSignatory { get; set; }
		/// <summary>
		/// Gets or sets the name of the company.
		/// </summary>
		/// <value>
		/// The name of the company.
		/// </value>
		public string CompanyName { get; set; }
		/// <summary>
		/// Gets or sets the name1.
		/// </summary>
		/// <value>
		/// The name1.
		/// </value>
		public string Name1 { get; set; }
		/// <summary>
		/// Gets or sets the name2.
		/// </summary>
		/// <value>
		/// The name2.
		/// </value>
		public string Name2 { get; set; }
		/// <summary>
		/// Gets or sets a value indicating whether this instance is individual.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is individual; otherwise, <c>false</c>.
		/// </value>
		public bool IsIndividual { get; set; }
		/// <summary>
		/// Gets or sets the tax file number.
		/// </summary>
		/// <value>
		/// The tax file number.
		/// </value>
		public string TaxFileNumber { get; set; }
		/// <summary>
		/// Gets or sets the payroll year.
		/// </summary>
		/// <value>
		/// The payroll year.
		/// </value>
		public int PayrollYear { get; set; }
		/// <summary>
		/// Gets or sets the street.
		/// </summary>
		/// <value>
		/// The street.
		/// </value>
		public string Street { get; set; }
		/// <summary>
		/// Gets or sets the city.
		/// </summary>
		/// <value>
		/// The city.
		/// </value>
		public string City { get; set; }
		/// <summary>
		/// Gets or sets the state.
		/// </summary>
		/// <value>
		/// The state.
		/// </value>
		public string State { get; set; }
		/// <summary>
		/// Gets or sets the postal code.
		/// </summary>
		/// <value>
		/// The postal code.
		/// </value>
		public string PostalCode { get; set; }
		/// <summary>
		/// Gets or sets the country.
		/// </summary>
		/// <value>
		/// The country.
		/// </value>
		public string Country { get; set; }
		/// <summary>
		/// Gets or sets the start date.
		/// </summary>
		/// <value>
		/// The start date.
		/// </value>
		public DateTime? StartDate { get; set; }
		/// <summary>
		/// Gets or sets the termination date.
		/// </summary>
		/// <value>
		/// The termination date.
		/// </value>
		public DateTime? TerminationDate { get; set; }
		/// <summary>
		/// Gets or sets the lum sum payments a termination.
		/// </summary>
		/// <value>
		/// The lum sum payments a termination.
		/// </value>
		public decimal LumpSumPaymentsATermination { get; set; }
		/// <summary>
		/// Gets or sets the lum sum payments a redundancy.
		/// </summary>
		/// <value>
		/// The lum sum payments a redundancy.
		/// </value>
		public decimal LumpSumPaymentsARedundancy { get; set; }
		/// <summary>
		/// Gets or sets the lum sum payments b.
		/// </summary>
		/// <value>
		/// The lum sum payments b.
		/// </value>
		public decimal LumpSumPaymentsB { get; set; }
		/// <summary>
		/// Gets or sets the lum sum payments d.
		/// </summary>
		/// <value>
		/// The lum sum payments d.
		/// </value>
		public decimal LumpSumPaymentsD { get; set; }
		/// <summary>
		/// Gets or sets the lum sum payments e1.
		/// </summary>
		/// <value>
		/// The lum sum payments e1.
		/// </value>
		public decimal LumpSumPaymentsE1 { get; set; }
		/// <summary>
		/// Gets or sets the lum sum payments e2.
		/// </summary>
		/// <value>
		/// The lum sum payments e2.
		/// </value>
		public decimal LumpSumPaymentsE2 { get; set; }
		/// <summary>
		/// Gets or sets the lum sum payments e3.
		/// </summary>
		/// <value>
		/// The lum sum payments e3.
		/// </value>
		public decimal LumpSumPaymentsE3 { get; set; }
		/// <summary>
		/// Gets or sets the lum sum payments e1 desc.
		/// </summary>
		/// <value>
		/// The lum sum payments e1 desc.
		/// </value>
		public string LumpSumPaymentsE1Desc { get; set; }
		/// <summary>
		/// Gets or sets the lum sum payments e2 desc.
		/// </summary>
		/// <value>
		/// The lum sum payments e2 desc.
		/// </value>
		public string LumpSumPaymentsE2Desc { get; set; }
		/// <summary>
		/// Gets or sets the lum sum payments e3 desc.
		/// </summary>
		/// <value>
		/// The lum sum payments e3 desc.
		/// </value>
		public string LumpSumPaymentsE3Desc { get; set; }
		/// <summary>
		/// Gets or sets the cdep.
		/// </summary>
		/// <value>
		/// The cdep.
		/// </value>
		public decimal CDEP { get; set; }
		/// <summary>
		/// Gets or sets the fringe benefit.
		/// </summary>
		/// <value>
		/// The fringe benefit.
		/// </value>
		public decimal FringeBenefit { get; set; }
		/// <summary>
		/// Gets or sets the exempt fringe benefit.
		/// </summary>
		/// <value>
		/// The exempt fringe benefit.
		/// </value>
		public decimal ExemptFringeBenefit { get; set; }
		/// <summary>
		/// Gets or sets the superannuation.
		/// </summary>
		/// <value>
		/// The superannuation.
		/// </value>
		public decimal Superannuation { get; set; }
		/// <summary>
		/// Gets or sets the gross.
		/// </summary>
		/// <value>
		/// The gross.
		/// </value>
		public decimal Gross { get; set; }
		/// <summary>
		/// Gets or sets the total tax withheld.
		/// </summary>
		/// <value>
		/// The total tax withheld.
		/// </value>
		public decimal TotalTaxWithheld { get; set; }
		/// <summary>
		/// Gets or sets the exempt foreign income.
		/// </summary>
		/// <value>
		/// The exempt foreign income.
		/// </value>
		public decimal ExemptForeignIncome { get; set; }
		/// <summary>
		/// Gets or sets the allowance desc.
		/// </summary>
		/// <value>
		/// The allowance desc.
		/// </value>
		public string[] AllowanceDesc { get; set; }
		/// <summary>
		/// Gets or sets the allowance.
		/// </summary>
		/// <value>
		/// The allowance.
		/// </value>
		public decimal[] Allowance { get; set; }
		/// <summary>
		/// Gets or sets the work place giving desc.
		/// </summary>
		/// <value>
		/// The work place giving desc.
		/// </value>
		public string[] WorkPlaceGivingDesc { get; set; }
		/// <summary>
		/// Gets or sets the work place giving.
		/// </summary>
		/// <value>
		/// The work place giving.
		/// </value>
		public decimal[] WorkPlaceGiving { get; set; }
		/// <summary>
		/// Gets or sets the deduction desc.
		/// </summary>
		/// <value>
		/// The deduction desc.
		/// </value>
		public string[] DeductionDesc { get; set; }
		/// <summary>
		/// Gets or sets the deduction.
		/// </summary>
		/// <value>
		/// The deduction.
		/// </value>
		public decimal[] Deduction { get; set; }
		/// <summary>
		/// Gets or sets a value indicating whether this instance is working holiday maker.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is working holiday maker; otherwise, <c>false</c>.
		/// </value>
		public bool IsWorkingHolidayMaker { get; set; }
		/// <summary>
		/// Gets or sets the uid.
		/// </summary>
		/// <value>
		/// The uid.
		/// </value>
		public Guid? Uid { get; set; }
		#endregion
	}
}
