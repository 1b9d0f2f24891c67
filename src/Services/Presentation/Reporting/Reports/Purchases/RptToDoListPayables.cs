/*
 * Holds one payable entry for a to-do list, with due and overdue dates, card and address, a
 * reference, and balance, original and paid amounts in both decimal and IAmount form.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases;
using VALNEVIK.Huxley.API.Core;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Purchases
{
	[Serializable]
	public class RptToDoListPayables : IRptToDoListPayables
	{
		#region Implementation of IRptToDoListPayables

        public int Id { get; set; }
        public string EventId { get; set; }
		public DateTime DueDate { get; set; }
		public decimal BalanceDue { get; set;}
		public IRptCardSummary Card{ get; set; }
		public IRptAddresses Address{get; set; }
		public decimal OriginalAmount{ get; set; }
		public decimal AmountPaid{get ; set;}
		public string ReferenceForCard{ get; set;}
		/// <summary>
		/// Separate from DueDate; neither date is derived from the other here.
		/// </summary>
		public DateTime OverdueDate { get; set; }
		/// <summary>
		/// IAmount versions of the decimals above. They are set separately and not kept in sync.
		/// </summary>
		public IAmount BalanceDueValue { get; set; }
		public IAmount OriginalAmountValue { get; set; }
		public IAmount AmountPaidValue { get; set; }

		#endregion 
	}
}
