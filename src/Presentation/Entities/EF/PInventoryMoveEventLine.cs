using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF {
	/// <summary>
	/// Entity class which represents the entity 'PInventoryMoveEventLine'.<br/><br/>
	/// </summary>
	[Serializable]
	public class PInventoryMoveEventLine : PNonFinancialInventoryEventLine {
		/// <summary>
		/// Initializes a new instance of the <see cref="PInventoryMoveEventLine"/> class.
		/// </summary>
		public PInventoryMoveEventLine() {
			// This line type also uses 3, the same number as PInventoryMoveEvent, so the value
			// identifies the move kind within the line hierarchy.
			_Type = 3;
		}

		/// <summary>
		/// This constructor satisfies the requirement of <see cref="PInventoryMoveEventLine"/> to be mapped in the <see cref="ODataDataModel"/>.
		/// </summary>
		public PInventoryMoveEventLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this() {
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		/// <summary> Static property TypeId. </summary>
		[NonSerialized]
		public static int PInventoryMoveEventLine_TypeId = 3;
	}
}
