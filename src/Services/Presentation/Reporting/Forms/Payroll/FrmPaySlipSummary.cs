#region Using Directives

using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Payroll;
using VALNEVIK.Huxley.Presentation.API;
#endregion Using Directives

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Payroll
{
	/// <summary>
	/// FrmPaySlipSummary
	/// </summary>
	[Serializable]
	public class FrmPaySlipSummary : IFrmPaySlipSummary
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
		/// Gets or sets the name of the company.
		/// </summary>
		/// <value>
		/// The name of the company.
		/// </value>
		public string CompanyName { get; set; }
		/// <summary>
		/// Gets or sets the abn.
		/// </summary>
		/// <value>
		/// The abn.
		/// </value>
		public string ABN { get; set; }
		/// <summary>
		/// Gets or sets the name.
		/// </summary>
		/// <value>
		/// The name.
		/// </value>
		public string Name { get; set; }
		/// <summary>
		/// Gets or sets the cheque number.
		/// </summary>
		/// <value>
		/// The cheque number.
		/// </value>
		public string ChequeNumber { get; set; }
		/// <summary>
		/// Gets or sets the payment date.
		/// </summary>
		/// <value>
		/// The payment date.
		/// </value>
		public DateTime PaymentDate { get; set; }
		/// <summary>
		/// Gets or sets the annual salary.
		/// </summary>
		/// <value>
		/// The annual salary.
		/// </value>
		public decimal AnnualSalary { get; set; }
		/// <summary>
		/// Gets or sets the pay period start.
		/// </summary>
		/// <value>
		/// The pay period start.
		/// </value>
		public DateTime PayPeriodStart { get; set; }
		/// <summary>
		/// Gets or sets the pay period end.
		/// </summary>
		/// <value>
		/// The pay period end.
		/// </value>
		public DateTime PayPeriodEnd { get; set; }
		/// <summary>
		/// Gets or sets the gross pay.
		/// </summary>
		/// <value>
		/// The gross pay.
		/// </value>
		public decimal GrossPay { get; set; }
		/// <summary>
		/// Gets or sets the net pay.
		/// </summary>
		/// <value>
		/// The net pay.
		/// </value>
		public decimal NetPay { get; set; }
		/// <summary>
		/// Gets or sets the hourly rate.
		/// </summary>
		/// <value>
		/// The hourly rate.
		/// </value>
		public decimal HourlyRate { get; set; }
		/// <summary>
		/// Gets or sets the super fund.
		/// </summary>
		/// <value>
		/// The super fund.
		/// </value>
		public string SuperFund { get; set; }
		/// <summary>
		/// Gets or sets the type of the classification.
		/// </summary>
		/// <value>
		/// The type of the classification.
		/// </value>
		public string ClassificationType { get; set; }
		/// <summary>
		/// Gets or sets the pay slip lines.
		/// </summary>
		/// <value>
		/// The pay slip lines.
		/// </value>
		public IEnumerable<IFrmPaySlipLines> PaySlipLines { get; set; }
		/// <summary>
		/// Gets or sets the employee id.
		/// </summary>
		/// <value>
		/// The employee id.
		/// </value>
		public int EmployeeId { get; set; }
		/// <summary>
		/// Gets or sets the abn branch.
		/// </summary>
		/// <value>
		/// The abn branch.
		/// </value>
		public string ABNBranch { get; set; }
		/// <summary>
		/// Gets or sets the ACN.
		/// </summary>
		/// <value>
		/// The ACN.
		/// </value>
		public string ACN { get; set; }
		/// <summary>
		/// Gets or sets the first account amount.
		/// </summary>
		/// <value>
		/// The first account amount.
		/// </value>
		public decimal? FirstAccountAmount { get; set; }
		/// <summary>
		/// Gets or sets the name of the first account.
		/// </summary>
		/// <value>
		/// The name of the first account.
		/// </value>
		public string FirstAccountName { get; set; }
		/// <summary>
		/// Gets or sets the first account number.
		/// </summary>
		/// <value>
		/// The first account number.
		/// </value>
		public string FirstAccountNumber { get; set; }
		/// <summary>
		/// Gets or sets the first account BSB number.
		/// </summary>
		/// <value>
		/// The first account BSB number.
		/// </value>
		public string FirstAccountBSBNumber { get; set; }
		/// <summary>
		/// Gets or sets the second account amount.
		/// </summary>
		/// <value>
		/// The second account amount.
		/// </value>
		public decimal? SecondAccountAmount { get; set; }
		/// <summary>
		/// Gets or sets the name of the second account.
		/// </summary>
		/// <value>
		/// The name of the second account.
		/// </value>
		public string SecondAccountName { get; set; }
		/// <summary>
		/// Gets or sets the second account number.
		/// </summary>
		/// <value>
		/// The second account number.
		/// </value>
		public string SecondAccountNumber { get; set; }
		/// <summary>
		/// Gets or sets the second account BSB number.
		/// </summary>
		/// <value>
		/// The second account BSB number.
		/// </value>
		public string SecondAccountBSBNumber { get; set; }
		/// <summary>
		/// Gets or sets the third account amount.
		/// </summary>
		/// <value>
		/// The third account amount.
		/// </value>
		public decimal? ThirdAccountAmount { get; set; }
		/// <summary>
		/// Gets or sets the name of the third account.
		/// </summary>
		/// <value>
		/// The name of the third account.
		/// </value>
		public string ThirdAccountName { get; set; }
		/// <summary>
		/// Gets or sets the third account number.
		/// </summary>
		/// <value>
		/// The third account number.
		/// </value>
		public string ThirdAccountNumber { get; set; }
		/// <summary>
		/// Gets or sets the third account BSB number.
		/// </summary>
		/// <value>
		/// The third account BSB number.
		/// </value>
		public string ThirdAccountBSBNumber { get; set; }

		/// <summary>
		/// Gets or sets the notes from card.
		/// </summary>
		/// <value>
		/// The notes from card.
		/// </value>
		public string NotesFromCard { get; set; }
		/// <summary>
		/// Gets or sets the payment method.
		/// </summary>
		/// <value>
		/// The payment method.
		/// </value>
		public string PaymentMethod { get; set; }
		/// <summary>
		/// Gets or sets the sales tax number.
		/// </summary>
		/// <value>
		/// The sales tax number.
		/// </value>
		public string SalesTaxNumber { get; set; }
		/// <summary>
		/// Gets or sets the statement text.
		/// </summary>
		/// <value>
		/// The statement text.
		/// </value>
		public string StatementText { get; set; }
		/// <summary>
		/// Gets or sets the category.
		/// </summary>
		/// <value>
		/// The category.
		/// </value>
		public string Category { get; set; }
		/// <summary>
		/// Gets or sets the frequency.
		/// </summary>
		/// <value>
		/// The frequency.
		/// </value>
		public string Frequency { get; set; }
		/// <summary>
		/// Gets or sets the memo.
		/// </summary>
		/// <value>
		/// The memo.
		/// </value>
		public string Memo { get; set; }
		/// <summary>
		/// Gets or sets the payee.
		/// </summary>
		/// <value>
		/// The payee.
		/// </value>
		public string Payee { get; set; }
		/// <summary>
		/// Gets or sets the employee member number.
		/// </summary>
		/// <value>
		/// The employee member number.
		/// </value>
		public string EmployeeMemberNumber { get; set; }
		/// <summary>
		/// Gets or sets the employer member number.
		/// </summary>
		/// <value>
		/// The employer member number.
		/// </value>
		public string EmployerMemberNumber { get; set; }
		/// <summary>
		/// Gets or sets the uid.
		/// </summary>
		/// <value>
		/// The uid.
		/// </value>
		public Guid? Uid { get; set; }

		/// <summary>
		/// Gets or sets the STP employment basis.
		/// </summary>
		/// <value>
		/// The STP employment basis.
		/// </value>
		public StpEmploymentBasis? StpEmploymentBasis { get; set; }

		/// <summary>
		/// Gets or sets the employment status.
		/// </summary>
		/// <value>
		/// The employment status.
		/// </value>
		public EmploymentStatus EmploymentStatus { get; set; }
		#endregion
	}

}
