#region using

using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;

#endregion

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll
{
	/// <summary>Interface for Payroll Category transactions</summary>
	[Serializable]
	internal class RptPayrollCategoryTransactions : IRptPayrollCategoryTransactions
	{
		#region Implementation of IJournal

		/// <summary>Id of Parent</summary>
		public int ParantEventId { get; set; }

		/// <summary>Journal transaction id in 1R2</summary>
		public int JournalTransactionId { get; set; }

		/// <summary>Id of Business event in 1R2</summary>
		public int BusinessEventId { get; set; }

		/// <summary>Reference</summary>
		public IRptAccountCustom Account { get; set; }

		/// <summary>Transaction Job</summary>
		public IRptJob Job { get; set; }

		/// <summary>Employee TFN</summary>
		public string TaxFileNumber { get; set; }

		/// <summary>
		/// Category summary for the transaction, separate from the PayrollCategory property further
		/// down.
		/// </summary>
		public IRptCategorySummary Category { get; set; }

		/// <summary>Employee ID</summary>
		public string IdNumber { get; set; }

		/// <summary>Transaction Prosition</summary>
		public SourceJournalTypes Source { get; set; }

		/// <summary>Transaction Date</summary>
		public DateTime Date { get; set; }

		/// <summary>Memo</summary>
		public string Memo { get; set; }

		/// <summary>True if the transaction type is a credit. Debit and Credits are mapped out in the DataAccess Layer.</summary>
		public bool IsCredit { get; set; }

		/// <summary>Transaction amount</summary>
		public decimal Amount { get; set; }

		/// <summary>Transaction Debit</summary>
		public decimal? Debit
		{
			// A debit line reports null here so a report column shows a blank rather than a zero
			// for the other side.
			get
			{
				if (IsCredit)
					return null;

				return Amount;
			}
		}

		/// <summary>Transaction Credit</summary>
		public decimal? Credit
		{
			get
			{
				// Exactly one of Debit and Credit is non-null for any transaction, and both mirror
				// Amount unchanged, so a negative Amount stays negative on whichever side IsCredit
				// selects.
				if (IsCredit)
					return Amount;

				return null;
			}
		}

		/// <summary>Job Id</summary>
		public int? JobId => Job?.Id;

		/// <summary>Session Date</summary>
		public DateTime? SessionDate { get; set; }

		/// <summary>SessionUserId</summary>
		public int SessionUserId { get; set; }

		/// <summary>
		/// Employee card summary for the transaction; may be left null by the filling service.
		/// </summary>
		public IRptCardSummary Employee { get; set; }

		/// <summary>Card identifier</summary>
		public string CardIdentifier { get; set; }

		/// <summary>Phone number of other origin.</summary>
		public string Phone { get; set; }

		/// <summary>Address of other origin</summary>
		public string Address { get; set; }

		/// <summary>Donor, Payee, Payer, Receiver, Module Segment of other origin</summary>
		public string Payee { get; set; }

		/// <summary>Payroll Category</summary>
		public IRptPayrollCategory PayrollCategory { get; set; }

		#endregion

		#region Implementation of IRptPayrollCategoryTransactions

		/// <summary>Id</summary>
		public int Id { get; set; }

		/// <summary>Parent Id</summary>
		public int? SessionId { get; set; }

		/// <summary>Event Type</summary>
		public int EventType { get; set; }

		/// <summary>Employee Expense Account</summary>
		public IRptAccountCustom ExpenseAccount { get; set; }

		/// <summary>Type of Payment Method</summary>
		public EmployeePaymentTypeEnum Method { get; set; }

		/// <summary>Job Associated</summary>
		public IList<int> JobList { get; set; }
		#endregion
	}
}
