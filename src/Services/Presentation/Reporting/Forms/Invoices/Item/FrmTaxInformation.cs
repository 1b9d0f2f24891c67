#region Using Directives

using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Item;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
#endregion Using Directives

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Invoices.Item
{
	/// <summary>
	/// FrmTaxInformation
	/// </summary>
	[Serializable]
	public class FrmTaxInformation : IFrmTaxInformation
	{
		#region Public Properties
		/// <summary>
		/// Gets or sets the tax transaction id.
		/// </summary>
		/// <value>
		/// The tax transaction id.
		/// </value>
		public int TaxTransactionId { get; set; }
		/// <summary>
		/// Gets or sets the tax code.
		/// </summary>
		/// <value>
		/// The tax code.
		/// </value>
		public string TaxCode { get; set; }
		/// <summary>
		/// Gets or sets the tax code description.
		/// </summary>
		/// <value>
		/// The tax code description.
		/// </value>
		public string TaxCodeDescription { get; set; }
		/// <summary>
		/// Gets or sets the tax rate.
		/// </summary>
		/// <value>
		/// The tax rate.
		/// </value>
		public double TaxRate { get; set; }
		/// <summary>
		/// Gets or sets the tax amount.
		/// </summary>
		/// <value>
		/// The tax amount.
		/// </value>
		public decimal TaxAmount { get; set; }
		/// <summary>
		/// Gets or sets the type of the tax code.
		/// </summary>
		/// <value>
		/// The type of the tax code.
		/// </value>
		public short TaxCodeType { get; set; }
		#endregion
	}
}
