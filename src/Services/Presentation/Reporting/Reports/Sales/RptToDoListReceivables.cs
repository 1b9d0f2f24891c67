/*
 * Holds one receivable entry for a to-do list, with due and overdue dates, card, address, a
 * reference, and balance, original and paid amounts as IAmount values only.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;
using VALNEVIK.Huxley.API.Core;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{
	[Serializable]
    public class RptToDoListReceivables : IRptToDoListReceivables
	{
		#region Implementation of IRptToDoListReceivables

        public int Id { get; set; }
        public string EventId { get; set; }
		public DateTime DueDate { get; set; }
		/// <summary>
		/// Unlike the payables row, this has no decimal version, so callers read the value through
		/// IAmount.
		/// </summary>
		public IAmount BalanceDue { get; set;}
		public IRptCardSummary Card{ get; set; }
		public IRptAddresses Address{get; set; }
		public IAmount OriginalAmount{ get; set; }
		public IAmount AmountPaid{get ; set;}
		public string ReferenceForCard{ get; set;}
		public DateTime OverdueDate { get; set; }

				#endregion
	}
}
