/*
 * Sale event line entity whose constructors set the type code to 85, with a static list of the
 * codes 17, 18, 19, 22, 29, 39, 41 and 85. The loader constructor runs the default one first, then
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
	public class PSaleEventFinancialLine : PSaleEventLineBase
	{
		[NonSerialized]
		public static IEnumerable<int> PSaleEventFinancialLine_TypeIds = new List<int>
		{
			17,
			18,
			19,
			22,
			29,
			39,
			41,
			85
		};

		public PSaleEventFinancialLine()
		{
			_Type = 85;
		}

		public PSaleEventFinancialLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
	}
}
