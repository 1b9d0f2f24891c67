/*
 * Sale event line template entity with type code 20, set in the default constructor; the overload
 * taking a lazy loader and load invoker chains to it before storing both.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	public class PSaleEventHeaderLineTemplate : PSaleEventLineTemplateBase
	{
		[NonSerialized]
		public static int PSaleEventHeaderLineTemplate_TypeId = 20;

		public PSaleEventHeaderLineTemplate()
		{
			_Type = 20;
		}

		public PSaleEventHeaderLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
	}
}
