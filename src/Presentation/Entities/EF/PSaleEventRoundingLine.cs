/*
 * Sale event financial line of type 29, a code in PSaleEventLineBase_TypeIds, adding only
 * constructors and its static type code.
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
	public class PSaleEventRoundingLine : PSaleEventFinancialLine
	{
		public PSaleEventRoundingLine()
		{
			_Type = 29;
		}

		/// <summary>
		/// Chains to this() so the code 29 is in place before the loading services are kept.
		/// </summary>
		public PSaleEventRoundingLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
				: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		[NonSerialized]
		public static int PSaleEventRoundingLine_TypeId = 29;
	}
}
