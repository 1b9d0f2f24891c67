/*
 * Sale event line template entity whose constructors set type code 32, with a static list of the
 * codes 17, 18, 19, 22, 26, 28 and 32. The loader constructor first runs the default one, then
 * stores the lazy loader and load invoker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PSaleEventFinancialLineTemplate : PSaleEventLineTemplateBase
	{
		[NonSerialized]
		public static IEnumerable<int> PSaleEventFinancialLineTemplate_TypeIds = new List<int>
		{
			17,
			18,
			19,
			22,
			26,
			28,
			32
		};

		public PSaleEventFinancialLineTemplate()
		{
			_Type = 32;
		}

		public PSaleEventFinancialLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
	}
}
