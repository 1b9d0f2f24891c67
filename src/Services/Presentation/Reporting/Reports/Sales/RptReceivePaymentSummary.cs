/*
 * Holds a received-payment summary row whose values are all fixed at construction. The setters are
 * private, and only the constructor assigns them. The decimal amount is wrapped once into an
 * AmountValue and exposed through the read-only Amount property.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{
	[Serializable]
	public class RptReceivePaymentSummary : IRptReceivePaymentSummary
	{
		private readonly IAmount _amount;

		public RptReceivePaymentSummary(int id, decimal amount, int cardid, string memo, int? categoryId,
											DateTime dateOccurred, string eventId)
		{
			Id = id;
			CardId = cardid;
			Memo = memo;
			CategoryId = categoryId;
			DateOccurred = dateOccurred;
			EventId = eventId;
			// Wraps the decimal once here, so Amount returns this same object on every read.
			_amount = new AmountValue(amount);
		}

		public int Id { get; private set; }

		public IAmount Amount
		{
			get { return _amount; }
		}

		public int CardId { get; private set; }


		public string Memo { get; private set; }

		public int? CategoryId { get; private set; }

		public DateTime DateOccurred { get; private set; }

		public string EventId { get; private set; }
	}
}
