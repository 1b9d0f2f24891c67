/*
 * Declares the header kind of sale order line. It derives straight from the line base, so it has
 * no account, amount or tax members, and its constructor sets discriminator 2.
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
	public class PSaleOrderHeaderLine : PSaleOrderLineBase
	{
		public PSaleOrderHeaderLine() : base() { _Type = 2; }
		public PSaleOrderHeaderLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		[NonSerialized]
		public static int PSaleOrderHeaderLine_TypeId = 2;
	}
}
