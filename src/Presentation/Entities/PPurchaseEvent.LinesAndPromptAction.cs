/*
 * Holds three entity types. The prompt action and the adjustment line add nothing to their bases.
 * PPurchaseEventLineBase maps a nullable link from a line to its PPurchaseEvent, both as the
 * ParentBusinessEventId column and as a BusinessEvent reference, and keeps the two in step the way
 * PProfitSplitAllocation does for its parent, moving the line between events' BusinessEventLine
 * collections. Its change notifications go through SendPropertyChanging and SendPropertyChanged
 * inherited from PBusinessEventLine.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [Serializable]
    public class PPromptUserToCreatePurchaseEventFromTemplateAction : PCreatePurchaseEventFromTemplateAction
    {
        public PPromptUserToCreatePurchaseEventFromTemplateAction()
        {
        }
    }

    [Serializable]
    public class PPurchaseEventLineBase : PBusinessEventLine
    {
        private int? _ParentBusinessEventId;

        private EntityRef<PPurchaseEvent> _BusinessEvent;

        public PPurchaseEventLineBase()
        {
            this._BusinessEvent = default(EntityRef<PPurchaseEvent>);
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
                    // After BusinessEvent has been loaded or assigned, the key can change only
                    // through that reference, and a direct change throws
                    // ForeignKeyReferenceAlreadyHasValueException.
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
        public PPurchaseEvent BusinessEvent
        {
            get
            {
                return this._BusinessEvent.Entity;
            }
            set
            {
                PPurchaseEvent previousValue = this._BusinessEvent.Entity;
                // The second test lets the first assignment of null on an unloaded reference still
                // run, marking the reference assigned and clearing the key.
                if (((previousValue != value)
                            || (this._BusinessEvent.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Clearing the reference before Remove, and storing the new event before
                        // Add, means any call back into this setter from the event's collection
                        // finds the value already in place.
                        this._BusinessEvent.Entity = null;
                        previousValue.BusinessEventLine.Remove(this);
                    }

                    this._BusinessEvent.Entity = value;
                    if ((value != null))
                    {
                        value.BusinessEventLine.Add(this);
                        this._ParentBusinessEventId = value.RecordID;
                    }
                    else
                    {
                        // Unlike an int key, this nullable key returns to null when the line is
                        // detached from its event.
                        this._ParentBusinessEventId = default(Nullable<int>);
                    }

                    this.SendPropertyChanged("BusinessEvent");
                }
            }
        }
    }

    [Serializable]
    public class PPurchaseEventAdjustmentLine : PPurchaseEventFinancialLine
    {
        public PPurchaseEventAdjustmentLine()
        {
        }
    }
}
