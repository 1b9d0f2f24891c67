/*
 * Defines the lines that tie a received payment to what it pays. A shared base class links each
 * line to its parent PReceivePaymentEvent, and two subclasses add a link to either a PSaleEvent or
 * a PSaleOrder. Each link is stored twice: once as a nullable integer key column and once as a
 * LINQ to SQL EntityRef. The object setters keep both halves in step and move the line between the
 * old and new target's line collections. The key setters accept a change only while the matching
 * reference is neither loaded nor assigned; after that, relinking has to go through the object
 * property.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
    using System;

    [Serializable]
    public class PReceivePaymentEventLineBase : PBusinessEventLine
    {
        /// <summary>
        /// Key of the parent payment event. It can be written directly only while _BusinessEvent
        /// has no loaded or assigned value; after that, the BusinessEvent setter keeps it in step.
        /// </summary>
        private int? _ParentBusinessEventId;

        /// <summary>
        /// Starts as a default EntityRef with nothing loaded or assigned, which is what lets
        /// ParentBusinessEventId be set directly on a new line.
        /// </summary>
        private System.Data.Linq.EntityRef<PReceivePaymentEvent> _BusinessEvent;

        public PReceivePaymentEventLineBase()
        {
            this._BusinessEvent = default(System.Data.Linq.EntityRef<PReceivePaymentEvent>);
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParentBusinessEventId", DbType="Int")]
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
					// Once the parent object is loaded or assigned, changing only the raw key
					// would let key and object disagree. For example, with BusinessEvent set to an
					// event whose RecordID is 5, assigning 7 here throws, while assigning 5 is
					// skipped by the equality check above.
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
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_BusinessEvent", Storage="_BusinessEvent", ThisKey="ParentBusinessEventId", OtherKey="RecordID", IsForeignKey=true)]
        public PReceivePaymentEvent BusinessEvent
        {
            get
            {
                return this._BusinessEvent.Entity;
            }
            set
            {
                PReceivePaymentEvent previousValue = this._BusinessEvent.Entity;
				// Runs on a real change. It also runs on any assignment, null included, while the
				// reference has never been loaded or assigned, so that first assignment marks the
				// reference as assigned and settles the key.
				if (((previousValue != value) 
							|| (this._BusinessEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove so that, if removal calls back
						// into this setter with null, the guard sees no change and stops there.
						this._BusinessEvent.Entity = null;
						previousValue.BusinessEventLine.Remove(this);
					}
					// Set before Add for the same reason: a callback that assigns this same event
					// again finds it already in place and does nothing.
					this._BusinessEvent.Entity = value;
					if ((value != null))
					{
						value.BusinessEventLine.Add(this);
						// Copies the new parent's RecordID into the key column so the stored value
						// matches the object link; assigning null clears the key instead.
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

    /// <summary>
    /// A payment line that also points at the sale event it settles, through SaleEventId and
    /// SaleEvent. It follows the same key and reference rules as the parent link in the base class.
    /// </summary>
    [Serializable]
    public class PReceivePaymentToSaleEventLine : PReceivePaymentEventLineBase
    {
        private int? _SaleEventId;
        private System.Data.Linq.EntityRef<PSaleEvent> _SaleEvent;

        public PReceivePaymentToSaleEventLine()
        {
            this._SaleEvent = default(System.Data.Linq.EntityRef<PSaleEvent>);
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaleEventId", DbType="Int")]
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
					// After SaleEvent has been loaded or assigned, the key can only change by
					// assigning a different SaleEvent object.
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

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_SaleEvent", Storage="_SaleEvent", ThisKey="SaleEventId", OtherKey="RecordID", IsForeignKey=true)]
        public PSaleEvent SaleEvent
        {
            get
            {
                return this._SaleEvent.Entity;
            }
            set
            {
                PSaleEvent previousValue = this._SaleEvent.Entity;
				// Same sequence as BusinessEvent: leave the old sale event's
				// ReceivePaymentToSaleEventLine set, join the new one, and copy its RecordID into
				// SaleEventId, or clear the key when null is assigned.
				if (((previousValue != value) 
							|| (this._SaleEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._SaleEvent.Entity = null;
						previousValue.ReceivePaymentToSaleEventLine.Remove(this);
					}
					this._SaleEvent.Entity = value;
					if ((value != null))
					{
						value.ReceivePaymentToSaleEventLine.Add(this);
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
    }

    /// <summary>
    /// A payment line that points at a sale order instead of a sale event, with its own SaleOrderId
    /// key and SaleOrder reference.
    /// </summary>
    [Serializable]
    public class PReceivePaymentToSaleOrderLine : PReceivePaymentEventLineBase
    {
        private int? _SaleOrderId;
        private System.Data.Linq.EntityRef<PSaleOrder> _SaleOrder;

        public PReceivePaymentToSaleOrderLine()
        {
            this._SaleOrder = default(System.Data.Linq.EntityRef<PSaleOrder>);
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaleOrderId", DbType="Int")]
        public int? SaleOrderId
        {
            get
            {
                return this._SaleOrderId;
            }
            set
            {
                if ((this._SaleOrderId != value))
                {
					if (this._SaleOrder.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SaleOrderId = value;
					this.SendPropertyChanged("SaleOrderId");
				}
            }
        }

        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_SaleOrder", Storage="_SaleOrder", ThisKey="SaleOrderId", OtherKey="RecordID", IsForeignKey=true)]
        public PSaleOrder SaleOrder
        {
            get
            {
                return this._SaleOrder.Entity;
            }
            set
            {
                PSaleOrder previousValue = this._SaleOrder.Entity;
				// Same pattern again, using the order's ReceivePaymentToSaleOrderLine set, so the
				// order's lines and this line's SaleOrderId always change together.
				if (((previousValue != value) 
							|| (this._SaleOrder.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._SaleOrder.Entity = null;
						previousValue.ReceivePaymentToSaleOrderLine.Remove(this);
					}
					this._SaleOrder.Entity = value;
					if ((value != null))
					{
						value.ReceivePaymentToSaleOrderLine.Add(this);
						this._SaleOrderId = value.RecordID;
					}
					else
					{
						this._SaleOrderId = default(Nullable<int>);
					}
					this.SendPropertyChanged("SaleOrder");
				}
            }
        }
    }
}
