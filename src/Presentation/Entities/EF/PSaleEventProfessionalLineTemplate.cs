/*
 * Financial line template of type 28, listed in PSaleEventLineTemplateBase_TypeIds, declaring no
 * columns of its own.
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
	public class PSaleEventProfessionalLineTemplate : PSaleEventFinancialLineTemplate
	{
		public PSaleEventProfessionalLineTemplate()
		{
			// Replaces the code set by the inherited constructors.
			_Type = 28;
		}

		public PSaleEventProfessionalLineTemplate(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
				: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		/// <summary>
		/// Must match the value the constructor writes to _Type.
		/// </summary>
		[NonSerialized]
		public static int PSaleEventProfessionalLineTemplate_TypeId = 28;
	}
}
