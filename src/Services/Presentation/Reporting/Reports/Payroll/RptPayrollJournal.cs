#region using

using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;

#endregion

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
	/// <summary>
	/// Defines a Payroll Journal in ARLive.
	/// </summary>
	[Serializable]
	public class RptPayrollJournal : IRptPayrollJournal
	{
		#region IRptPayrollJournal Members

		/// <summary>
		/// Payroll Transaction ID
		/// </summary>
		public int TransId { get; set; }

		/// <summary>
		/// Payroll Transaction Date
		/// </summary>
		public DateTime TransDate { get; set; }

		/// <summary>
		/// Card id of the employee the journal line belongs to.
		/// </summary>
		public int CardId { get; set; }

		/// <summary>
		/// Employee first name
		/// </summary>
		public string EmployeeFirstName { get; set; }

		/// <summary>
		/// Employee last name
		/// </summary>
		public string EmployeeSurame { get; set; }

		/// <summary>
		/// Employee identifier/code
		/// </summary>
		public string EmployeeIdentifier { get; set; }

		/// <summary>
		/// Employee Tax File Number
		/// </summary>
		public string EmployeeTfn { get; set; }

		/// <summary>
		/// Employee cheque number for the pay run
		/// </summary>
		public string ChequeNo { get; set; }

		/// <summary>
		/// Line id within the payroll transaction; one TransId can carry several lines.
		/// </summary>
		public int LineId { get; set; }

		/// <summary>
		/// The account of the payroll journal
		/// </summary>
		public IRptAccountBase Acct { get; set; }

		/// <summary>
		/// The amount of the payroll journal
		/// </summary>
		public decimal? Amount { get; set; }

		/// <summary>
		/// Is the payroll journal a credit posting
		/// </summary>
		public bool IsCreditPosting { get; set; }

		/// <summary>
		/// The job associated with the payroll journal
		/// </summary>
		public IRptJob Job { get; set; }

		/// <summary>
		/// Payroll Category Custom List 1
		/// </summary>
		public string CustomList1 { get; set; }

		/// <summary>
		/// Payroll Category Custom List 2
		/// </summary>
		public string CustomList2 { get; set; }

		/// <summary>
		/// Payroll Category Custom List 3
		/// </summary>
		public string CustomList3 { get; set; }

		/// <summary>
		/// Identifier of the journal entry, separate from EmployeeIdentifier and the account's own
		/// identifier.
		/// </summary>
		public string Identifier { get; set; }

		#endregion
	}
}
