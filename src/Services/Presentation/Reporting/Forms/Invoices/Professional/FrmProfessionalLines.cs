#region Using Directives

using System;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Item;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Professional;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Base;
#endregion Using Directives

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Invoices.Professional
{
	/// <summary>
	/// FrmProfessionalLines
	/// </summary>
	[Serializable]
	public class FrmProfessionalLines : IFrmProfessionalInvoiceLines
	{
		#region Public Properties

		/// <summary>
		/// Gets or sets the description.
		/// </summary>
		/// <value>
		/// The description.
		/// </value>
		public string Description { get; set; }

		/// <summary>
		/// Gets the inc amount foreign; always empty, assigned values are ignored.
		/// </summary>
		/// <value>
		/// The inc amount foreign.
		/// </value>
		public decimal? IncAmountForeign
		{
			// The getter always returns null, whatever was assigned, so professional lines never
			// print a foreign inc amount.
			get { return null; }
			// The setter is empty so code written against the shared line interface can assign
			// this without error; the value is dropped.
			set { }
		}

		/// <summary>
		/// Gets or sets the ex amount.
		/// </summary>
		/// <value>
		/// The ex amount.
		/// </value>
		public decimal? ExAmount { get; set; }

		/// <summary>
		/// Gets the ex amount foreign; always empty, assigned values are ignored.
		/// </summary>
		/// <value>
		/// The ex amount foreign.
		/// </value>
		public decimal? ExAmountForeign
		{
			// Always null: professional lines carry no foreign ex amount, even though the service
			// line keeps one.
			get { return null; }
			// The assigned value is discarded; don't rely on reading back what a mapper wrote
			// here.
			set { }
		}

		/// <summary>
		/// Gets the foreign currency id; always empty, assigned values are ignored.
		/// </summary>
		/// <value>
		/// The foreign currency id.
		/// </value>
		public int? ForeignCurrencyId
		{
			// Always null, so anything that picks the foreign-currency columns from this id treats
			// every professional line as home currency.
			get { return null; }
			// The empty setter keeps the interface contract while dropping the value; the local
			// amounts ExAmount, IncAmount and LineTax still hold their values.
			set { }
		}

		/// <summary>
		/// Gets or sets the inc amount.
		/// </summary>
		/// <value>
		/// The inc amount.
		/// </value>
		public decimal? IncAmount { get; set; }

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
		/// Gets or sets the tax code.
		/// </summary>
		/// <value>
		/// The tax code.
		/// </value>
		public string TaxCode { get; set; }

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
		/// Gets or sets the ref date.
		/// </summary>
		/// <value>
		/// The ref date.
		/// </value>
		public DateTime? RefDate { get; set; }

		/// <summary>
		/// Gets or sets the line number.
		/// </summary>
		/// <value>
		/// The line number.
		/// </value>
		public int LineNumber { get; set; }

		/// <summary>
		/// Gets or sets the type of the line.
		/// </summary>
		/// <value>
		/// The type of the line.
		/// </value>
		public InvLineType LineType { get; set; }

		/// <summary>
		/// Gets or sets the id.
		/// </summary>
		/// <value>
		/// The id.
		/// </value>
		public int Id { get; set; }
		#endregion
	}
}
