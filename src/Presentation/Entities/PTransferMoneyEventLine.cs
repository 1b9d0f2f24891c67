/*
 * Adds the link from a business event line to its parent transfer-money event: the nullable
 * ParentBusinessEventId and the BusinessEvent reference built on it. The reference setter keeps
 * the reference, the parent's BusinessEventLine set and the key in step. For example, assigning an
 * event with RecordID 7 to a fresh line stores the event, adds the line to its set and sets the
 * key to 7. Assigning null afterwards removes the line from that set and nulls the key.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    [Serializable]
    public class PTransferMoneyEventLine : PBusinessEventLine
    {
        private int? _ParentBusinessEventId;
        private EntityRef<PTransferMoneyEvent> _BusinessEvent;

        public PTransferMoneyEventLine()
        {
            this._BusinessEvent = default(EntityRef<PTransferMoneyEvent>);
        }

        [Column(Storage = "_ParentBusinessEventId", DbType = "Int")]
        public int? ParentBusinessEventId
        {
            get
            {
                return this._ParentBusinessEventId;
            }
            set
            {
                if ((this._ParentBusinessEventId != value))
                {
                    // The key can be set directly only while the BusinessEvent reference is
                    // neither loaded nor assigned.
                    if (this._BusinessEvent.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ParentBusinessEventId = value;
                    this.SendPropertyChanged("ParentBusinessEventId");
                }
            }
        }
        
        [Association(Name = "FK_BusinessEventLine_BusinessEvent", Storage = "_BusinessEvent", ThisKey = "ParentBusinessEventId", OtherKey = "RecordID", IsForeignKey = true)]
        public PTransferMoneyEvent BusinessEvent
        {
            get
            {
                return this._BusinessEvent.Entity;
            }
            set
            {
                PTransferMoneyEvent previousValue = this._BusinessEvent.Entity;
                // The first assignment, even of null, runs and marks the reference as assigned.
                if (((previousValue != value)
                            || (this._BusinessEvent.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing the stored entity before Remove matters here: Remove triggers
                        // detach_BusinessEventLine, which assigns null back to this property, and
                        // that nested call sees null already stored and returns.
                        this._BusinessEvent.Entity = null;
                        previousValue.BusinessEventLine.Remove(this);
                    }
                    this._BusinessEvent.Entity = value;
                    if ((value != null))
                    {
                        // Add triggers attach_BusinessEventLine, which reassigns this property
                        // with the same event. That nested call sees an equal, loaded value and
                        // skips.
                        value.BusinessEventLine.Add(this);
                        this._ParentBusinessEventId = value.RecordID;
                    }
                    else
                    {
                        this._ParentBusinessEventId = default(int?);
                    }
                    this.SendPropertyChanged("BusinessEvent");
                }
            }
        }
    }
}
