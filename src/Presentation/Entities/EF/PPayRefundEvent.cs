/*
 * Maps a refund payment event to its database columns and keeps its four child collections linked
 * back to it. Each scalar setter compares the new value with the stored one and, only on a real
 * change, raises a changing notice, stores the value, raises a changed notice with the property
 * name and forces change detection. Each collection is a NotifyingHashSet created in the
 * constructor with its own attach and detach pair. Those methods set or clear the child's link to
 * this event: BusinessEvent for sale lines, OriginalEvent for deposit lines and Refund for cash
 * payment and receipt events.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Data.SqlTypes;
	using System.Runtime.CompilerServices;

	using Microsoft.EntityFrameworkCore;
	using Microsoft.EntityFrameworkCore.Infrastructure;

	using VALNEVIK.Huxley.Utilities.Context;

	/// <summary>
	/// There are no comments for Huxley.Services.Presentation.Entities.EF.PPayRefundEvent in the schema.
	/// </summary>
	[Serializable]
	public class PPayRefundEvent : PBaseTransferEvent
	{
		// Backing fields
		private Boolean _ChequeAlreadyPrinted;
		/// <summary>
		/// Plain integers stored as given; the setters apply no range check.
		/// </summary>
		private Int32 _DeliveryIntention;
		private Int32 _DeliveryAction;

		private String _Address;
		/// <summary>
		/// Nullable flag and code: the setters keep null distinct from false or 0.
		/// </summary>
		private Nullable<Boolean> _IsDeposited;
		private Nullable<Int32> _TransactionSource;
		/// <summary>
		/// Backing sets for the navigation collections; the getters run the optional loaders on
		/// them before returning.
		/// </summary>
		private ICollection<PPayRefundForSaleEventLine> _BusinessEventLine;
		private ICollection<PCashReceiptEventBankDepositFromPayRefundLine> _CashReceiptEventBankDepositFromPayRefundLine;
		private ICollection<PCashPaymentEvent> _CashPaymentEvent;
		private ICollection<PCashReceiptEvent> _CashReceiptEvent;

		/// <summary>
		/// This is to be used by EF only, with LazyLoading proxies.
		/// </summary>
		public PPayRefundEvent()
		{
			// Each set is bound to this event and to its own attach and detach pair, so membership
			// changes can update the child's back reference.
			this._BusinessEventLine = new NotifyingHashSet<PPayRefundForSaleEventLine>(this, this.attach_BusinessEventLine, this.detach_BusinessEventLine);
			this._CashReceiptEventBankDepositFromPayRefundLine = new NotifyingHashSet<PCashReceiptEventBankDepositFromPayRefundLine>(this, this.attach_CashReceiptEventBankDepositFromPayRefundLine, this.detach_CashReceiptEventBankDepositFromPayRefundLine);
			this._CashPaymentEvent = new NotifyingHashSet<PCashPaymentEvent>(this, this.attach_CashPaymentEvent, this.detach_CashPaymentEvent);
			this._CashReceiptEvent = new NotifyingHashSet<PCashReceiptEvent>(this, this.attach_CashReceiptEvent, this.detach_CashReceiptEvent);

			// _Type takes PPayRefundEvent_TypeId; because that is a public static field rather
			// than a const, its current value is read at construction time.
			this._Type = PPayRefundEvent.PPayRefundEvent_TypeId;
		}

		/// <summary>
		/// This is to be used by EF when LazyLoading proxies are disabled.
		/// </summary>
		public PPayRefundEvent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			// this() has already built the collections and set _Type, so only the loaders remain
			// to store.
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}

		#region Primitive Properties

		/// <summary>
		/// There are no comments for ChequeAlreadyPrinted in the schema.
		/// </summary>
		[Mapped]
		[Column("ChequeAlreadyPrinted")]
		public Boolean ChequeAlreadyPrinted
		{
			get
			{
				return this._ChequeAlreadyPrinted;
			}
			set
			{
				// Writing the same value raises no notifications and forces no change detection.
				if (this._ChequeAlreadyPrinted != value)
				{
					this.SendPropertyChanging();
					this._ChequeAlreadyPrinted = value;
					this.SendPropertyChanged("ChequeAlreadyPrinted");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for DeliveryIntention in the schema.
		/// </summary>
		[Mapped]
		[Column("DeliveryIntention")]
		public Int32 DeliveryIntention
		{
			get
			{
				return this._DeliveryIntention;
			}
			set
			{
				// Any integer that differs from the stored one counts as a change; the setter
				// gives the numbers no meaning.
				if (this._DeliveryIntention != value)
				{
					this.SendPropertyChanging();
					this._DeliveryIntention = value;
					this.SendPropertyChanged("DeliveryIntention");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for DeliveryAction in the schema.
		/// </summary>
		[Mapped]
		[Column("DeliveryAction")]
		public Int32 DeliveryAction
		{
			get
			{
				return this._DeliveryAction;
			}
			set
			{
				if (this._DeliveryAction != value)
				{
					this.SendPropertyChanging();
					this._DeliveryAction = value;
					this.SendPropertyChanged("DeliveryAction");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for Address in the schema.
		/// </summary>
		[Mapped]
		[StringLength(4000)]
		[Column("Address")]
		public String Address
		{
			get
			{
				return this._Address;
			}
			set
			{
				// String inequality compares content, so an equal string held in another instance
				// is ignored, while null to empty string counts as a change.
				if (this._Address != value)
				{
					this.SendPropertyChanging();
					this._Address = value;
					this.SendPropertyChanged("Address");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// There are no comments for IsDeposited in the schema.
		/// </summary>
		[Mapped]
		[Column("IsDeposited")]
		public Nullable<Boolean> IsDeposited
		{
			get
			{
				return this._IsDeposited;
			}
			set
			{
				// A change from null to false is caught by the HasValue test, even though
				// GetValueOrDefault gives false on both sides.
				if (this._IsDeposited.GetValueOrDefault() != value.GetValueOrDefault() || this._IsDeposited.HasValue != value.HasValue)
				{
					this.SendPropertyChanging();
					this._IsDeposited = value;
					this.SendPropertyChanged("IsDeposited");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// The source this refund transaction originated from
		/// </summary>
		[Mapped]
		[Column("TransactionSource")]
		public Nullable<Int32> TransactionSource
		{
			get
			{
				return this._TransactionSource;
			}
			set
			{
				// The same rule applies here: null and 0 differ, so setting 0 on an unset event
				// raises notifications.
				if (this._TransactionSource.GetValueOrDefault() != value.GetValueOrDefault() || this._TransactionSource.HasValue != value.HasValue)
				{
					this.SendPropertyChanging();
					this._TransactionSource = value;
					this.SendPropertyChanged("TransactionSource");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion

		#region Navigation Properties

		/// <summary>
		/// There are no comments for BusinessEventLines in the schema.
		/// </summary>
		[Mapped]
		public ICollection<PPayRefundForSaleEventLine> BusinessEventLine
		{
			get
			{
				// Both loader calls run on every read and are skipped when the matching loader is
				// absent; the name passed to Load equals the property name, as in every getter
				// here.
				this._LazyLoader?.Load(this, "BusinessEventLine");
				this._LoadInvoker?.Invoke(this._BusinessEventLine);
				return this._BusinessEventLine;
			}
			set
			{
				// The replacement is stored as is; only a NotifyingHashSet gets entity services
				// injected, so a plain collection is never wired to this event's attach or detach
				// methods.
				this._BusinessEventLine = value;
				(value as NotifyingHashSet<PPayRefundForSaleEventLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>
		/// For referencing the ReceiptEventBankDepositFromPayRefundLine I use
		/// </summary>
		[Mapped]
		public ICollection<PCashReceiptEventBankDepositFromPayRefundLine> CashReceiptEventBankDepositFromPayRefundLine
		{
			get
			{
				// The name passed to Load must be kept equal to the property name if either is
				// renamed.
				this._LazyLoader?.Load(this, "CashReceiptEventBankDepositFromPayRefundLine");
				this._LoadInvoker?.Invoke(this._CashReceiptEventBankDepositFromPayRefundLine);
				return this._CashReceiptEventBankDepositFromPayRefundLine;
			}
			set
			{
				this._CashReceiptEventBankDepositFromPayRefundLine = value;
				(value as NotifyingHashSet<PCashReceiptEventBankDepositFromPayRefundLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		/// <summary>
		/// There are no comments for CashPaymentEvent in the schema.
		/// </summary>
		[Mapped]
		public ICollection<PCashPaymentEvent> CashPaymentEvent
		{
			get
			{
				this._LazyLoader?.Load(this, "CashPaymentEvent");
				this._LoadInvoker?.Invoke(this._CashPaymentEvent);
				return this._CashPaymentEvent;
			}
			set
			{
				this._CashPaymentEvent = value;
				(value as NotifyingHashSet<PCashPaymentEvent>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		/// <summary>
		/// There are no comments for CashReceiptEvent in the schema.
		/// </summary>
		[Mapped]
		public ICollection<PCashReceiptEvent> CashReceiptEvent
		{
			get
			{
				this._LazyLoader?.Load(this, "CashReceiptEvent");
				this._LoadInvoker?.Invoke(this._CashReceiptEvent);
				return this._CashReceiptEvent;
			}
			set
			{
				this._CashReceiptEvent = value;
				(value as NotifyingHashSet<PCashReceiptEvent>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private void attach_BusinessEventLine(PPayRefundForSaleEventLine entity)
		{
			this.SendPropertyChanging();
			// Points the sale line's BusinessEvent back at this refund.
			entity.BusinessEvent = this;
		}

		private void detach_BusinessEventLine(PPayRefundForSaleEventLine entity)
		{
			this.SendPropertyChanging();
			// Clears the back reference when the line leaves the set, so the line's own setter is
			// reached with null.
			entity.BusinessEvent = null;
		}

		private void attach_CashReceiptEventBankDepositFromPayRefundLine(PCashReceiptEventBankDepositFromPayRefundLine entity)
		{
			this.SendPropertyChanging();
			// Deposit lines link through OriginalEvent rather than BusinessEvent.
			entity.OriginalEvent = this;
		}

		private void detach_CashReceiptEventBankDepositFromPayRefundLine(PCashReceiptEventBankDepositFromPayRefundLine entity)
		{
			this.SendPropertyChanging();
			entity.OriginalEvent = null;
		}

		private void attach_CashPaymentEvent(PCashPaymentEvent entity)
		{
			this.SendPropertyChanging();
			// Cash payments and cash receipts both use a property named Refund for their link to
			// this event.
			entity.Refund = this;
		}

		private void detach_CashPaymentEvent(PCashPaymentEvent entity)
		{
			this.SendPropertyChanging();
			// Setting Refund to null leaves the payment with no refund link.
			entity.Refund = null;
		}

		private void attach_CashReceiptEvent(PCashReceiptEvent entity)
		{
			this.SendPropertyChanging();
			entity.Refund = this;
		}

		private void detach_CashReceiptEvent(PCashReceiptEvent entity)
		{
			this.SendPropertyChanging();
			entity.Refund = null;
		}

		#endregion

		/// <summary>
		/// Type Constant for PPayRefundEvent
		/// </summary>
		[NonSerialized]
		public static Int32 PPayRefundEvent_TypeId = 12;
	}
}
