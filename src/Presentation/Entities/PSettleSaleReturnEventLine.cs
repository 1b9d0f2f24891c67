/*
 * Maps lines of a settle-sale-return event as LINQ to SQL entities. A base line class ties each
 * line to its parent PSettleSaleReturnEvent through ParentBusinessEventId. Two subclasses each add
 * one more nullable foreign key, one to a PSaleEvent and the other to a PSaleOrder. Each link is a
 * pair of members: a raw key property that refuses changes once the reference has been loaded or
 * assigned, and a reference property that moves the line between the old and new parent's
 * collections and copies the parent's RecordID into the key. Change notifications go through
 * SendPropertyChanging and SendPropertyChanged, which are inherited from PBusinessEventLine.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System;
	using System.Data.Linq;

	[System.Serializable()]
	public class PSettleSaleReturnEventLineBase : PBusinessEventLine
	{
		/// <summary>
		/// Nullable key to the parent event, where null means the line has no parent; the
		/// BusinessEvent setter writes this field directly, so it never hits the guard in
		/// ParentBusinessEventId.
		/// </summary>
		private System.Nullable<int> _ParentBusinessEventId;
		
		/// <summary>
		/// Holds the parent event once it has been loaded or assigned; it starts as the empty
		/// default, so HasLoadedOrAssignedValue is false until then.
		/// </summary>
		private EntityRef<PSettleSaleReturnEvent> _BusinessEvent;

		public PSettleSaleReturnEventLineBase()
		{
			this._BusinessEvent = default(EntityRef<PSettleSaleReturnEvent>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParentBusinessEventId", DbType="Int")]
		public System.Nullable<int> ParentBusinessEventId
		{
			get
			{
				return this._ParentBusinessEventId;
			}
			set
			{
				// Assigning the same value does nothing and never reaches the guard below; a
				// different value throws ForeignKeyReferenceAlreadyHasValueException once
				// BusinessEvent has been loaded or assigned, so the key and the reference cannot
				// disagree, and the parent must then be changed through BusinessEvent.
				if ((this._ParentBusinessEventId != value))
				{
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
		public PSettleSaleReturnEvent BusinessEvent
		{
			get
			{
				return this._BusinessEvent.Entity;
			}
			set
			{
				PSettleSaleReturnEvent previousValue = this._BusinessEvent.Entity;
				// Proceeds when the event really changes or when the reference has never been
				// loaded or assigned, so even assigning null to a fresh line marks the reference
				// as assigned and blocks later ParentBusinessEventId changes.
				if (((previousValue != value) 
							|| (this._BusinessEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the line is removed from the old event's
						// collection, so any callback from that collection that sets BusinessEvent
						// back to null sees no change and returns at once.
						this._BusinessEvent.Entity = null;
						previousValue.BusinessEventLine.Remove(this);
					}
					// Setting the reference before Add means a callback from the new event's
					// collection that assigns the same event finds it already in place and does
					// nothing, so the two sides do not keep calling each other.
					this._BusinessEvent.Entity = value;
					if ((value != null))
					{
						value.BusinessEventLine.Add(this);
						// The key is copied from the event's RecordID as it stands now, so a
						// RecordID of 42 makes ParentBusinessEventId 42.
						this._ParentBusinessEventId = value.RecordID;
					}
					else
					{
						// The column is nullable, so detaching clears the key to null rather than
						// to 0.
						this._ParentBusinessEventId = default(Nullable<int>);
					}
					this.SendPropertyChanged("BusinessEvent");
				}
			}
		}
		
	}

	/// <summary>
	/// A settle-sale-return line that also points at one sale event through SaleEventId; its
	/// SaleEvent pair follows the same key and reference rules as BusinessEvent.
	/// </summary>
	[global::System.Serializable()]
	public class PSettleSaleReturnToSaleEventLine : PSettleSaleReturnEventLineBase
	{
		private System.Nullable<int> _SaleEventId;
		
		private EntityRef<PSaleEvent> _SaleEvent;
    
		public PSettleSaleReturnToSaleEventLine()
		{
			this._SaleEvent = default(EntityRef<PSaleEvent>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaleEventId", DbType="Int")]
		public System.Nullable<int> SaleEventId
		{
			get
			{
				return this._SaleEventId;
			}
			set
			{
				if ((this._SaleEventId != value))
				{
					// Throws once SaleEvent has been loaded or assigned, so after that the sale
					// event must be changed through the SaleEvent property.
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
				if (((previousValue != value) 
							|| (this._SaleEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Unlinks the line from the old sale event's
						// SettleSaleReturnToSaleEventLine collection, nulling the reference first
						// for the same reason as in BusinessEvent.
						this._SaleEvent.Entity = null;
						previousValue.SettleSaleReturnToSaleEventLine.Remove(this);
					}
					this._SaleEvent.Entity = value;
					if ((value != null))
					{
						value.SettleSaleReturnToSaleEventLine.Add(this);
						this._SaleEventId = value.RecordID;
					}
					else
					{
						// With no sale event, SaleEventId becomes null, and the parent event key
						// is left untouched.
						this._SaleEventId = default(Nullable<int>);
					}
					this.SendPropertyChanged("SaleEvent");
				}
			}
		}
		
	}

	/// <summary>
	/// A settle-sale-return line that also points at one sale order through SaleOrderId, pairing a
	/// guarded key with a reference setter that keeps the order's SettleSaleReturnToSaleOrderLine
	/// collection in step.
	/// </summary>
	[global::System.Serializable()]
	public class PSettleSaleReturnToSaleOrderLine : PSettleSaleReturnEventLineBase
	{
		private System.Nullable<int> _SaleOrderId;
		
		private EntityRef<PSaleOrder> _SaleOrder;
    
		public PSettleSaleReturnToSaleOrderLine()
		{
			this._SaleOrder = default(EntityRef<PSaleOrder>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaleOrderId", DbType="Int")]
		public System.Nullable<int> SaleOrderId
		{
			get
			{
				return this._SaleOrderId;
			}
			set
			{
				if ((this._SaleOrderId != value))
				{
					// Throws once SaleOrder has been loaded or assigned, so the order must then be
					// changed through SaleOrder.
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
				if (((previousValue != value) 
							|| (this._SaleOrder.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._SaleOrder.Entity = null;
						previousValue.SettleSaleReturnToSaleOrderLine.Remove(this);
					}
					this._SaleOrder.Entity = value;
					if ((value != null))
					{
						value.SettleSaleReturnToSaleOrderLine.Add(this);
						// Only SaleOrderId changes here; ParentBusinessEventId from the base class
						// keeps its value.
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
