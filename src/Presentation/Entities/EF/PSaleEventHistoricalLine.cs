/*
 * Sale event line entity with type code 66, set in the default constructor, which the lazy-loading
 * overload runs before storing its loader and invoker.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PSaleEventHistoricalLine : PSaleEventLineBase
	{
		[NonSerialized]
		public static int PSaleEventHistoricalLine_TypeId = 66;

		public PSaleEventHistoricalLine()
		{
			_Type = 66;
		}

		public PSaleEventHistoricalLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
	}
}
