/*
 * An empty subclass of the non-financial inventory event line, loaded for rows whose Type column
 * is 2.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[Serializable]
	public class PInventoryAdjustQuantityEventLine : PNonFinancialInventoryEventLine
	{
        public PInventoryAdjustQuantityEventLine()
		{
		}
	}
}
#pragma warning restore 1591
