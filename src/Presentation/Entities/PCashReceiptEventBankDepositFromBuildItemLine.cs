/*
 * Connects a bank-deposit line on a cash receipt to the build-item event it originates from,
 * through the OriginalEventId column and an EntityRef to PBuildItemEvent. Reassigning
 * OriginalEvent takes the line out of the old event's CashReceiptEventBankDepositFromBuildItemLine
 * set, puts it into the new one's and rewrites the id. The id setter accepts a change only while
 * the reference is untouched.
 */
namespace VALNEVIK.Huxley.Presentation.Entities {
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    [Serializable()]
    public class PCashReceiptEventBankDepositFromBuildItemLine : PCashReceiptEventBankDepositLine {
        
        /// <summary>
        /// Null when no build-item event is linked; otherwise equals that event's RecordID once
        /// OriginalEvent is set.
        /// </summary>
        private System.Nullable<int> _OriginalEventId;
        
        private EntityRef<PBuildItemEvent> _OriginalEvent;
        
        public PCashReceiptEventBankDepositFromBuildItemLine() {
            this._OriginalEvent = default(EntityRef<PBuildItemEvent>);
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
        public PBuildItemEvent OriginalEvent {
            get {
                return this._OriginalEvent.Entity;
            }
            set {
                PBuildItemEvent previousValue = this._OriginalEvent.Entity;
                // Reassigning the event already held does nothing and raises no notifications.
                if (((previousValue != value) 
                            || (this._OriginalEvent.HasLoadedOrAssignedValue == false))) {
                    this.SendPropertyChanging();
                    if ((previousValue != null)) {
                        this._OriginalEvent.Entity = null;
                        previousValue.CashReceiptEventBankDepositFromBuildItemLine.Remove(this);
                    }
                    this._OriginalEvent.Entity = value;
                    if ((value != null)) {
                        value.CashReceiptEventBankDepositFromBuildItemLine.Add(this);
                        this._OriginalEventId = value.RecordID;
                    }
                    else {
                        // With value null the id is cleared. A later direct OriginalEventId change
                        // still throws, because the reference now counts as assigned.
                        this._OriginalEventId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("OriginalEvent");
                }
            }
        }
    }
}
