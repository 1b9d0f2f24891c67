/*
 * Declares the header kind of line template. It derives straight from the template base, so it has
 * none of the financial template's members, and its constructor sets discriminator 2.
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
	public class PSaleOrderHeaderLineTemplate : PSaleOrderLineTemplateBase
	{
		public PSaleOrderHeaderLineTemplate() : base() { _Type = 2; }
		public PSaleOrderHeaderLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		[NonSerialized]
		public static int PSaleOrderHeaderLineTemplate_TypeId = 2;
	}
}
