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
	/// There are no comments for Huxley.Services.Presentation.Entities.EF.PPayLiabilityEventSuperannuationExpenseLine in the schema.
	/// </summary>
	[Serializable]
	public class PPayLiabilityEventSuperannuationExpenseLine : PPayLiabilityEventLineBase
	{

		/// <summary>
		/// This is to be used by EF only, with LazyLoading proxies.
		/// </summary>
		public PPayLiabilityEventSuperannuationExpenseLine()
		{

			// Superannuation expense lines carry type id 74, which overrides the base value of 80
			// set first.
			this._Type = PPayLiabilityEventSuperannuationExpenseLine.PPayLiabilityEventSuperannuationExpenseLine_TypeId;
		}

		/// <summary>
		/// This is to be used by EF when LazyLoading proxies are disabled.
		/// </summary>
		public PPayLiabilityEventSuperannuationExpenseLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			// The loaders are assigned after this() runs, so the type id 74 is already in place
			// when they are stored.
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}

		#region Primitive Properties

		#endregion

		#region Navigation Properties

		#endregion

		/// <summary>
		/// Type Constant for PPayLiabilityEventSuperannuationExpenseLine
		/// </summary>
		[NonSerialized]
		public static Int32 PPayLiabilityEventSuperannuationExpenseLine_TypeId = 74;
	}
}
