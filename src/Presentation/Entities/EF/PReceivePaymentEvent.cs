/*
 * Models a received-payment business event as an Entity Framework Core entity, with nullable
 * status columns, a reference to a payment details record and two collections of child lines.
 * Every mapped scalar setter runs the same sequence: compare with the stored value, raise the
 * changing notification, assign, raise the changed notification, then force change detection
 * through the entity services. Navigation getters let an injected lazy loader fill the field
 * before returning it. The reference setter and the attach and detach handlers keep both ends of
 * each relationship in step, so the order of field writes inside them matters.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations.Schema;
	using VALNEVIK.Huxley.Utilities.Context;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using Huxley.Utilities;
	
	[Serializable]
	public class PReceivePaymentEvent : PBaseTransferEvent

	{
		
		#region data members

		/// <summary>
		/// Foreign key behind PaymentDetails. The navigation setter writes this field directly, so
		/// it follows the reference without raising a notification of its own.
		/// </summary>
		private System.Nullable<int> _PaymentDetailsId;
		private System.Nullable<bool> _IsDeposited;
		private System.Nullable<bool> _ReceiptPrinted;
		private bool _IsTransfer;
		private System.Nullable<int> _DeliveryIntention;
		private System.Nullable<int> _DeliveryAction;
		private System.Nullable<int> _TransactionSource;
				private PPaymentDetails _PaymentDetails;
        private ICollection<PReceivePaymentEventLineBase> _BusinessEventLine = null;
        private ICollection<PCashReceiptEventBankDepositFromReceivePaymentLine> _CashReceiptEventBankDepositFromReceivePaymentLine = null;

		#endregion
		
		#region construction
        
		/// <summary>
		/// Creates both child collections as notifying sets wired to this class's attach and detach
		/// handlers. It also stamps the type value 11, the same number as
		/// PReceivePaymentEvent_TypeId.
		/// </summary>
		public PReceivePaymentEvent() : base()
		{
			this._PaymentDetails = null;
            this._BusinessEventLine = new NotifyingHashSet<PReceivePaymentEventLineBase>(this, attach_BusinessEventLine, detach_BusinessEventLine);
            this._CashReceiptEventBankDepositFromReceivePaymentLine = new NotifyingHashSet<PCashReceiptEventBankDepositFromReceivePaymentLine>(this, attach_CashReceiptEventBankDepositFromReceivePaymentLine, detach_CashReceiptEventBankDepositFromReceivePaymentLine);
			this._Type = 11;
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so the collections and the type value
		/// exist before the loader hooks are stored. When both hooks are null, the navigation
		/// getters just return their fields.
		/// </summary>
		public PReceivePaymentEvent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion
		
		#region public properties

		[Mapped]
		[Column("PaymentDetailsId")]
		public System.Nullable<int> PaymentDetailsId
		{
			get { return this._PaymentDetailsId; }
			set
			{
				var currentValue = this._PaymentDetailsId;
				// This is a nullable comparison: null against null counts as equal and skips every
				// notification, while null against 5, or 5 against null, counts as a change.
				if (currentValue != value)
				{
					SendPropertyChanging();
					this._PaymentDetailsId = value;
					SendPropertyChanged("PaymentDetailsId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("IsDeposited")]
		public System.Nullable<bool> IsDeposited
		{
			get { return this._IsDeposited; }
			set
			{
				var currentValue = this._IsDeposited;
				if (currentValue != value)
				{
					SendPropertyChanging();
					this._IsDeposited = value;
					SendPropertyChanged("IsDeposited");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("ReceiptPrinted")]
		public System.Nullable<bool> ReceiptPrinted
		{
			get { return this._ReceiptPrinted; }
			set
			{
				var currentValue = this._ReceiptPrinted;
				if (currentValue != value)
				{
					SendPropertyChanging();
					this._ReceiptPrinted = value;
					SendPropertyChanged("ReceiptPrinted");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("IsTransfer")]
		public bool IsTransfer
		{
			get { return this._IsTransfer; }
			set
			{
				var currentValue = this._IsTransfer;
				if (currentValue != value)
				{
					SendPropertyChanging();
					this._IsTransfer = value;
					SendPropertyChanged("IsTransfer");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("DeliveryIntention")]
		public System.Nullable<int> DeliveryIntention
		{
			get { return this._DeliveryIntention; }
			set
			{
				var currentValue = this._DeliveryIntention;
				if (currentValue != value)
				{
					SendPropertyChanging();
					this._DeliveryIntention = value;
					SendPropertyChanged("DeliveryIntention");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("DeliveryAction")]
		public System.Nullable<int> DeliveryAction
		{
			get { return this._DeliveryAction; }
			set
			{
				var currentValue = this._DeliveryAction;
				if (currentValue != value)
				{
					SendPropertyChanging();
					this._DeliveryAction = value;
					SendPropertyChanged("DeliveryAction");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("TransactionSource")]
		public System.Nullable<int> TransactionSource
		{
			get { return this._TransactionSource; }
			set
			{
				var currentValue = this._TransactionSource;
				if (currentValue != value)
				{
					SendPropertyChanging();
					this._TransactionSource = value;
					SendPropertyChanged("TransactionSource");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PPaymentDetails PaymentDetails
		{
			get
			{
                // Loads the navigation by name through the EF Core lazy loader, if one was
                // injected. The load invoker then receives whatever the field holds, which may
                // still be null.
                _LazyLoader?.Load(this, "PaymentDetails");
                _LoadInvoker?.Invoke(_PaymentDetails);
                return _PaymentDetails;
			}
			set
			{
				var currentValue = _PaymentDetails;
                // Compares by reference, not by equality, so assigning the same instance again
                // does nothing.
                if (!ReferenceEquals(currentValue, value))
				{
					SendPropertyChanging();
					if (currentValue != null)
					{
                        // The field is cleared before this event is removed from the old details'
                        // collection. If that removal calls back into this setter with null, the
                        // callback finds the field already null and returns instead of recursing.
                        _PaymentDetails = null;
						currentValue.ReceivePaymentEvent.Remove(this);
					}
                    
					// Assigned before Add, so a callback that sets the reference back to this
					// event sees the same instance and stops.
					_PaymentDetails = value;
                    
					if (value != null)
					{
                        value.ReceivePaymentEvent.Add(this);
                        // The key comes from the new details' RealId and is written to the backing
                        // field, so only the PaymentDetails notification is raised, not
                        // PaymentDetailsId.
                        _PaymentDetailsId = ((IEntityServices)value).RealId;

					}
					else
					{
                        _PaymentDetailsId = default(int?);
					}
					SendPropertyChanged("PaymentDetails");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
        public ICollection<PReceivePaymentEventLineBase> BusinessEventLine
		{
			get
			{
                _LazyLoader?.Load(this, "BusinessEventLine");
                _LoadInvoker?.Invoke(_BusinessEventLine);
                return _BusinessEventLine;
			}
			set
			{
                // Replaces the whole collection. Only a NotifyingHashSet gets this event's entity
                // services injected; any other ICollection is stored as it is, without attach or
                // detach wiring.
                _BusinessEventLine = value;
                (value as NotifyingHashSet<PReceivePaymentEventLineBase>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
        public ICollection<PCashReceiptEventBankDepositFromReceivePaymentLine> CashReceiptEventBankDepositFromReceivePaymentLine
		{
			get
			{
                _LazyLoader?.Load(this, "CashReceiptEventBankDepositFromReceivePaymentLine");
                _LoadInvoker?.Invoke(_CashReceiptEventBankDepositFromReceivePaymentLine);
                return _CashReceiptEventBankDepositFromReceivePaymentLine;
			}
			set
			{
                _CashReceiptEventBankDepositFromReceivePaymentLine = value;
                (value as NotifyingHashSet<PCashReceiptEventBankDepositFromReceivePaymentLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		#endregion
		#region attachment handlers
        
		/// <summary>
		/// Handler handed to the BusinessEventLine set. It points the line at this event, and the
		/// line's BusinessEvent setter then removes the line from any earlier event's collection
		/// and updates its ParentBusinessEventId.
		/// </summary>
		private void attach_BusinessEventLine(PReceivePaymentEventLineBase entity)
		{
			SendPropertyChanging();
			entity.BusinessEvent = this;
		}
		
		private void detach_BusinessEventLine(PReceivePaymentEventLineBase entity)
		{
			SendPropertyChanging();
			// Clearing the back-reference also resets the line's ParentBusinessEventId through its
			// setter.
			entity.BusinessEvent = null;
		}
        
		private void attach_CashReceiptEventBankDepositFromReceivePaymentLine(PCashReceiptEventBankDepositFromReceivePaymentLine entity)
		{
			SendPropertyChanging();
			// Same pattern as the business line handlers, applied to the OriginalEvent reference
			// of a deposit line.
			entity.OriginalEvent = this;
		}
		
		private void detach_CashReceiptEventBankDepositFromReceivePaymentLine(PCashReceiptEventBankDepositFromReceivePaymentLine entity)
		{
			SendPropertyChanging();
			entity.OriginalEvent = null;
		}
        
		#endregion
		#region public static constant definitions
		/// <summary>
		/// Matches the value the constructor writes to _Type.
		/// </summary>
		[NonSerialized]
		public static int PReceivePaymentEvent_TypeId = 11;
		#endregion
    }
}
