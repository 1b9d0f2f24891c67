/*
 * Holds one line of an activity sale for reporting. It keeps ids for the activity, location and
 * job next to their report objects, and derives a total that includes tax.
 */
using System;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs;
using C = VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Locations;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{

	[Serializable]
	public class RptActivitySaleLine : IRptActivitySaleLine
	{
		/// <summary>
		/// Only description and job id are fixed here. Every other value starts as null.
		/// </summary>
		public RptActivitySaleLine(string description, int? jobId)
		{
			this.Description = description;
			this.JobId = jobId;
		}

		public DateTime? Date { get; set; }

		public int? ActivityId { get; set; }

		public IRptActivity Activity { get; set; }

		public decimal? UnitCount { get; set; }

		public string Description { get; set; }

		public IAmount Amount { get; set; }

		public string TaxCode { get; set; }

		public IAmount TaxAmount { get; set; }

		public int? LocationId { get; set; }

		public IRptLocation Location { get; set; }

		public int? JobId { get; set; }

		public IRptJob Job { get; set; }

		/// <summary>
		/// Built fresh on each read by adding TaxAmount to Amount, for both the local and the plain
		/// value. The currency id comes from Amount, and both amounts must be set before reading.
		/// Example: Amount 100 and TaxAmount 10 give 110.
		/// </summary>
		public IAmount TotalAmount { get { return new AmountValue(Amount.ValueInLocalCurrency + TaxAmount.ValueInLocalCurrency, Amount.Value + TaxAmount.Value, Amount.ForeignCurrencyId); } }
	}
}
