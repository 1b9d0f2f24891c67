/*
 * Base for cash-receipt lines, holding the link to the owning PCashReceiptEvent as a nullable
 * ParentBusinessEventId column and an EntityRef. The BusinessEvent setter and PCashReceiptEvent's
 * BusinessEventLine callbacks call each other. Because the new event is stored before this line is
 * added to its set, the repeated call sees no change and ends.
 */
namespace VALNEVIK.Huxley.Presentation.Entities {
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    [Serializable()]
    public class PCashReceiptEventLineBase : PBusinessEventLine {
        
        /// <summary>
        /// The parent receipt's RecordID, or null for a line not attached to any receipt.
        /// </summary>
        private System.Nullable<int> _ParentBusinessEventId;
        
        private EntityRef<PCashReceiptEvent> _BusinessEvent;
        
        public PCashReceiptEventLineBase() {
            this._BusinessEvent = default(EntityRef<PCashReceiptEvent>);
        }
        
        [Column(Storage="_ParentBusinessEventId", DbType="Int")]
        public System.Nullable<int> ParentBusinessEventId {
            get {
                return this._ParentBusinessEventId;
            }
            set {
                if ((this._ParentBusinessEventId != value)) {
                    if (this._BusinessEvent.HasLoadedOrAssignedValue) {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ParentBusinessEventId = value;
                    this.SendPropertyChanged("ParentBusinessEventId");
                }
            }
        }
        
        [Association(Name="FK_BusinessEventLine_BusinessEvent", Storage="_BusinessEvent", ThisKey="ParentBusinessEventId", OtherKey="RecordID", IsForeignKey=true)]
        public PCashReceiptEvent BusinessEvent {
            get {
                return this._BusinessEvent.Entity;
            }
            set {
                PCashReceiptEvent previousValue = this._BusinessEvent.Entity;
                // Trace: L.BusinessEvent = r with L attached to q. First q is cleared from the
                // reference, and q.BusinessEventLine.Remove(L) runs detach, which sets
                // L.BusinessEvent = null and finds null already stored. Then r is stored, L is
                // added to r.BusinessEventLine, and r's RecordID is copied.
                if (((previousValue != value) 
                            || (this._BusinessEvent.HasLoadedOrAssignedValue == false))) {
                    this.SendPropertyChanging();
                    if ((previousValue != null)) {
                        this._BusinessEvent.Entity = null;
                        previousValue.BusinessEventLine.Remove(this);
                    }
                    this._BusinessEvent.Entity = value;
                    if ((value != null)) {
                        value.BusinessEventLine.Add(this);
                        this._ParentBusinessEventId = value.RecordID;
                    }
                    else {
                        this._ParentBusinessEventId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("BusinessEvent");
                }
            }
        }
    }
}
