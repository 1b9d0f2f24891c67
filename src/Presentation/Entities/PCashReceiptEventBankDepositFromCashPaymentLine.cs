/*
 * Links a bank-deposit line on a cash receipt back to the cash payment it came from. The link
 * lives twice, as the nullable OriginalEventId column and as the PCashPaymentEvent reference. The
 * OriginalEvent setter rewrites both and keeps the payment's
 * CashReceiptEventBankDepositFromCashPaymentLine set in step. After that, the raw id setter
 * rejects any different value.
 */
namespace VALNEVIK.Huxley.Presentation.Entities {
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    [Serializable()]
    public class PCashReceiptEventBankDepositFromCashPaymentLine : PCashReceiptEventBankDepositLine {
        
        private System.Nullable<int> _OriginalEventId;
        
        private EntityRef<PCashPaymentEvent> _OriginalEvent;
        
        public PCashReceiptEventBankDepositFromCashPaymentLine() {
            this._OriginalEvent = default(EntityRef<PCashPaymentEvent>);
        }
        
        [Column(Storage="_OriginalEventId", DbType="Int")]
        public System.Nullable<int> OriginalEventId {
            get {
                return this._OriginalEventId;
            }
            set {
                // A value equal to the current id returns at once, so the exception below only
                // fires on a real change.
                if ((this._OriginalEventId != value)) {
                    if (this._OriginalEvent.HasLoadedOrAssignedValue) {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._OriginalEventId = value;
                    this.SendPropertyChanged("OriginalEventId");
                }
            }
        }
        
        [Association(Name="FK_BusinessEventLine_BusinessEventOriginal", Storage="_OriginalEvent", ThisKey="OriginalEventId", OtherKey="RecordID", IsForeignKey=true)]
        public PCashPaymentEvent OriginalEvent {
            get {
                return this._OriginalEvent.Entity;
            }
            set {
                PCashPaymentEvent previousValue = this._OriginalEvent.Entity;
                if (((previousValue != value) 
                            || (this._OriginalEvent.HasLoadedOrAssignedValue == false))) {
                    this.SendPropertyChanging();
                    if ((previousValue != null)) {
                        // Entity is cleared before the old payment's Remove, so anything Remove
                        // triggers sees no current payment.
                        this._OriginalEvent.Entity = null;
                        previousValue.CashReceiptEventBankDepositFromCashPaymentLine.Remove(this);
                    }
                    this._OriginalEvent.Entity = value;
                    if ((value != null)) {
                        value.CashReceiptEventBankDepositFromCashPaymentLine.Add(this);
                        // Example: a payment with RecordID 12 leaves OriginalEventId at 12.
                        this._OriginalEventId = value.RecordID;
                    }
                    else {
                        this._OriginalEventId = default(Nullable<int>);
                    }
                    // Only OriginalEvent is named in the changed notification, though
                    // OriginalEventId moved as well.
                    this.SendPropertyChanged("OriginalEvent");
                }
            }
        }
    }
}
