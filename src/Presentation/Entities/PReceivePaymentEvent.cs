/*
 * Maps a receive-payment event with payment details, deposit, receipt and transfer flags, its own
 * lines, and the cash-receipt deposit lines that name it as their original event. The
 * PaymentDetails setter keeps PaymentDetailsId and the details' ReceivePaymentEvent collection in
 * step. The id can be set directly only before that reference is loaded or assigned. Both child
 * sets are built with attach and detach handlers: adding a line to either set points the line's
 * BusinessEvent or OriginalEvent at this event, and removing it clears that reference.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities {
	[Serializable]
	public class PReceivePaymentEvent : PBaseTransferEvent {
		
		private Nullable<int> _PaymentDetailsId;
		
		private Nullable<bool> _IsDeposited;
		
		private Nullable<bool> _ReceiptPrinted;
		
		/// <summary>
		/// Unlike the other flags this one is not nullable, so it starts as false rather than null.
		/// </summary>
		private bool _IsTransfer;
		
		private EntityRef<PPaymentDetails> _PaymentDetails;
		
		private EntitySet<PReceivePaymentEventLineBase> _BusinessEventLine;
		
		private EntitySet<PCashReceiptEventBankDepositFromReceivePaymentLine> _CashReceiptEventBankDepositFromReceivePaymentLine;

		public PReceivePaymentEvent() {
			this._PaymentDetails = default(EntityRef<PPaymentDetails>);
			// Because the handlers are wired in here, each line added to or removed from a set
			// goes through the matching attach or detach method below.
			this._BusinessEventLine = new EntitySet<PReceivePaymentEventLineBase>(new Action<PReceivePaymentEventLineBase>(this.attach_BusinessEventLine), new Action<PReceivePaymentEventLineBase>(this.detach_BusinessEventLine));
			this._CashReceiptEventBankDepositFromReceivePaymentLine = new EntitySet<PCashReceiptEventBankDepositFromReceivePaymentLine>(new Action<PCashReceiptEventBankDepositFromReceivePaymentLine>(this.attach_CashReceiptEventBankDepositFromReceivePaymentLine), new Action<PCashReceiptEventBankDepositFromReceivePaymentLine>(this.detach_CashReceiptEventBankDepositFromReceivePaymentLine));
		}
		
		[Column(Storage = "_PaymentDetailsId", DbType = "Int")]
		public Nullable<int> PaymentDetailsId {
			get {
				return this._PaymentDetailsId;
			}
			set {
				if ((this._PaymentDetailsId != value)) {
					// Once PaymentDetails has been loaded or assigned, even to null, changing the
					// id directly throws.
					if (this._PaymentDetails.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PaymentDetailsId = value;
					this.SendPropertyChanged("PaymentDetailsId");
				}
			}
		}
		
		[Column(Storage = "_IsDeposited", DbType = "Bit")]
		public Nullable<bool> IsDeposited {
			get {
				return this._IsDeposited;
			}
			set {
				// The nullable comparison treats null and false as different, so a change between
				// them raises notifications.
				if ((this._IsDeposited != value)) {
					this.SendPropertyChanging();
					this._IsDeposited = value;
					this.SendPropertyChanged("IsDeposited");
				}
			}
		}
		
		[Column(Storage = "_ReceiptPrinted", DbType = "Bit")]
		public Nullable<bool> ReceiptPrinted {
			get {
				return this._ReceiptPrinted;
			}
			set {
				if ((this._ReceiptPrinted != value)) {
					this.SendPropertyChanging();
					this._ReceiptPrinted = value;
					this.SendPropertyChanged("ReceiptPrinted");
				}
			}
		}
		
		[Column(Storage = "_IsTransfer", DbType = "Bit")]
		public bool IsTransfer {
			get {
				return this._IsTransfer;
			}
			set {
				if ((this._IsTransfer != value)) {
					this.SendPropertyChanging();
					this._IsTransfer = value;
					this.SendPropertyChanged("IsTransfer");
				}
			}
		}

		[Association(Name="FK_BusinessEvent_PaymentDetails", Storage="_PaymentDetails", ThisKey="PaymentDetailsId", OtherKey="RecordID", IsForeignKey=true)]
		public PPaymentDetails PaymentDetails {
			get {
				return this._PaymentDetails.Entity;
			}
			set {
				PPaymentDetails previousValue = this._PaymentDetails.Entity;
				// Runs on a real change or on the first assignment. The reference is cleared
				// before the old details' ReceivePaymentEvent collection drops this event, so a
				// call back into this setter finds nothing left to do.
				if (((previousValue != value) 
							|| (this._PaymentDetails.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						this._PaymentDetails.Entity = null;
						previousValue.ReceivePaymentEvent.Remove(this);
					}
					this._PaymentDetails.Entity = value;
					if ((value != null)) {
						value.ReceivePaymentEvent.Add(this);
						// Written straight into the field because the PaymentDetailsId setter
						// would now throw. Details with RecordID 12 give PaymentDetailsId 12, and
						// null details give null.
						this._PaymentDetailsId = value.RecordID;
					}
					else {
						this._PaymentDetailsId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PaymentDetails");
				}
			}
		}
		
		[Association(Name="FK_BusinessEventLine_BusinessEvent", Storage="_BusinessEventLine", ThisKey="RecordID", OtherKey="ParentBusinessEventId", DeleteRule="NO ACTION")]
		public EntitySet<PReceivePaymentEventLineBase> BusinessEventLine {
			get {
				return this._BusinessEventLine;
			}
			set {
				// Assign refills the existing set, so each line that leaves or joins it passes
				// through the detach or attach handler.
				this._BusinessEventLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Matches deposit lines whose OriginalEventId equals this event's RecordID. This link is
		/// separate from the ParentBusinessEventId link that BusinessEventLine uses.
		/// </summary>
		[Association(Name="FK_BusinessEventLine_BusinessEventOriginal", Storage="_CashReceiptEventBankDepositFromReceivePaymentLine", ThisKey="RecordID", OtherKey="OriginalEventId", DeleteRule="NO ACTION")]
		public EntitySet<PCashReceiptEventBankDepositFromReceivePaymentLine> CashReceiptEventBankDepositFromReceivePaymentLine {
			get {
				return this._CashReceiptEventBankDepositFromReceivePaymentLine;
			}
			set {
				this._CashReceiptEventBankDepositFromReceivePaymentLine.Assign(value);
			}
		}
		
		/// <summary>
		/// SendPropertyChanging on this event comes first, and then the line's BusinessEvent is
		/// pointed here. The event itself sends no SendPropertyChanged for the set change.
		/// </summary>
		private void attach_BusinessEventLine(PReceivePaymentEventLineBase entity) {
			this.SendPropertyChanging();
			entity.BusinessEvent = this;
		}

		/// <summary>
		/// A line removed from the set has its BusinessEvent cleared, so it no longer refers to
		/// this event.
		/// </summary>
		private void detach_BusinessEventLine(PReceivePaymentEventLineBase entity) {
			this.SendPropertyChanging();
			entity.BusinessEvent = null;
		}
		
		/// <summary>
		/// Points the added deposit line's OriginalEvent at this event, after the same change
		/// notice as the line handlers.
		/// </summary>
		private void attach_CashReceiptEventBankDepositFromReceivePaymentLine(PCashReceiptEventBankDepositFromReceivePaymentLine entity) {
			this.SendPropertyChanging();
			entity.OriginalEvent = this;
		}

		/// <summary>
		/// Mirrors the attach handler by setting OriginalEvent to null on the removed deposit line.
		/// </summary>
		private void detach_CashReceiptEventBankDepositFromReceivePaymentLine(PCashReceiptEventBankDepositFromReceivePaymentLine entity) {
			this.SendPropertyChanging();
			entity.OriginalEvent = null;
		}
	}
}
