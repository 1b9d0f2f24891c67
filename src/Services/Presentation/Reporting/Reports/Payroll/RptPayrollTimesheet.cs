using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
	/// <summary>
	/// Payroll timesheet entry details
	/// </summary>
	[Serializable]
	public class RptPayrollTimesheet : IRptPayrollTimesheet
	{
		#region IRptPayrollTimesheet Members

		/// <summary>
		/// Gets or sets the parent id.
		/// </summary>
		/// <value>The parent id.</value>
		public int ParentId { get; set; }

		/// <summary>
		/// Gets or sets the entry id.
		/// </summary>
		/// <value>The entry id.</value>
		public int EntryId { get; set; }

		/// <summary>
		/// Gets or sets the emp id.
		/// </summary>
		/// <value>The emp id.</value>
		public int EmpId { get; set; }

		/// <summary>
		/// Gets or sets the name of the emp.
		/// </summary>
		/// <value>The name of the emp.</value>
		public string EmpName { get; set; }

		/// <summary>
		/// Gets or sets the identifier.
		/// </summary>
		/// <value>The identifier.</value>
		public string EmpIdentifier { get; set; }

		/// <summary>
		/// Gets or sets the entry date.
		/// </summary>
		/// <value>The entry date.</value>
		public DateTime EntryDate { get; set; }

		/// <summary>
		/// Gets or sets the type of the entry.
		/// </summary>
		/// <value>The type of the entry.</value>
		public IRptPayrollCategory PayrollCategory { get; set; }

		/// <summary>
		/// Gets or sets the name of the activity.
		/// </summary>
		/// <value>The name of the activity.</value>
		public string ActivityName { get; set; }

		/// <summary>
		/// Gets or sets the name of the job.
		/// </summary>
		/// <value>The name of the job.</value>
		public string JobName { get; set; }

		/// <summary>
		/// Gets or sets the customer ID.
		/// </summary>
		/// <value>The customer ID.</value>
		public int? CustomerID { get; set; }

		/// <summary>
		/// Gets or sets the name of the customer.
		/// </summary>
		/// <value>The name of the customer.</value>
		public string CustomerName { get; set; }

		/// <summary>
		/// Gets or sets the notes.
		/// </summary>
		/// <value>The notes.</value>
		public string Notes { get; set; }

		/// <summary>
		/// Gets or sets the start stop description.
		/// </summary>
		/// <value>The start stop description.</value>
		public string StartStopDescription { get; set; }

		/// <summary>
		/// Gets or sets the hours.
		/// </summary>
		/// <value>The hours.</value>
		public decimal? Hours { get; set; }

		/// <summary>
		/// Gets or sets the entry identifier.
		/// </summary>
		/// <value>The entry identifier.</value>
		public int EntryIdentifier { get; set; }

		/// <summary>
		/// Gets or sets the billable hours for monday.
		/// </summary>
		/// <value>The Mon hours.</value>
		public decimal? MonHours { get; set; }

		/// <summary>
		/// Gets or sets the billable hours for tuesday.
		/// </summary>
		/// <value>The Tue hours.</value>
		public decimal? TueHours { get; set; }

		/// <summary>
		/// Gets or sets the billable hours for wednesday.
		/// </summary>
		/// <value>The Wed hours.</value>
		public decimal? WedHours { get; set; }

		/// <summary>
		/// Gets or sets the billable hours for thursday.
		/// </summary>
		/// <value>The Thur hours.</value>
		public decimal? ThurHours { get; set; }

		/// <summary>
		/// Gets or sets the billable hours for friday.
		/// </summary>
		/// <value>The Fri hours.</value>
		public decimal? FriHours { get; set; }

		/// <summary>
		/// Gets or sets the billable hours for saturday.
		/// </summary>
		/// <value>The Sat hours.</value>
		public decimal? SatHours { get; set; }

		/// <summary>
		/// Gets or sets the billable hours for sunday.
		/// </summary>
		/// <value>The Sun hours.</value>
		public decimal? SunHours { get; set; }

		/// <summary>
		/// Gets or sets the first day.
		/// </summary>
		/// <value>The first day.</value>
		public DayOfWeek FirstDay { get; set; }

		/// <summary>
		/// Gets or sets the custom list 1.
		/// </summary>
		/// <value>The custom list 1.</value>
		public string CustomList1 { get; set; }

		/// <summary>
		/// Gets or sets the custom list 2.
		/// </summary>
		/// <value>The custom list 2.</value>
		public string CustomList2 { get; set; }

		/// <summary>
		/// Gets or sets the custom list 3.
		/// </summary>
		/// <value>The custom list 3.</value>
		public string CustomList3 { get; set; }

		/// <summary>
		/// Gets or sets the start date.
		/// </summary>
		/// <value>The start date.</value>
		public DateTime StartDate { get; set; }

		/// <summary>
		/// Gets or sets the end date.
		/// </summary>
		/// <value>The end date.</value>
		public DateTime EndDate { get; set; }

		/// <summary>
		/// Identifier of the timesheet line, separate from EmpIdentifier and the numeric
		/// EntryIdentifier.
		/// </summary>
		public string Identifier { get; set; }

		/// <summary>Job ID</summary>
		public int? JobId { get; set; }

		#endregion
	}
}
