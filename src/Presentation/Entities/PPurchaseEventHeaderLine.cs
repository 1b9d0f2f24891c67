/*
 * Header line type for purchase events; it adds no members beyond the event link from
 * PPurchaseEventLineBase.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;
	using System;

	[Serializable]
	public class PPurchaseEventHeaderLine : PPurchaseEventLineBase
	{
		public PPurchaseEventHeaderLine()
		{
		}
	}
}
#pragma warning restore 1591
