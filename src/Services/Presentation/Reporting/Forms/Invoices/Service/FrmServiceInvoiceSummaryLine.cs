#region Using Directives

using System;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Item;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Base;
#endregion Using Directives

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Invoices.Service
{
	/// <summary>
	/// FrmServiceInvoiceSummaryLine
	/// </summary>
	[Serializable]
	public class FrmServiceInvoiceSummaryLine : IFrmServiceInvoiceLines
	{
		#region Public Properties

		/// <summary>
		/// Gets or sets the id.
		/// </summary>
		/// <value>
		/// The id.
		/// </value>
		public int Id { get; set; }

		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		/// <value>
		/// The description.
		/// </value>
		public string Description { get; set; }

		/// <summary>
		/// Gets or sets the ex amount.
		/// </summary>
		/// <value>
		/// The ex amount.
		/// </value>
		public decimal? ExAmount { get; set; }

		/// <summary>
		/// Gets or sets the ex amount foreign.
		/// </summary>
		/// <value>
		/// The ex amount foreign.
		/// </value>
		public decimal? ExAmountForeign { get; set; }

		/// <summary>
		/// Gets or sets the foreign currency id.
		/// </summary>
		/// <value>
		/// The foreign currency id.
		/// </value>
		public int? ForeignCurrencyId { get; set; }

		/// <summary>
		/// Gets or sets the inc amount.
		/// </summary>
		/// <value>
		/// The inc amount.
		/// </value>
		public decimal? IncAmount { get; set; }

		/// <summary>
		/// Gets or sets the inc amount foreign.
		/// </summary>
		/// <value>
		/// The inc amount foreign.
		/// </value>
		public decimal? IncAmountForeign { get; set; }

		/// <summary>
		/// Gets or sets the job description.
		/// </summary>
		/// <value>
		/// The job description.
		/// </value>
		public string JobDescription { get; set; }

		/// <summary>
		/// Gets or sets the name of the job.
		/// </summary>
		/// <value>
		/// The name of the job.
		/// </value>
		public string JobName { get; set; }

		/// <summary>
		/// Gets or sets the job number.
		/// </summary>
		/// <value>
		/// The job number.
		/// </value>
		public string JobNumber { get; set; }

		/// <summary>
		/// Gets or sets the line tax.
		/// </summary>
		/// <value>
		/// The line tax.
		/// </value>
		public decimal? LineTax { get; set; }

		/// <summary>
		/// Gets or sets the line tax foreign.
		/// </summary>
		/// <value>
		/// The line tax foreign.
		/// </value>
		public decimal? LineTaxForeign { get; set; }

		/// <summary>
		/// Gets or sets the tax code.
		/// </summary>
		/// <value>
		/// The tax code.
		/// </value>
		public string TaxCode { get; set; }

		/// <summary>
		/// Gets or sets the line number.
		/// </summary>
		/// <value>
		/// The line number.
		/// </value>
		public int LineNumber { get; set; }

		/// <summary>
		/// Gets or sets the line type.
		/// </summary>
		/// <value>
		/// The line type.
		/// </value>
		public InvLineType LineType { get; set; }
		#endregion
	}
}
