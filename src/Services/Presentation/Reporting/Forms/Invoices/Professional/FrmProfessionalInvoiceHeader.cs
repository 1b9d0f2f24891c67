#region Using Directives

using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Professional;

using VALNEVIK.Huxley.Presentation.API;
#endregion Using Directives

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Invoices.Professional
{
	/// <summary>
	/// FrmProfessionalInvoiceHeader
	/// </summary>
	[Serializable]
	public class FrmProfessionalInvoiceHeader : FrmInvoiceHeader, IFrmProfessionalInvoiceHeader
	{
		#region Public Properties
		/// <summary>
		/// Gets or sets the professional invoice lines.
		/// </summary>
		/// <value>
		/// The professional invoice lines.
		/// </value>
		public IEnumerable<IFrmProfessionalInvoiceLines> ProfessionalInvoiceLines { get; set; }
		#endregion
	}
}
