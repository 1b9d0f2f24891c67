/*
 * Declares the freight kind of financial line template. It adds no members, and its constructor
 * replaces the base template's discriminator 4 with 6, matching the static id.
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
	public class PSaleOrderFreightLineTemplate : PSaleOrderFinancialLineTemplate
	{
		public PSaleOrderFreightLineTemplate() : base() { _Type = 6; }
		public PSaleOrderFreightLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		[NonSerialized]
		public static int PSaleOrderFreightLineTemplate_TypeId = 6;
	}
}
