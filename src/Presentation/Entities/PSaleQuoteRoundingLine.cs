using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// Object representing the PM (presentation model) of the PSaleQuoteRoundingLine object
	/// </summary>
	[global::System.Serializable]
	public class PSaleQuoteRoundingLine : PSaleQuoteFinancialLine
	{
		#region Default CTor
		/// <summary>
		/// Adds no columns of its own; everything it stores comes from PSaleQuoteFinancialLine.
		/// </summary>
		public PSaleQuoteRoundingLine()
		{
		}
		#endregion

	}
}
