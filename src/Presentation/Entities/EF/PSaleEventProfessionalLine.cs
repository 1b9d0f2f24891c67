/*
 * Sale event financial line of type 41, listed in PSaleEventLineBase_TypeIds, with no members
 * beyond its constructors and type code.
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
	public class PSaleEventProfessionalLine : PSaleEventFinancialLine
	{
		public PSaleEventProfessionalLine()
		{
			_Type = 41;
		}

		/// <summary>
		/// The loading constructor goes through this() first, so _Type is already 41 when the
		/// services are stored.
		/// </summary>
		public PSaleEventProfessionalLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
				: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		[NonSerialized]
		public static int PSaleEventProfessionalLine_TypeId = 41;
	}
}
