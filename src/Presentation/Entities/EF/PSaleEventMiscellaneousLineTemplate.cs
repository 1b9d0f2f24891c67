/*
 * Financial line template of type 26, a code listed in PSaleEventLineTemplateBase_TypeIds, with no
 * columns beyond those it inherits.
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
	public class PSaleEventMiscellaneousLineTemplate : PSaleEventFinancialLineTemplate
	{
		public PSaleEventMiscellaneousLineTemplate()
		{
			// Runs after the base constructors and overwrites their type code with 26.
			_Type = 26;
		}

		public PSaleEventMiscellaneousLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
				: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		/// <summary>
		/// Static copy of the code the constructor assigns; the two must stay equal.
		/// </summary>
		[NonSerialized]
		public static int PSaleEventMiscellaneousLineTemplate_TypeId = 26;
	}
}
