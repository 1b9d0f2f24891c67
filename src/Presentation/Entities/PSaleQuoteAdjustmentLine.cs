/*
 * Adds a financial quote line subtype with no members of its own.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System;
	using System.Data.Linq.Mapping;
	
	/// <summary>
	/// Rows whose Type discriminator is 10 load as this class.
	/// </summary>
	[Serializable]
	public class PSaleQuoteAdjustmentLine : PSaleQuoteFinancialLine
	{
	}
}
