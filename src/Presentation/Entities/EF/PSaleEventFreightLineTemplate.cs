/*
 * Financial line template with type code 22, which replaces the 32 set by the base constructor;
 * the loader overload chains to the default constructor, then stores the lazy loader and load
 * invoker.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PSaleEventFreightLineTemplate : PSaleEventFinancialLineTemplate
	{
		[NonSerialized]
		public static int PSaleEventFreightLineTemplate_TypeId = 22;

		public PSaleEventFreightLineTemplate()
		{
			_Type = 22;
		}

		public PSaleEventFreightLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
	}
}
