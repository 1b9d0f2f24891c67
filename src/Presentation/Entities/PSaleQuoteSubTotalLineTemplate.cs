using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// Object representing the PM (presentation model) of the PSaleQuoteSubTotalLineTemplate object
	/// </summary>
	[global::System.Serializable]
	public class PSaleQuoteSubTotalLineTemplate : PSaleQuoteLineTemplateBase
	{
		#region Default CTor
		/// <summary>
		/// Adds no columns; all mapping comes from PSaleQuoteLineTemplateBase.
		/// </summary>
		public PSaleQuoteSubTotalLineTemplate()
		{
		}
		#endregion

	}
}
