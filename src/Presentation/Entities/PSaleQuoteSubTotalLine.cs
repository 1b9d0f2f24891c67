using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// Object representing the PM (presentation model) of the PSaleQuoteSubTotalLine object
	/// </summary>
	[global::System.Serializable]
	public class PSaleQuoteSubTotalLine : PSaleQuoteLineBase
	{
		#region Default CTor
		/// <summary>
		/// Adds no columns; it derives from PSaleQuoteLineBase, not the financial line base, so it
		/// carries no amounts of its own.
		/// </summary>
		public PSaleQuoteSubTotalLine()
		{
		}
		#endregion

	}
}
