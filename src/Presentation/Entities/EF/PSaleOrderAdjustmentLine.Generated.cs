/*
 * Declares the adjustment kind of financial sale order line. It adds no members, and its
 * constructor stamps discriminator 10 over the 4 set by its base constructor.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
	using System.ComponentModel.DataAnnotations.Schema;

	using VALNEVIK.Huxley.API;
	using VALNEVIK.Huxley.Utilities;
	using VALNEVIK.Huxley.Utilities.Context;

	using Microsoft.EntityFrameworkCore.Infrastructure;

	[Serializable]
	public class PSaleOrderAdjustmentLine : PSaleOrderFinancialLine
	{
		public PSaleOrderAdjustmentLine() : base() { _Type = 10; }
		public PSaleOrderAdjustmentLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		[NonSerialized]
		public static int PSaleOrderAdjustmentLine_TypeId = 10;
	}
}
