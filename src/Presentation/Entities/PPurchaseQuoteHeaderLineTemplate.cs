/*
 * Header line template with no members beyond its template base.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[Serializable]
	public class PPurchaseQuoteHeaderLineTemplate : PPurchaseQuoteLineTemplateBase
	{
	}
}
