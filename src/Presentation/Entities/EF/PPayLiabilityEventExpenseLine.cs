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
	/// There are no comments for Huxley.Services.Presentation.Entities.EF.PPayLiabilityEventExpenseLine in the schema.
	/// </summary>
	[Serializable]
	public class PPayLiabilityEventExpenseLine : PPayLiabilityEventLineBase
	{

		/// <summary>
		/// This is to be used by EF only, with LazyLoading proxies.
		/// </summary>
		public PPayLiabilityEventExpenseLine()
		{

			// Expense lines carry type id 71, which replaces the base value of 80 because the base
			// constructor runs first.
			this._Type = PPayLiabilityEventExpenseLine.PPayLiabilityEventExpenseLine_TypeId;
		}

		/// <summary>
		/// This is to be used by EF when LazyLoading proxies are disabled.
		/// </summary>
		public PPayLiabilityEventExpenseLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			// The loaders are assigned after this() runs, so the type id 71 is already in place
			// when they are stored.
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}

		#region Primitive Properties

		#endregion

		#region Navigation Properties

		#endregion

		/// <summary>
		/// Type Constant for PPayLiabilityEventExpenseLine
		/// </summary>
		[NonSerialized]
		public static Int32 PPayLiabilityEventExpenseLine_TypeId = 71;
	}
}
