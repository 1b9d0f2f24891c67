#region Using Directives

using System;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Payroll;
#endregion Using Directives

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Payroll
{
	/// <summary>
	/// FrmPaymentSummaryETP
	/// </summary>
	[Serializable]
	public class FrmPaymentSummaryETP : IFrmPaymentSummaryETP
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
		/// Gets or sets the tax file number.
		/// </summary>
		/// <value>
		/// The tax file number.
		/// </value>
		public string TaxFileNumber { get; set; }
		/// <summary>
		/// Gets or sets the total tax withheld.
		/// </summary>
		/// <value>
		/// The total tax withheld.
		/// </value>
		public decimal TotalTaxWithheld { get; set; }
		/// <summary>
		/// Gets or sets the taxable component.
		/// </summary>
		/// <value>
		/// The taxable component.
		/// </value>
		public decimal TaxableComponent { get; set; }
		/// <summary>
		/// Gets or sets the taxfree component.
		/// </summary>
		/// <value>
		/// The taxfree component.
		/// </value>
		public decimal TaxfreeComponent { get; set; }
		/// <summary>
		/// Gets or sets the date of payment.
		/// </summary>
		/// <value>
		/// The date of payment.
		/// </value>
		public DateTime DateOfPayment { get; set; }
		/// <summary>
		/// Gets or sets a value indicating whether this instance is transitional.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is transitional; otherwise, <c>false</c>.
		/// </value>
		public bool IsTransitional { get; set; }
		/// <summary>
		/// Gets or sets a value indicating whether this instance is from early income year.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is from early income year; otherwise, <c>false</c>.
		/// </value>
		public bool IsFromEarlyIncomeYear { get; set; }
		/// <summary>
		/// Gets or sets the death benefit.
		/// </summary>
		/// <value>
		/// The death benefit.
		/// </value>
		public int DeathBenefit { get; set; }
		/// <summary>
		/// Gets or sets the etp code.
		/// </summary>
		/// <value>
		/// The etp code.
		/// </value>
		public string EtpCode { get; set; }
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
