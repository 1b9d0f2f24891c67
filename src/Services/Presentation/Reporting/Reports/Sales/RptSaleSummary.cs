/*
 * Holds a sale summary row. The constructor assigns the id, card, memo, category, date and event
 * id once, and it passes the amount on through the Amount property's Value.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{
	[Serializable]
	public class RptSaleSummary : IRptSaleSummary
	{
		public RptSaleSummary(int id, decimal amount, int cardid, string memo, int? categoryId, DateTime dateOccurred, string eventId)
		{
			Id = id;
			Amount.Value = amount;
			CardId = cardid;
			Memo = memo;
			CategoryId = categoryId;
			DateOccurred = dateOccurred;
			EventId = eventId;
		}

		/// <summary>
		/// Private setters, so code outside the class cannot change these values after
		/// construction.
		/// </summary>
		public int Id { get; private set; }

		public IMutableAmount Amount
		{
			get { return null; }
		}

		public int CardId { get; private set; }


		public string Memo { get; private set; }

		public int? CategoryId { get; private set; }

		public DateTime DateOccurred { get; private set; }

		public string EventId { get; private set; }
	}
}
