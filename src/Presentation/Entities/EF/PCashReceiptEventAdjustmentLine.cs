/*
 * Defines the adjustment kind of cash receipt line, which adds no columns of its own. Its
 * constructors run the base setup, stamp _Type with the adjustment line code and, when Entity
 * Framework Core supplies them, store the lazy loader and load invoker.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	/// <summary>
	/// Entity class which represents the entity 'CashReceiptEventAdjustmentLine'.<br/><br/>
	/// </summary>
	[global::System.Serializable]
	public class PCashReceiptEventAdjustmentLine : VALNEVIK.Huxley.Presentation.Entities.EF.PCashReceiptEventLineBase
	{
		public PCashReceiptEventAdjustmentLine() : base()
		{
			this.SetInitialValues();
		}

		public PCashReceiptEventAdjustmentLine(global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : this()
		{
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}

		private void SetInitialValues()
		{
			this._Type = (int)VALNEVIK.Huxley.Presentation.Entities.EntityType.CashReceiptEventAdjustmentLine;
		}

		[global::System.NonSerialized]
		public static int PCashReceiptEventAdjustmentLine_TypeId = 36;
	}
}
#pragma warning restore 1591
