/*
 * Models a received-refund business event with the same structure as the received-payment event:
 * nullable status columns, a payment details reference, and two child collections whose handlers
 * set each child's back-reference. Scalar setters raise the changing and changed notifications
 * only on a real change, then force change detection. The PaymentDetails setter updates both the
 * details' ReceiveRefundEvent collection and PaymentDetailsId. The lazy-loading getters let an
 * injected loader fill a navigation before it is read.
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
	public class PReceiveRefundEvent : PBaseTransferEvent

	{
		
		#region data members

		private System.Nullable<int> _PaymentDetailsId;
		private System.Nullable<bool> _IsDeposited;
		private System.Nullable<bool> _TaxablePaymentsReporting;
				private PPaymentDetails _PaymentDetails;
        private ICollection<PReceiveRefundForPurchaseEventLine> _BusinessEventLine = null;
        private ICollection<PCashReceiptEventBankDepositFromReceiveRefundLine> _CashReceiptEventBankDepositFromReceiveRefundLine = null;

		#endregion
		
		#region construction
        
		/// <summary>
		/// Collections are created with this class's handlers, and the type value 15 matches
		/// PReceiveRefundEvent_TypeId.
		/// </summary>
		public PReceiveRefundEvent() : base()
		{
			this._PaymentDetails = null;
            this._BusinessEventLine = new NotifyingHashSet<PReceiveRefundForPurchaseEventLine>(this, attach_BusinessEventLine, detach_BusinessEventLine);
            this._CashReceiptEventBankDepositFromReceiveRefundLine = new NotifyingHashSet<PCashReceiptEventBankDepositFromReceiveRefundLine>(this, attach_CashReceiptEventBankDepositFromReceiveRefundLine, detach_CashReceiptEventBankDepositFromReceiveRefundLine);
			this._Type = 15;
		}

		/// <summary>
		/// Runs the parameterless constructor first, so the loader hooks are set on an event that
		/// already has its collections.
		/// </summary>
		public PReceiveRefundEvent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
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
		[Column("TaxablePaymentsReporting")]
		public System.Nullable<bool> TaxablePaymentsReporting
		{
			get { return this._TaxablePaymentsReporting; }
			set
			{
				var currentValue = this._TaxablePaymentsReporting;
				// Null, true and false are three distinct states, and a move between any two of
				// them counts as a change.
				if (currentValue != value)
				{
					SendPropertyChanging();
					this._TaxablePaymentsReporting = value;
					SendPropertyChanged("TaxablePaymentsReporting");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PPaymentDetails PaymentDetails
		{
			get
			{
                // The injected loader, if any, fills the navigation by name. The invoker then gets
                // the field's current value, which may still be null.
                _LazyLoader?.Load(this, "PaymentDetails");
                _LoadInvoker?.Invoke(_PaymentDetails);
                return _PaymentDetails;
			}
			set
			{
				var currentValue = _PaymentDetails;
                // Compares by reference, so reassigning the same details object raises nothing.
                if (!ReferenceEquals(currentValue, value))
				{
					SendPropertyChanging();
					if (currentValue != null)
					{
                        // Cleared before Remove, so a callback from the old details that sets this
                        // reference to null finds it already null and stops.
                        _PaymentDetails = null;
						currentValue.ReceiveRefundEvent.Remove(this);
					}
                    
					// Assigned before Add, so a callback that assigns this event back sees no
					// change.
					_PaymentDetails = value;
                    
					if (value != null)
					{
                        value.ReceiveRefundEvent.Add(this);
                        // The key is copied from the new details' RealId into the backing field. A
                        // null value resets it to null instead.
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
        public ICollection<PReceiveRefundForPurchaseEventLine> BusinessEventLine
		{
			get
			{
                _LazyLoader?.Load(this, "BusinessEventLine");
                _LoadInvoker?.Invoke(_BusinessEventLine);
                return _BusinessEventLine;
			}
			set
			{
                // Replaces the whole collection. Services are injected only when the new value is
                // a NotifyingHashSet, and any other ICollection has no attach or detach wiring.
                _BusinessEventLine = value;
                (value as NotifyingHashSet<PReceiveRefundForPurchaseEventLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
        public ICollection<PCashReceiptEventBankDepositFromReceiveRefundLine> CashReceiptEventBankDepositFromReceiveRefundLine
		{
			get
			{
                _LazyLoader?.Load(this, "CashReceiptEventBankDepositFromReceiveRefundLine");
                _LoadInvoker?.Invoke(_CashReceiptEventBankDepositFromReceiveRefundLine);
                return _CashReceiptEventBankDepositFromReceiveRefundLine;
			}
			set
			{
                _CashReceiptEventBankDepositFromReceiveRefundLine = value;
                (value as NotifyingHashSet<PCashReceiptEventBankDepositFromReceiveRefundLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		#endregion
		#region attachment handlers
        
		/// <summary>
		/// Pointing the refund line at this event lets the line's own setter remove it from a
		/// previous event and update its key.
		/// </summary>
		private void attach_BusinessEventLine(PReceiveRefundForPurchaseEventLine entity)
		{
			SendPropertyChanging();
			entity.BusinessEvent = this;
		}
		
		private void detach_BusinessEventLine(PReceiveRefundForPurchaseEventLine entity)
		{
			SendPropertyChanging();
			// Clears the refund line's back-reference when it leaves this event's collection.
			entity.BusinessEvent = null;
		}
        
		private void attach_CashReceiptEventBankDepositFromReceiveRefundLine(PCashReceiptEventBankDepositFromReceiveRefundLine entity)
		{
			SendPropertyChanging();
			// Same pattern, applied to the OriginalEvent reference of a deposit line.
			entity.OriginalEvent = this;
		}
		
		private void detach_CashReceiptEventBankDepositFromReceiveRefundLine(PCashReceiptEventBankDepositFromReceiveRefundLine entity)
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
		public static int PReceiveRefundEvent_TypeId = 15;
		#endregion
    }
}
