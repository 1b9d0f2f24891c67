/*
 * Represents a bank deposit line of a cash receipt whose origin is another cash receipt, kept as
 * OriginalEventId plus the OriginalEvent reference. The setter for the reference and
 * PCashReceiptEvent's collection handlers call each other: the setter adds or removes this line in
 * the receipt's CashReceiptEventBankDepositFromCashReceiptLine set, and the receipt's attach and
 * detach handlers assign OriginalEvent. The ordering of field writes inside the setter lets these
 * nested calls end at the equality check.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	/// <summary>
	/// Entity class which represents the entity 'CashReceiptEventBankDepositFromCashReceiptLine'.<br/><br/>
	/// </summary>
	[global::System.Serializable]
	public class PCashReceiptEventBankDepositFromCashReceiptLine : VALNEVIK.Huxley.Presentation.Entities.EF.PCashReceiptEventBankDepositLine
	{
		// Member variables

		private global::System.Nullable<global::System.Int32> _OriginalEventId;
		private VALNEVIK.Huxley.Presentation.Entities.EF.PCashReceiptEvent _OriginalEvent;

		public PCashReceiptEventBankDepositFromCashReceiptLine() : base()
		{
			this.SetInitialValues();
		}

		/// <summary>
		/// Entity Framework Core can use this constructor. It chains to this() so _Type is set
		/// before the loader fields are stored.
		/// </summary>
		public PCashReceiptEventBankDepositFromCashReceiptLine(global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : this()
		{
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}

		/// <summary>
		/// The 'OriginalEventId' property.<br/>
		/// </summary>
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("OriginalEventId")]
		public global::System.Nullable<global::System.Int32> OriginalEventId
		{
			get
			{
				return this._OriginalEventId;
			}
			// Lifted comparison: null to 4 counts as a change, and 4 to 4 does not.
			set
			{
				global::System.Nullable<global::System.Int32> oldValue = this._OriginalEventId;
				global::System.Nullable<global::System.Int32> newValue = value;
				if (oldValue != newValue)
				{
					this.SendPropertyChanging();
					this._OriginalEventId = value;
					this.SendPropertyChanged("OriginalEventId");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The 'OriginalEvent' property.<br/>
		/// Many-to-one relationship to 'PCashReceiptEvent'.
		/// </summary>
		[Mapped]
		public VALNEVIK.Huxley.Presentation.Entities.EF.PCashReceiptEvent OriginalEvent
		{
			// Each read may load the originating receipt through the lazy loader, then passes the
			// field to the load invoker.
			get
			{
				if(this._LazyLoader != null) this._LazyLoader.Load(this, "OriginalEvent");
				this._LoadInvoker?.Invoke(this._OriginalEvent);
				return this._OriginalEvent;
			}
			set
			{
				VALNEVIK.Huxley.Presentation.Entities.EF.PCashReceiptEvent oldValue = this._OriginalEvent;
				VALNEVIK.Huxley.Presentation.Entities.EF.PCashReceiptEvent newValue = value;
				if(oldValue != newValue)
				{
					this.SendPropertyChanging();

					if (oldValue != null)
					{
						// PCashReceiptEvent's detach handler sets OriginalEvent to null. Because
						// the field is already null here, that nested call returns at once.
						this._OriginalEvent = null;
						oldValue.CashReceiptEventBankDepositFromCashReceiptLine.Remove(this);
					}

					// PCashReceiptEvent's attach handler sets OriginalEvent to the receipt. With
					// the field already equal, that nested call does nothing.
					this._OriginalEvent = value;


					if (value != null)
					{
						value.CashReceiptEventBankDepositFromCashReceiptLine.Add(this);
						// Example: pointing at a receipt whose RealId is 20 sets OriginalEventId
						// to 20; assigning null sets it to null.
						this._OriginalEventId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
					else
					{
						this._OriginalEventId = default(global::System.Nullable<global::System.Int32>);
					}
					this.SendPropertyChanged("OriginalEvent");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// _Type is taken from EntityType for this line kind.
		/// </summary>
		private void SetInitialValues()
		{
			this._OriginalEvent = null;
			this._Type = (int)VALNEVIK.Huxley.Presentation.Entities.EntityType.CashReceiptEventBankDepositFromCashReceiptLine;
		}

		/// <summary>
		/// A public, writable static holding this type's number, kept apart from _Type.
		/// </summary>
		[global::System.NonSerialized]
		public static int PCashReceiptEventBankDepositFromCashReceiptLine_TypeId = 48;
	}
}
#pragma warning restore 1591
