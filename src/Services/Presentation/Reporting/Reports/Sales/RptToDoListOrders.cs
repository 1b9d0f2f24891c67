/*
 * Holds one sales order entry for a to-do list: order and event ids, promised date, amounts, card,
 * address, salesperson, terms, shipping details and an event type code. It is a serializable set
 * of plain properties with no logic.
 */
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{
	[Serializable]
    public class RptToDoListOrders : IRptToDoListOrders
	{
		#region Implementation of IRptToDoListOrders
        public int Id { get; set; }
        public int OrderId { get; set; }
	    public string EventId { get; set; }
		/// <summary>
		/// Nullable, so an order with no promised date keeps null.
		/// </summary>
		public DateTime? PromisedDate { get; set; }
		public decimal BalanceDue { get; set;}
		public IRptCardSummary Card{ get; set; }
		public IRptAddresses Address{get; set; }
		public decimal OriginalAmount{ get; set; }
		public decimal AmountPaid{get ; set;}
		public string ReferenceForCard{ get; set;}
		// Sales Person
	    public string SalesPersonName { get; set; }
        public string Terms { get; set; }
        public string ShipVia { get; set; }
        public string ShippingAddress { get; set; }
        /// <summary>
        /// Stored as a short code whose meaning is set by the code that fills the row.
        /// </summary>
        public short EventType { get; set; }
		#endregion
	}
}
