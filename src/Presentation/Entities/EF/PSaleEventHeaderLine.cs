/*
 * Sale event line entity with type code 20, set by the default constructor; the loader overload
 * runs that constructor first and then stores the lazy loader and load invoker.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PSaleEventHeaderLine : PSaleEventLineBase
	{
		[NonSerialized]
		public static int PSaleEventHeaderLine_TypeId = 20;

		public PSaleEventHeaderLine()
		{
			_Type = 20;
		}

		public PSaleEventHeaderLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
	}
}
