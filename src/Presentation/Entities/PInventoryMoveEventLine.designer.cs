using System;
using System.Data.Common;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using SD.LLBLGen.Pro.ORMSupportClasses;
namespace VALNEVIK.Huxley.Presentation.Entities
{
	[Serializable()]
	public class PInventoryMoveEventLine : PNonFinancialInventoryEventLine
	{
		public PInventoryMoveEventLine()
		{
		}
	}
}
#pragma warning restore 1591
