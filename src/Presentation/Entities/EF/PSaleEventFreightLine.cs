/*
 * Financial sale event line with type code 22: the base constructor first sets 85 and this
 * constructor then overwrites it. The loader overload chains here before storing the loader and
 * invoker.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PSaleEventFreightLine : PSaleEventFinancialLine
	{
		[NonSerialized]
		public static int PSaleEventFreightLine_TypeId = 22;

		public PSaleEventFreightLine()
		{
			_Type = 22;
		}

		public PSaleEventFreightLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
	}
}
