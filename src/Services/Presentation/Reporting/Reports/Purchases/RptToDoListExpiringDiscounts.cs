/*
 * Holds one expiring-discount entry for a payables to-do list: event id, due date, card and
 * address, a reference, and balance, paid and original amounts as IAmount values, with no logic.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases;
using VALNEVIK.Huxley.API.Core;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Purchases
{
	[Serializable]
	public class RptToDoListExpiringDiscounts : IRptToDoListExpiringDiscounts
	{
		#region Implementation of IRptToDoListExpiringDiscounts

		public int Id { get; set; }
		public string EventId { get; set; }
		public DateTime DueDate { get; set; }
		public IRptCardSummary Card { get; set; }
		public IRptAddresses Address { get; set; }
		public string ReferenceForCard { get; set; }
		/// <summary>
		/// Nothing here checks that the balance due equals the original amount minus the amount
		/// paid.
		/// </summary>
		public IAmount BalanceDueValue { get; set; }
		public IAmount AmountPaidValue { get; set; }
		public IAmount OriginalAmountValue { get; set; }

		#endregion
	}
}
