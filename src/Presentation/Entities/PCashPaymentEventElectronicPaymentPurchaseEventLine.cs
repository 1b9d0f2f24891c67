/*
 * Ties an electronic-payment line to a purchase event. The nullable OriginalEventId column is the
 * key, and the PurchaseEvent property exposes the referenced PPurchaseEvent under a name that
 * differs from the column. Setting PurchaseEvent moves this line out of the old event's
 * CashPaymentEventElectronicPaymentPurchaseEventLine set and into the new one's, then copies the
 * new RecordID into the id. Unlike the pay-bill and pay-liability lines, it derives from
 * PCashPaymentEventLineBase directly.
 */
namespace VALNEVIK.Huxley.Presentation.Entities {
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    [Serializable()]
    public class PCashPaymentEventElectronicPaymentPurchaseEventLine : PCashPaymentEventLineBase {
        
        private System.Nullable<int> _OriginalEventId;
        
        private EntityRef<PPurchaseEvent> _PurchaseEvent;
        
        public PCashPaymentEventElectronicPaymentPurchaseEventLine() {
            this._PurchaseEvent = default(EntityRef<PPurchaseEvent>);
        }
        
        [Column(Storage="_OriginalEventId", DbType="Int")]
        public System.Nullable<int> OriginalEventId {
            get {
                return this._OriginalEventId;
            }
            set {
                // Assigning the same id is a no-op and never throws, even when the reference is
                // already set.
                if ((this._OriginalEventId != value)) {
                    if (this._PurchaseEvent.HasLoadedOrAssignedValue) {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._OriginalEventId = value;
                    this.SendPropertyChanged("OriginalEventId");
                }
            }
        }
        
        [Association(Name="FK_BusinessEventLine_BusinessEventOriginal", Storage="_PurchaseEvent", ThisKey="OriginalEventId", OtherKey="RecordID", IsForeignKey=true)]
        public PPurchaseEvent PurchaseEvent {
            get {
                return this._PurchaseEvent.Entity;
            }
            set {
                PPurchaseEvent previousValue = this._PurchaseEvent.Entity;
                if (((previousValue != value) 
                            || (this._PurchaseEvent.HasLoadedOrAssignedValue == false))) {
                    this.SendPropertyChanging();
                    if ((previousValue != null)) {
                        this._PurchaseEvent.Entity = null;
                        previousValue.CashPaymentEventElectronicPaymentPurchaseEventLine.Remove(this);
                    }
                    this._PurchaseEvent.Entity = value;
                    if ((value != null)) {
                        value.CashPaymentEventElectronicPaymentPurchaseEventLine.Add(this);
                        // Worked case: linking an event whose RecordID is 42 leaves
                        // OriginalEventId at 42, while linking null instead resets it to null
                        // below.
                        this._OriginalEventId = value.RecordID;
                    }
                    else {
                        this._OriginalEventId = default(Nullable<int>);
                    }
                    // The changed notification names PurchaseEvent, not OriginalEventId, although
                    // the id field changed too.
                    this.SendPropertyChanged("PurchaseEvent");
                }
            }
        }
    }
}
