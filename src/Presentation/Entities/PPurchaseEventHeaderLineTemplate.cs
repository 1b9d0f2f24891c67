/*
 * Header line template; it adds no members and takes its template link from
 * PPurchaseEventLineTemplateBase.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;
	using System;

	[Serializable]
	public class PPurchaseEventHeaderLineTemplate : PPurchaseEventLineTemplateBase
	{
		public PPurchaseEventHeaderLineTemplate()
		{
		}
	}
}
#pragma warning restore 1591
