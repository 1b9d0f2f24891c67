/*
 * Maps one line of a pay-refund business event to the sale it refunds, as a LINQ to SQL entity.
 * Two nullable key columns are each paired with an EntityRef. Assigning a reference also writes
 * the matching key and moves this line between the parents' line collections. Setting a key
 * directly is refused once its reference has been loaded or assigned, so the key and the reference
 * cannot disagree. Change notifications are raised through SendPropertyChanging and
 * SendPropertyChanged around each change.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    [Serializable]
    public partial class PPayRefundForSaleEventLine : PBusinessEventLine
    {
        private int? _ParentBusinessEventId;
        private int? _SaleEventId;
        /// <summary>
        /// Default EntityRef values start unloaded and unassigned, so HasLoadedOrAssignedValue
        /// stays false until a reference is loaded or set, and the key setters are allowed until
        /// then.
        /// </summary>
        private EntityRef<PSaleEvent> _SaleEvent;
        private EntityRef<PPayRefundEvent> _BusinessEvent;

        public PPayRefundForSaleEventLine()
        {
            this._SaleEvent = default(EntityRef<PSaleEvent>);
            this._BusinessEvent = default(EntityRef<PPayRefundEvent>);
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
                    // Once the reference is loaded or assigned, the key can only change through
                    // BusinessEvent, so the id and the object cannot point at different rows;
                    // setting the key directly throws.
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

        [Column(Storage = "_SaleEventId", DbType = "Int")]
        public int? SaleEventId
        {
            get
            {
                return this._SaleEventId;
            }
            set
            {
                if ((this._SaleEventId != value))
                {
                    // Same rule as ParentBusinessEventId: after SaleEvent is loaded or assigned,
                    // change the sale through SaleEvent rather than through its key.
                    if (this._SaleEvent.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._SaleEventId = value;
                    this.SendPropertyChanged("SaleEventId");
                }
            }
        }

        [Association(Name = "FK_BusinessEventLine_SaleEvent", Storage = "_SaleEvent", ThisKey = "SaleEventId", OtherKey = "RecordID", IsForeignKey = true)]
        public PSaleEvent SaleEvent
        {
            get
            {
                return this._SaleEvent.Entity;
            }
            set
            {
                PSaleEvent previousValue = this._SaleEvent.Entity;
                // Runs when the entity differs, or when the reference was never loaded or
                // assigned; assigning null to an untouched reference still marks it assigned and
                // sets SaleEventId to null.
                if (((previousValue != value) || (this._SaleEvent.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The field is cleared before Remove, so if the removal calls back into
                        // this setter with null, it finds no previous value and an assigned
                        // reference, and returns without doing anything.
                        this._SaleEvent.Entity = null;
                        previousValue.PayRefundForSaleEventLine.Remove(this);
                    }
                    this._SaleEvent.Entity = value;
                    if ((value != null))
                    {
                        value.PayRefundForSaleEventLine.Add(this);
                        // The key is copied from the new parent's RecordID by writing the field,
                        // which bypasses the SaleEventId setter and its throw.
                        this._SaleEventId = value.RecordID;
                    }
                    else
                    {
                        this._SaleEventId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("SaleEvent");
                }
            }
        }

        [Association(Name = "FK_BusinessEventLine_BusinessEvent", Storage = "_BusinessEvent", ThisKey = "ParentBusinessEventId", OtherKey = "RecordID", IsForeignKey = true)]
        public PPayRefundEvent BusinessEvent
        {
            get
            {
                return this._BusinessEvent.Entity;
            }
            set
            {
                PPayRefundEvent previousValue = this._BusinessEvent.Entity;
                // Same two-sided update as SaleEvent, keeping ParentBusinessEventId and the
                // parent's BusinessEventLine collection in step.
                if (((previousValue != value) || (this._BusinessEvent.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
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
                        this._ParentBusinessEventId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("BusinessEvent");
                }
            }
        }
    }    
}
