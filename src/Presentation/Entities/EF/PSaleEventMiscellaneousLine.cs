/*
 * Sale event financial line of type 39, one of the codes in PSaleEventLineBase_TypeIds, adding no
 * columns of its own.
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
	public class PSaleEventMiscellaneousLine : PSaleEventFinancialLine
	{
		public PSaleEventMiscellaneousLine()
		{
			_Type = 39;
		}

		/// <summary>
		/// Chains to the parameterless constructor so the type code is set before the lazy loader
		/// and load invoker are stored.
		/// </summary>
		public PSaleEventMiscellaneousLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
				: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		[NonSerialized]
		public static int PSaleEventMiscellaneousLine_TypeId = 39;
	}
}
