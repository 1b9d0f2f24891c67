#region using

using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;

#endregion

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
	/// <summary>Represents an payroll timesheet entry for actual pay calculation</summary>
	[Serializable]
	public class RptPayrollTimesheetUnprocessed : IRptPayrollTimesheetUnprocessed
	{
		#region Implementation of IRptPayrollTimesheetUnprocessed

		/// <summary>Entry record Id</summary>
		public int Id { get; set; }

		/// <summary>Employee</summary>
		public IRptCardSummary Employee { get; set; }

		/// <summary>Employee hourly rate</summary>
		public decimal? EmpHourlyRate { get; set; }

		/// <summary>Employee weekly hours</summary>
		public decimal? EmpWeeklyHrs { get; set; }

		/// <summary>Entry date</summary>
		public DateTime EntryDate { get; set; }

		/// <summary>Payroll Category</summary>
		public string PayrollCategory { get; set; }

		/// <summary>Unpaid hours</summary>
		public decimal UnpaidHours { get; set; }

		/// <summary>Calculated amount</summary>
		public decimal CalcAmount { get; set; }

		/// <summary>Customer name</summary>
		public string CustomerName { get; set; }

		/// <summary>Activity card's identifier</summary>
		public string ActivityIdentifier { get; set; }

		/// <summary>Activity name</summary>
		public string ActivityName { get; set; }

		/// <summary>Job name</summary>
		public string JobName { get; set; }

		/// <summary>Pay frequency</summary>
		public PayFrequency PayFrequency { get; set; }

		/// <summary>Wether this entry was selected to be processed in this pay run</summary>
		public bool Selected { get; set; }

		#endregion
	}
}
