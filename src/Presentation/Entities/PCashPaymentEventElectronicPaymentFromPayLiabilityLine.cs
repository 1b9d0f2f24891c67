/*
 * Links an electronic-payment line to its originating pay-liability event through the nullable
 * OriginalEventId column and an EntityRef. Every change is mirrored into that event's
 * ElectronicRecord collection. The two members guard each other: OriginalEvent rewrites the id,
 * and the id setter refuses changes once the reference has been loaded or assigned.
 */
namespace VALNEVIK.Huxley.Presentation.Entities {
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    [Serializable()]
    public class PCashPaymentEventElectronicPaymentFromPayLiabilityLine : PCashPaymentEventElectronicPaymentLine {
        
        private System.Nullable<int> _OriginalEventId;
        
        private EntityRef<PPayLiabilityEvent> _OriginalEvent;
        
        public PCashPaymentEventElectronicPaymentFromPayLiabilityLine() {
            this._OriginalEvent = default(EntityRef<PPayLiabilityEvent>);
        }
        
        [Column(Storage="_OriginalEventId", DbType="Int")]
        public System.Nullable<int> OriginalEventId {
            get {
                return this._OriginalEventId;
            }
            set {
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
        public PPayLiabilityEvent OriginalEvent {
            get {
                return this._OriginalEvent.Entity;
            }
            set {
                PPayLiabilityEvent previousValue = this._OriginalEvent.Entity;
                if (((previousValue != value) 
                            || (this._OriginalEvent.HasLoadedOrAssignedValue == false))) {
                    this.SendPropertyChanging();
                    if ((previousValue != null)) {
                        this._OriginalEvent.Entity = null;
                        previousValue.ElectronicRecord.Remove(this);
                    }
                    // The new entity is stored before Add. If Add calls back into this setter with
                    // the same event, the equality test above ends the round trip.
                    this._OriginalEvent.Entity = value;
                    if ((value != null)) {
                        value.ElectronicRecord.Add(this);
                        this._OriginalEventId = value.RecordID;
                    }
                    else {
                        this._OriginalEventId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("OriginalEvent");
                }
            }
        }
    }
}
