/*
 * Maps an electronic-payment line to the pay-bill event it came from. It keeps the nullable
 * OriginalEventId column, the OriginalEvent reference and that event's ElectronicRecord set in
 * step with each other. Assigning OriginalEvent updates both the reference and the id, while the
 * id may be set directly only before any event has been loaded or assigned.
 */
namespace VALNEVIK.Huxley.Presentation.Entities {
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    [Serializable()]
    public class PCashPaymentEventElectronicPaymentFromPayBillLine : PCashPaymentEventElectronicPaymentLine {
        
        /// <summary>
        /// Foreign-key value: the linked event's RecordID, or null when no event is linked.
        /// </summary>
        private System.Nullable<int> _OriginalEventId;
        
        private EntityRef<PPayBillEvent> _OriginalEvent;
        
        public PCashPaymentEventElectronicPaymentFromPayBillLine() {
            this._OriginalEvent = default(EntityRef<PPayBillEvent>);
        }
        
        [Column(Storage="_OriginalEventId", DbType="Int")]
        public System.Nullable<int> OriginalEventId {
            get {
                return this._OriginalEventId;
            }
            set {
                if ((this._OriginalEventId != value)) {
                    // Once the reference is loaded or assigned, the id can't change on its own.
                    // For example, after linking an event with RecordID 7, setting 7 again is
                    // skipped above, but setting 8 throws.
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
        public PPayBillEvent OriginalEvent {
            get {
                return this._OriginalEvent.Entity;
            }
            set {
                PPayBillEvent previousValue = this._OriginalEvent.Entity;
                if (((previousValue != value) 
                            || (this._OriginalEvent.HasLoadedOrAssignedValue == false))) {
                    this.SendPropertyChanging();
                    if ((previousValue != null)) {
                        // The reference is cleared before Remove, so if Remove leads back into
                        // this setter with null, the setter finds null already stored and stops.
                        this._OriginalEvent.Entity = null;
                        previousValue.ElectronicRecord.Remove(this);
                    }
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
