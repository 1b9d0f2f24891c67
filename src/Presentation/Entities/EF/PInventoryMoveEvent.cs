using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF {
	/// <summary>
	/// Entity class which represents the entity 'PInventoryMoveEvent'.<br/><br/>
	/// </summary>
	[Serializable]
	public class PInventoryMoveEvent : PNonFinancialInventoryEvent {
		/// <summary>
		/// Initializes a new instance of the <see cref="PInventoryMoveEvent"/> class.
		/// </summary>
		public PInventoryMoveEvent() {
			// The discriminator 3 must match PInventoryMoveEvent_TypeId; every other member comes
			// from PNonFinancialInventoryEvent.
			_Type = 3;
		}

		/// <summary>
		/// This constructor satisfies the requirement of <see cref="PInventoryMoveEvent"/> to be mapped in the <see cref="ODataDataModel"/>.
		/// </summary>
		public PInventoryMoveEvent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this() {
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		/// <summary> Static property TypeId. </summary>
		[NonSerialized]
		public static int PInventoryMoveEvent_TypeId = 3;
	}
}
