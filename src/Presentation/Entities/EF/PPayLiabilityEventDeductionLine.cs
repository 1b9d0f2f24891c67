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
	/// There are no comments for Huxley.Services.Presentation.Entities.EF.PPayLiabilityEventDeductionLine in the schema.
	/// </summary>
	[Serializable]
	public class PPayLiabilityEventDeductionLine : PPayLiabilityEventLineBase
	{

		/// <summary>
		/// This is to be used by EF only, with LazyLoading proxies.
		/// </summary>
		public PPayLiabilityEventDeductionLine()
		{

			// Deduction lines carry type id 70, which overrides the 80 set by the base
			// constructor, because the base constructor runs first.
			this._Type = PPayLiabilityEventDeductionLine.PPayLiabilityEventDeductionLine_TypeId;
		}

		/// <summary>
		/// This is to be used by EF when LazyLoading proxies are disabled.
		/// </summary>
		public PPayLiabilityEventDeductionLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			// The loaders are assigned after this() runs, so the type id 70 is already in place
			// when they are stored.
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}

		#region Primitive Properties

		#endregion

		#region Navigation Properties

		#endregion

		/// <summary>
		/// Type Constant for PPayLiabilityEventDeductionLine
		/// </summary>
		[NonSerialized]
		public static Int32 PPayLiabilityEventDeductionLine_TypeId = 70;
	}
}
