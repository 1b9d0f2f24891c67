/*
 * Line template of type 21 that derives directly from PSaleEventLineTemplateBase rather than from
 * the financial line template.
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
	public class PSaleEventSubTotalLineTemplate : PSaleEventLineTemplateBase
	{
		public PSaleEventSubTotalLineTemplate()
		{
			// Overwrites the 9 set by the PSaleEventLineTemplateBase constructor.
			_Type = 21;
		}

		public PSaleEventSubTotalLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
				: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		[NonSerialized]
		public static int PSaleEventSubTotalLineTemplate_TypeId = 21;
	}
}
