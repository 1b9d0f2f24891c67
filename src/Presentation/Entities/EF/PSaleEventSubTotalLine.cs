/*
 * Sale event line of type 21 that derives directly from PSaleEventLineBase rather than from the
 * financial line class.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.SqlTypes;
	using Microsoft.EntityFrameworkCore;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using VALNEVIK.Huxley.API;
	using VALNEVIK.Huxley.Utilities.Context;

	[Serializable]
	public class PSaleEventSubTotalLine : PSaleEventLineBase
	{
		public PSaleEventSubTotalLine()
		{
			// Overwrites the 9 set by the PSaleEventLineBase constructor.
			_Type = 21;
		}

		public PSaleEventSubTotalLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
				: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		[NonSerialized]
		public static int PSaleEventSubTotalLine_TypeId = 21;
	}
}
