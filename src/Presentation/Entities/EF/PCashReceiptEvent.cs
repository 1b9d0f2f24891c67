/*
 * Holds one cash receipt as an Entity Framework Core entity, with nullable scalar columns, two
 * many-to-one references and two child collections. Each scalar setter compares the old and new
 * values. Only on a change does it raise a changing notice, store the value, raise a changed
 * notice named after the property and call ForceDetectChanges. The PaymentDetails setter also
 * moves this receipt from the old payment details' BusinessEvent collection to the new one's, and
 * copies the new one's RealId into PaymentDetailsId. The two child collections are
 * NotifyingHashSet instances built with attach and detach handlers, which set a line's
 * back-reference to this receipt or to null.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	/// <summary>
	/// Entity class which represents the entity 'CashReceiptEvent'.<br/><br/>
	/// </summary>
	[global::System.Serializable]
	public class PCashReceiptEvent : VALNEVIK.Huxley.Presentation.Entities.EF.PBaseTransferEvent
	{
		// Member variables

		private global::System.Nullable<global::System.Int32> _PaymentDetailsId;
		private global::System.Nullable<global::System.Boolean> _IsDeposited;
		private global::System.Nullable<global::System.Boolean> _ReceiptPrinted;
		private global::System.Nullable<global::System.Int32> _DeliveryIntention;
		private global::System.Nullable<global::System.Int32> _DeliveryAction;
		private global::System.Nullable<global::System.Int32> _LinkedRefundId;
		private global::System.Nullable<global::System.Int32> _TransactionSource;
		/// <summary>
		/// Backing field for the PaymentDetails reference. The PaymentDetails setter keeps it in
		/// step with _PaymentDetailsId, but setting PaymentDetailsId directly leaves this field as
		/// it is.
		/// </summary>
		private VALNEVIK.Huxley.Presentation.Entities.EF.PPaymentDetails _PaymentDetails;
		/// <summary>
		/// Backing field for Refund. The Refund setter copies the referenced event's RealId into
		/// _LinkedRefundId, which is the mapped column.
		/// </summary>
		private VALNEVIK.Huxley.Presentation.Entities.EF.PBusinessEvent _Refund;
		/// <summary>
		/// Starts as a NotifyingHashSet built in SetInitialValues. The property setter can later
		/// replace it with any ICollection, or with null.
		/// </summary>
		private global::System.Collections.Generic.ICollection<VALNEVIK.Huxley.Presentation.Entities.EF.PCashReceiptEventLineBase> _BusinessEventLine;
		private global::System.Collections.Generic.ICollection<VALNEVIK.Huxley.Presentation.Entities.EF.PCashReceiptEventBankDepositFromCashReceiptLine> _CashReceiptEventBankDepositFromCashReceiptLine;

		/// <summary>
		/// The base constructor runs first, then SetInitialValues, so a new instance always has
		/// both child collections and its _Type set before any property is touched.
		/// </summary>
		public PCashReceiptEvent() : base()
		{
			this.SetInitialValues();
		}

		/// <summary>
		/// Entity Framework Core can build entities through a constructor that takes an
		/// ILazyLoader. Chaining to this() creates the collections first, then stores the loader
		/// and load invoker that the navigation getters use.
		/// </summary>
		public PCashReceiptEvent(global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, global::VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : this()
		{
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}

		/// <summary>
		/// The 'PaymentDetailsId' property.<br/>
		/// </summary>
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("PaymentDetailsId")]
		public global::System.Nullable<global::System.Int32> PaymentDetailsId
		{
			get
			{
				return this._PaymentDetailsId;
			}
			// Nullable comparison is lifted: null over null or 5 over 5 does nothing, while 5 over
			// null or null over 5 runs the full sequence. The PaymentDetails reference is not
			// touched, so it can name a different record than this id.
			set
			{
				global::System.Nullable<global::System.Int32> oldValue = this._PaymentDetailsId;
				global::System.Nullable<global::System.Int32> newValue = value;
				if (oldValue != newValue)
				{
					this.SendPropertyChanging();
					this._PaymentDetailsId = value;
					this.SendPropertyChanged("PaymentDetailsId");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The 'IsDeposited' property.<br/>
		/// </summary>
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("IsDeposited")]
		public global::System.Nullable<global::System.Boolean> IsDeposited
		{
			get
			{
				return this._IsDeposited;
			}
			// A nullable bool has three states, so false over null counts as a change and raises
			// both notices.
			set
			{
				global::System.Nullable<global::System.Boolean> oldValue = this._IsDeposited;
				global::System.Nullable<global::System.Boolean> newValue = value;
				if (oldValue != newValue)
				{
					this.SendPropertyChanging();
					this._IsDeposited = value;
					this.SendPropertyChanged("IsDeposited");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The 'ReceiptPrinted' property.<br/>
		/// </summary>
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("ReceiptPrinted")]
		public global::System.Nullable<global::System.Boolean> ReceiptPrinted
		{
			get
			{
				return this._ReceiptPrinted;
			}
			set
			{
				global::System.Nullable<global::System.Boolean> oldValue = this._ReceiptPrinted;
				global::System.Nullable<global::System.Boolean> newValue = value;
				if (oldValue != newValue)
				{
					this.SendPropertyChanging();
					this._ReceiptPrinted = value;
					this.SendPropertyChanged("ReceiptPrinted");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The 'DeliveryIntention' property.<br/>
		/// </summary>
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("DeliveryIntention")]
		public global::System.Nullable<global::System.Int32> DeliveryIntention
		{
			get
			{
				return this._DeliveryIntention;
			}
			// Stored as a plain nullable int; nothing in this class limits its range.
			set
			{
				global::System.Nullable<global::System.Int32> oldValue = this._DeliveryIntention;
				global::System.Nullable<global::System.Int32> newValue = value;
				if (oldValue != newValue)
				{
					this.SendPropertyChanging();
					this._DeliveryIntention = value;
					this.SendPropertyChanged("DeliveryIntention");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The 'DeliveryAction' property.<br/>
		/// </summary>
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("DeliveryAction")]
		public global::System.Nullable<global::System.Int32> DeliveryAction
		{
			get
			{
				return this._DeliveryAction;
			}
			set
			{
				global::System.Nullable<global::System.Int32> oldValue = this._DeliveryAction;
				global::System.Nullable<global::System.Int32> newValue = value;
				if (oldValue != newValue)
				{
					this.SendPropertyChanging();
					this._DeliveryAction = value;
					this.SendPropertyChanged("DeliveryAction");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The 'LinkedRefundId' property.<br/>
		/// </summary>
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("LinkedRefundId")]
		public global::System.Nullable<global::System.Int32> LinkedRefundId
		{
			get
			{
				return this._LinkedRefundId;
			}
			// Setting this id changes neither the Refund reference nor any Refund notice. The
			// Refund setter overwrites the field directly, without a LinkedRefundId notice.
			set
			{
				global::System.Nullable<global::System.Int32> oldValue = this._LinkedRefundId;
				global::System.Nullable<global::System.Int32> newValue = value;
				if (oldValue != newValue)
				{
					this.SendPropertyChanging();
					this._LinkedRefundId = value;
					this.SendPropertyChanged("LinkedRefundId");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The 'TransactionSource' property.<br/>
		/// </summary>
		[Mapped]
		[global::System.ComponentModel.DataAnnotations.Schema.Column("TransactionSource")]
		public global::System.Nullable<global::System.Int32> TransactionSource
		{
			get
			{
				return this._TransactionSource;
			}
			set
			{
				global::System.Nullable<global::System.Int32> oldValue = this._TransactionSource;
				global::System.Nullable<global::System.Int32> newValue = value;
				if (oldValue != newValue)
				{
					this.SendPropertyChanging();
					this._TransactionSource = value;
					this.SendPropertyChanged("TransactionSource");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The 'PaymentDetails' property.<br/>
		/// Many-to-one relationship to 'PPaymentDetails'.
		/// </summary>
		[Mapped]
		public VALNEVIK.Huxley.Presentation.Entities.EF.PPaymentDetails PaymentDetails
		{
			// Each read first asks the lazy loader, when one was supplied, to load the
			// PaymentDetails navigation. It then hands the current field value, possibly null, to
			// the load invoker, and only then returns it, so the invoker sees whatever the loader
			// filled in.
			get
			{
				if(this._LazyLoader != null) this._LazyLoader.Load(this, "PaymentDetails");
				this._LoadInvoker?.Invoke(this._PaymentDetails);
				return this._PaymentDetails;
			}
			set
			{
				VALNEVIK.Huxley.Presentation.Entities.EF.PPaymentDetails oldValue = this._PaymentDetails;
				VALNEVIK.Huxley.Presentation.Entities.EF.PPaymentDetails newValue = value;
				if(oldValue != newValue)
				{
					this.SendPropertyChanging();

					// The field is cleared before the removal below. If that removal routes back
					// into this setter, the nested call finds old and new both null and returns at
					// once.
					if (oldValue != null)
					{
						this._PaymentDetails = null;
						oldValue.BusinessEvent.Remove(this);
					}

					// The new value is stored before the add. A call routed back from the new
					// collection then sees old equal to new and does nothing.
					this._PaymentDetails = value;


					if (value != null)
					{
						value.BusinessEvent.Add(this);
						// RealId is read after the add. Example: moving from details A to details
						// B, whose RealId is 12, removes this receipt from A's BusinessEvent, adds
						// it to B's and sets PaymentDetailsId to 12. Assigning null instead clears
						// the id.
						this._PaymentDetailsId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
					else
					{
						this._PaymentDetailsId = default(global::System.Nullable<global::System.Int32>);
					}
					// The changed notice comes after the id update, so handlers see the matching
					// PaymentDetailsId. No separate PaymentDetailsId notice is raised.
					this.SendPropertyChanged("PaymentDetails");
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The 'Refund' property.<br/>
		/// Many-to-one relationship to 'PBusinessEvent'.
		/// </summary>
		[Mapped]
		public VALNEVIK.Huxley.Presentation.Entities.EF.PBusinessEvent Refund
		{
			// Same loader-then-invoker sequence as PaymentDetails, for the Refund navigation.
			get
			{
				if(this._LazyLoader != null) this._LazyLoader.Load(this, "Refund");
				this._LoadInvoker?.Invoke(this._Refund);
				return this._Refund;
			}
			set
			{
				VALNEVIK.Huxley.Presentation.Entities.EF.PBusinessEvent oldValue = this._Refund;
				VALNEVIK.Huxley.Presentation.Entities.EF.PBusinessEvent newValue = value;
				if(oldValue != newValue)
				{
					this.SendPropertyChanging();
					this._Refund = value;
					// Unlike PaymentDetails, this changed notice fires before _LinkedRefundId is
					// updated, so a handler reading LinkedRefundId during it gets the previous id.
					// No collection on the referenced event is added to or removed from.
					this.SendPropertyChanged("Refund");
					if (value != null)
					{
						this._LinkedRefundId = ((VALNEVIK.Huxley.Utilities.Context.IEntityServices)value).RealId;
					}
					else
					{
						this._LinkedRefundId = default(global::System.Nullable<global::System.Int32>);
					}
					((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The 'BusinessEventLine' collection<br/>
		/// One-to-many relationship to 'PCashReceiptEventLineBase'.
		/// </summary>
		[Mapped]
		public global::System.Collections.Generic.ICollection<VALNEVIK.Huxley.Presentation.Entities.EF.PCashReceiptEventLineBase> BusinessEventLine
		{
			get
			{
				// Reading the collection can trigger a load of all its lines through the lazy
				// loader before it is returned.
				if(this._LazyLoader != null) this._LazyLoader.Load(this, "BusinessEventLine");
				this._LoadInvoker?.Invoke(this._BusinessEventLine);
				return this._BusinessEventLine;
			}
			set
			{
				// There is no equality check: every assignment, even of the same instance, stores
				// the value and calls ForceDetectChanges, and no property notice is raised.
				this._BusinessEventLine = value;
				// Only a NotifyingHashSet gets this entity through InjectEntityServices. Any other
				// collection, or null, is stored without that call.
				if (value is VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<VALNEVIK.Huxley.Presentation.Entities.EF.PCashReceiptEventLineBase> collection)
				{
					collection.InjectEntityServices(this);
				}
				((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>
		/// The 'CashReceiptEventBankDepositFromCashReceiptLine' collection<br/>
		/// One-to-many relationship to 'PCashReceiptEventBankDepositFromCashReceiptLine'.
		/// </summary>
		[Mapped]
		public global::System.Collections.Generic.ICollection<VALNEVIK.Huxley.Presentation.Entities.EF.PCashReceiptEventBankDepositFromCashReceiptLine> CashReceiptEventBankDepositFromCashReceiptLine
		{
			get
			{
				if(this._LazyLoader != null) this._LazyLoader.Load(this, "CashReceiptEventBankDepositFromCashReceiptLine");
				this._LoadInvoker?.Invoke(this._CashReceiptEventBankDepositFromCashReceiptLine);
				return this._CashReceiptEventBankDepositFromCashReceiptLine;
			}
			// Follows the same storage rule as BusinessEventLine, here for deposit lines whose
			// OriginalEvent is this receipt.
			set
			{
				this._CashReceiptEventBankDepositFromCashReceiptLine = value;
				if (value is VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<VALNEVIK.Huxley.Presentation.Entities.EF.PCashReceiptEventBankDepositFromCashReceiptLine> collection)
				{
					collection.InjectEntityServices(this);
				}
				((VALNEVIK.Huxley.Utilities.Context.IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>
		/// Runs once per instance, from the parameterless constructor. Each collection is given
		/// this entity and its own pair of handlers, and _Type is fixed from EntityType, so every
		/// instance carries the cash receipt code.
		/// </summary>
		private void SetInitialValues()
		{
			this._PaymentDetails = null;
			this._Refund = null;
			this._BusinessEventLine = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<VALNEVIK.Huxley.Presentation.Entities.EF.PCashReceiptEventLineBase>(this, this.attach_BusinessEventLine, this.detach_BusinessEventLine);
			this._CashReceiptEventBankDepositFromCashReceiptLine = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<VALNEVIK.Huxley.Presentation.Entities.EF.PCashReceiptEventBankDepositFromCashReceiptLine>(this, this.attach_CashReceiptEventBankDepositFromCashReceiptLine, this.detach_CashReceiptEventBankDepositFromCashReceiptLine);
			this._Type = (int)VALNEVIK.Huxley.Presentation.Entities.EntityType.CashReceiptEvent;
		}

		/// <summary>
		/// A public, writable static holding this type's number. Nothing shown links it to the
		/// _Type value set in SetInitialValues.
		/// </summary>
		[global::System.NonSerialized]
		public static int PCashReceiptEvent_TypeId = 5;

		/// <summary>
		/// Handler given to the BusinessEventLine set. It raises a changing notice on this receipt,
		/// then points the line's BusinessEvent at it.
		/// </summary>
		private void attach_BusinessEventLine(VALNEVIK.Huxley.Presentation.Entities.EF.PCashReceiptEventLineBase entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEvent = this;
		}

		/// <summary>
		/// Reverse of the attach handler: after a changing notice, the line's BusinessEvent is set
		/// to null.
		/// </summary>
		private void detach_BusinessEventLine(VALNEVIK.Huxley.Presentation.Entities.EF.PCashReceiptEventLineBase entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEvent = null;
		}

		/// <summary>
		/// Assigning OriginalEvent runs the deposit line's own setter. That setter stores the
		/// reference before adding itself to this collection, so a nested call back into it stops
		/// at its equality check.
		/// </summary>
		private void attach_CashReceiptEventBankDepositFromCashReceiptLine(VALNEVIK.Huxley.Presentation.Entities.EF.PCashReceiptEventBankDepositFromCashReceiptLine entity)
		{
			this.SendPropertyChanging();
			entity.OriginalEvent = this;
		}

		/// <summary>
		/// Clearing OriginalEvent runs the line's setter. It nulls its field first, then removes
		/// itself from this collection and sets its OriginalEventId to null.
		/// </summary>
		private void detach_CashReceiptEventBankDepositFromCashReceiptLine(VALNEVIK.Huxley.Presentation.Entities.EF.PCashReceiptEventBankDepositFromCashReceiptLine entity)
		{
			this.SendPropertyChanging();
			entity.OriginalEvent = null;
		}
	}
}
#pragma warning restore 1591
