/*
 * Extends the sale summary with what a full sale printout needs: terms, memo, comment, freight and
 * its tax, addresses, a line and credit details. Each public constructor lets the base build the
 * summary fields from the same source record. It then copies the terms id, memo, comment and
 * address text. Term, Line, the structured addresses, freight and credit values are left null for
 * the caller to set.
 */
using System;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using C = VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{
	[Serializable]
	public class RptActivitySaleDetail : RptActivitySaleSummary, IRptActivitySaleDetail
	{
		/// <summary>
		/// Builds an empty instance through the base's protected constructor. Every field is left
		/// at its default.
		/// </summary>
		private RptActivitySaleDetail() { }

		/// <summary>
		/// The base constructor runs first, so amounts, ids and Status are already set before these
		/// four copies.
		/// </summary>
		public RptActivitySaleDetail(PFBusinessEvent evt)
			: base(evt)
		{
			this.TermId = evt.TermsId;
			this.Memo = evt.Memo;
			this.Comment = evt.Comment;
			this.ShipToAddress = evt.Address;
		}

		public RptActivitySaleDetail(PFSaleOrder evt)
			: base(evt)
		{
			this.TermId = evt.TermsId;
			this.Memo = evt.Memo;
			this.Comment = evt.Comment;
			this.ShipToAddress = evt.Address;
		}

		public RptActivitySaleDetail(PFSaleQuote evt)
			: base(evt)
		{
			this.TermId = evt.TermsId;
			this.Memo = evt.Memo;
			this.Comment = evt.Comment;
			this.ShipToAddress = evt.Address;
		}

		/// <summary>
		/// Holds the raw address text from the source record, separate from the structured
		/// BillingAddress and ShippingAddress below.
		/// </summary>
		public string ShipToAddress { get; set; }

		public IAmount Freight { get; set; }

		public decimal? FreightForeign { get; set; }
		
		public string FreightTaxCode { get; set; }
		
		public IAmount FreightTaxAmount { get; set; }

		public decimal? FreightTaxAmountForeign { get; set; }

		public string Memo { get; set; }

		public string Comment { get; set; }

		public IRptActivitySaleLine Line { get; set; }

		public IRptAddresses BillingAddress { get; set; }

		public IRptAddresses ShippingAddress { get; set; }

		public IRptAddresses Address3 { get; set; }

		public IRptAddresses Address4 { get; set; }

		public IRptAddresses Address5 { get; set; }

		/// <summary>
		/// Only the id is copied at construction. Term stays null until a caller sets it.
		/// </summary>
		public int? TermId { get; set; }

		public IRptTerm Term { get; set; }

		// Additional Information
		public IAmount CreditLimit { get; set; }

		public string TaxIdNumber { get; set; }
	}
}
