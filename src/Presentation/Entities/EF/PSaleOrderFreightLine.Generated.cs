/*
 * Declares the freight kind of financial sale order line. It adds no members, and its constructor
 * replaces the base's discriminator 4 with 6, the same value held by the static id.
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
	public class PSaleOrderFreightLine : PSaleOrderFinancialLine
	{
		public PSaleOrderFreightLine() : base() { _Type = 6; }
		public PSaleOrderFreightLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		[NonSerialized]
		public static int PSaleOrderFreightLine_TypeId = 6;
	}
}
