#region Using Directives

using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Item;
using VALNEVIK.Huxley.Presentation.API;
#endregion Using Directives

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Invoices.Item
{
	/// <summary>
	/// FrmItemInvoiceHeader
	/// </summary>
	[Serializable]
	public class FrmItemInvoiceHeader : FrmInvoiceHeader, IFrmItemInvoiceHeader
	{
		#region Public Properties
		/// <summary>
		/// Gets or sets the item invoice lines.
		/// </summary>
		/// <value>
		/// The item invoice lines.
		/// </value>
		public IEnumerable<IFrmItemInvoiceLines> ItemInvoiceLines { get; set; }
		/// <summary>
		/// Gets or sets the amount.
		/// </summary>
		/// <value>
		/// The amount.
		/// </value>
		public decimal? Amount { get; set; }
		/// <summary>
		/// Gets or sets the amount foreign.
		/// </summary>
		/// <value>
		/// The amount foreign.
		/// </value>
		public decimal? AmountForeign { get; set; }
		#endregion
	}
}
