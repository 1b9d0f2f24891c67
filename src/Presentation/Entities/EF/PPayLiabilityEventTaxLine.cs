namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.SqlTypes;
	using System.Runtime.CompilerServices;

	using Microsoft.EntityFrameworkCore;
	using Microsoft.EntityFrameworkCore.Infrastructure;

	using VALNEVIK.Huxley.Utilities.Context;

	/// <summary>
	/// There are no comments for Huxley.Services.Presentation.Entities.EF.PPayLiabilityEventTaxLine in the schema.
	/// </summary>
	[Serializable]
	public class PPayLiabilityEventTaxLine : PPayLiabilityEventLineBase
	{

		/// <summary>
		/// This is to be used by EF only, with LazyLoading proxies.
		/// </summary>
		public PPayLiabilityEventTaxLine()
		{

			// Tax lines carry type id 75, which overrides the base value of 80 set first. Ids 70
			// to 75 and 80 together make up PPayLiabilityEventLineBase_TypeIds.
			this._Type = PPayLiabilityEventTaxLine.PPayLiabilityEventTaxLine_TypeId;
		}

		/// <summary>
		/// This is to be used by EF when LazyLoading proxies are disabled.
		/// </summary>
		public PPayLiabilityEventTaxLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			// The loaders are assigned after this() runs, so the type id 75 is already in place
			// when they are stored.
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}

		#region Primitive Properties

		#endregion

		#region Navigation Properties

		#endregion

		/// <summary>
		/// Type Constant for PPayLiabilityEventTaxLine
		/// </summary>
		[NonSerialized]
		public static Int32 PPayLiabilityEventTaxLine_TypeId = 75;
	}
}
