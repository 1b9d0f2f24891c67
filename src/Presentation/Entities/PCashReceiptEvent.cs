/*
 * Maps a cash receipt: nullable deposited and receipt-printed flags, a link to PPaymentDetails,
 * its own lines, and the bank-deposit lines that name it as their original event. Line membership
 * is two-sided. PCashReceiptEventLineBase.BusinessEvent adds or removes the line in
 * BusinessEventLine, and the attach and detach callbacks set that same property when the set is
 * changed directly. The stored-reference check in the setter stops the second pass.
 */
namespace VALNEVIK.Huxley.Presentation.Entities {
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    [Serializable()]
    public class PCashReceiptEvent : PBaseTransferEvent {
        
        /// <summary>
        /// Key of the payment-details row; updated together with PaymentDetails.
        /// </summary>
        private System.Nullable<int> _PaymentDetailsId;
        
        /// <summary>
        /// Three-state: null, false and true are kept distinct, and the setter's != on
        /// Nullable&lt;bool&gt; treats a move from null to false as a change.
        /// </summary>
        private System.Nullable<bool> _IsDeposited;
        
        private System.Nullable<bool> _ReceiptPrinted;
        
        private EntityRef<PPaymentDetails> _PaymentDetails;
        
        private EntitySet<PCashReceiptEventLineBase> _BusinessEventLine;
        
        private EntitySet<PCashReceiptEventBankDepositFromCashReceiptLine> _CashReceiptEventBankDepositFromCashReceiptLine;
        
        public PCashReceiptEvent() {
            this._PaymentDetails = default(EntityRef<PPaymentDetails>);
            // Both sets receive callbacks so that membership changes flow into each child's
            // reference. BusinessEventLine pairs with the lines' ParentBusinessEventId, and the
            // second set pairs with OriginalEventId.
            this._BusinessEventLine = new EntitySet<PCashReceiptEventLineBase>(new System.Action<PCashReceiptEventLineBase>(this.attach_BusinessEventLine), new System.Action<PCashReceiptEventLineBase>(this.detach_BusinessEventLine));
            this._CashReceiptEventBankDepositFromCashReceiptLine = new EntitySet<PCashReceiptEventBankDepositFromCashReceiptLine>(new System.Action<PCashReceiptEventBankDepositFromCashReceiptLine>(this.attach_CashReceiptEventBankDepositFromCashReceiptLine), new System.Action<PCashReceiptEventBankDepositFromCashReceiptLine>(this.detach_CashReceiptEventBankDepositFromCashReceiptLine));
        }
        
        [Column(Storage="_PaymentDetailsId", DbType="Int")]
        public System.Nullable<int> PaymentDetailsId {
            get {
                return this._PaymentDetailsId;
            }
            set {
                if ((this._PaymentDetailsId != value)) {
                    // Throws when the id differs and PaymentDetails has been loaded or assigned,
                    // even if it was assigned null.
                    if (this._PaymentDetails.HasLoadedOrAssignedValue) {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._PaymentDetailsId = value;
                    this.SendPropertyChanged("PaymentDetailsId");
                }
            }
        }
        
        [Column(Storage="_IsDeposited", DbType="Bit")]
        public System.Nullable<bool> IsDeposited {
            get {
                return this._IsDeposited;
            }
            set {
                if ((this._IsDeposited != value)) {
                    this.SendPropertyChanging();
                    this._IsDeposited = value;
                    this.SendPropertyChanged("IsDeposited");
                }
            }
        }
        
        [Column(Storage="_ReceiptPrinted", DbType="Bit")]
        public System.Nullable<bool> ReceiptPrinted {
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
        
        [Association(Name="FK_BusinessEvent_PaymentDetails", Storage="_PaymentDetails", ThisKey="PaymentDetailsId", OtherKey="RecordID", IsForeignKey=true)]
        public PPaymentDetails PaymentDetails {
            get {
                return this._PaymentDetails.Entity;
            }
            set {
                PPaymentDetails previousValue = this._PaymentDetails.Entity;
                // Moves this event between the payment details' BusinessEvent sets and copies the
                // new RecordID into PaymentDetailsId, or null when value is null.
                if (((previousValue != value) 
                            || (this._PaymentDetails.HasLoadedOrAssignedValue == false))) {
                    this.SendPropertyChanging();
                    if ((previousValue != null)) {
                        this._PaymentDetails.Entity = null;
                        previousValue.BusinessEvent.Remove(this);
                    }
                    this._PaymentDetails.Entity = value;
                    if ((value != null)) {
                        value.BusinessEvent.Add(this);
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
        public EntitySet<PCashReceiptEventLineBase> BusinessEventLine {
            get {
                return this._BusinessEventLine;
            }
            set {
                // Both collection setters keep their EntitySet instance and only load the given
                // items into it with Assign.
                this._BusinessEventLine.Assign(value);
            }
        }
        
        [Association(Name="FK_BusinessEventLine_BusinessEventOriginal", Storage="_CashReceiptEventBankDepositFromCashReceiptLine", ThisKey="RecordID", OtherKey="OriginalEventId", DeleteRule="NO ACTION")]
        public EntitySet<PCashReceiptEventBankDepositFromCashReceiptLine> CashReceiptEventBankDepositFromCashReceiptLine {
            get {
                return this._CashReceiptEventBankDepositFromCashReceiptLine;
            }
            set {
                this._CashReceiptEventBankDepositFromCashReceiptLine.Assign(value);
            }
        }
        
        /// <summary>
        /// Trace with line L: evt.BusinessEventLine.Add(L) calls this, which sets L.BusinessEvent =
        /// evt. L's setter stores evt, drops L from any earlier receipt's set and writes evt's
        /// RecordID into L.ParentBusinessEventId.
        /// </summary>
        private void attach_BusinessEventLine(PCashReceiptEventLineBase entity) {
            this.SendPropertyChanging();
            entity.BusinessEvent = this;
        }
        
        private void detach_BusinessEventLine(PCashReceiptEventLineBase entity) {
            this.SendPropertyChanging();
            // Clearing the line's reference also sets its ParentBusinessEventId to null through
            // the BusinessEvent setter.
            entity.BusinessEvent = null;
        }
        
        private void attach_CashReceiptEventBankDepositFromCashReceiptLine(PCashReceiptEventBankDepositFromCashReceiptLine entity) {
            this.SendPropertyChanging();
            // Points the deposit line's OriginalEvent at this receipt when the line joins the set;
            // removal sets it to null below.
            entity.OriginalEvent = this;
        }
        
        private void detach_CashReceiptEventBankDepositFromCashReceiptLine(PCashReceiptEventBankDepositFromCashReceiptLine entity) {
            this.SendPropertyChanging();
            entity.OriginalEvent = null;
        }
    }
}
