/*
 * Defines a PTaxTransactionComponent subtype marked by discriminator value 6, which both
 * constructors store in the inherited _Type field.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using ILoadInvoker = VALNEVIK.Huxley.Utilities.Context.ILoadInvoker;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PNonPostableComponent : PTaxTransactionComponent
	{

		[NonSerialized]
		public static int PNonPostableComponent_TypeId = 6;

		public PNonPostableComponent()
		{
			_Type = 6;
		}

		/// <summary>
		/// The default constructor runs first, so _Type is already 6 when the hooks are set.
		/// </summary>
		public PNonPostableComponent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
	}
}
