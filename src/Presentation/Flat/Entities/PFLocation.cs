/*
 * Maps one row of the Location table for LINQ to SQL. It exposes scalar columns that raise change
 * events. Location holds one reference to its address and ten collections of rows that point back
 * at it. Each collection is an EntitySet built in the constructor with an attach and a detach
 * callback. Adding a child runs attach, which sets the child's back-reference to this location,
 * and removing it runs detach, which clears that reference, so both sides of each foreign key stay
 * consistent. The Address reference and AddressRecordId share one key, and the raw id cannot be
 * changed once Address is loaded or assigned.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="Location")]
	[Serializable]
	public class PFLocation : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Reused for every PropertyChanging raise; its empty name means "some property", not a
		/// specific one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		private string _Identifier;
		
		private string _Name;
		
		private bool _IsVisible;
		
		private bool _CanSell;
		
		private string _Notes;
		
		private bool _IsPrimary;
		
		/// <summary>
		/// Nullable, unlike the other scalar fields, matching the UniqueIdentifier column that
		/// allows NULL.
		/// </summary>
		private System.Nullable<System.Guid> _UID;
		
		/// <summary>
		/// Starts at DateTime.MinValue without passing through the range check in the LastModified
		/// setter.
		/// </summary>
		private System.DateTime _LastModified;
		
		private int _AddressRecordId;
		
		/// <summary>
		/// Single reference to the address row; its loaded-or-assigned flag guards the
		/// AddressRecordId setter.
		/// </summary>
		private EntityRef<PFAddress> _Address;
		
		private EntitySet<PFBusinessEventLine> _BusinessEventLine;
		
		private EntitySet<PFBusinessEventLineTemplate> _BusinessEventLineTemplate;
		
		private EntitySet<PFInventoriedItem> _InventoriedItem;
		
		/// <summary>
		/// A second set of inventoried items, kept apart from _InventoriedItem because it is joined
		/// on a different key column.
		/// </summary>
		private EntitySet<PFInventoriedItem> _Record;
		
		private EntitySet<PFInventoryPool> _InventoryPool;
		
		private EntitySet<PFNonFinancialInventoryEventLine> _NonFinancialInventoryEventLine;
		
		private EntitySet<PFPurchaseOrderLine> _PurchaseOrderLine;
		
		private EntitySet<PFPurchaseOrderLineTemplate> _PurchaseOrderLineTemplate;
		
		private EntitySet<PFSaleOrderLine> _SaleOrderLine;
		
		private EntitySet<PFSaleOrderLineTemplate> _SaleOrderLineTemplate;

		/// <summary>
		/// Every EntitySet must exist before any relation is touched, because the getters hand them
		/// out directly and never create them lazily.
		/// </summary>
		public PFLocation()
		{
			_Address = default(EntityRef<PFAddress>);
			// The two callbacks let the set keep the child's side in step: Add calls
			// attach_BusinessEventLine and Remove calls detach_BusinessEventLine.
			_BusinessEventLine = new EntitySet<PFBusinessEventLine>(new Action<PFBusinessEventLine>(this.attach_BusinessEventLine), new Action<PFBusinessEventLine>(this.detach_BusinessEventLine));
			_BusinessEventLineTemplate = new EntitySet<PFBusinessEventLineTemplate>(new Action<PFBusinessEventLineTemplate>(this.attach_BusinessEventLineTemplate), new Action<PFBusinessEventLineTemplate>(this.detach_BusinessEventLineTemplate));
			_InventoriedItem = new EntitySet<PFInventoriedItem>(new Action<PFInventoriedItem>(this.attach_InventoriedItem), new Action<PFInventoriedItem>(this.detach_InventoriedItem));
			// The callbacks for _Record set DefaultReceiveLocation on the item, unlike those for
			// _InventoriedItem, which set Location.
			_Record = new EntitySet<PFInventoriedItem>(new Action<PFInventoriedItem>(this.attach_Record), new Action<PFInventoriedItem>(this.detach_Record));
			_InventoryPool = new EntitySet<PFInventoryPool>(new Action<PFInventoryPool>(this.attach_InventoryPool), new Action<PFInventoryPool>(this.detach_InventoryPool));
			_NonFinancialInventoryEventLine = new EntitySet<PFNonFinancialInventoryEventLine>(new Action<PFNonFinancialInventoryEventLine>(this.attach_NonFinancialInventoryEventLine), new Action<PFNonFinancialInventoryEventLine>(this.detach_NonFinancialInventoryEventLine));
			_PurchaseOrderLine = new EntitySet<PFPurchaseOrderLine>(new Action<PFPurchaseOrderLine>(this.attach_PurchaseOrderLine), new Action<PFPurchaseOrderLine>(this.detach_PurchaseOrderLine));
			_PurchaseOrderLineTemplate = new EntitySet<PFPurchaseOrderLineTemplate>(new Action<PFPurchaseOrderLineTemplate>(this.attach_PurchaseOrderLineTemplate), new Action<PFPurchaseOrderLineTemplate>(this.detach_PurchaseOrderLineTemplate));
			_SaleOrderLine = new EntitySet<PFSaleOrderLine>(new Action<PFSaleOrderLine>(this.attach_SaleOrderLine), new Action<PFSaleOrderLine>(this.detach_SaleOrderLine));
			_SaleOrderLineTemplate = new EntitySet<PFSaleOrderLineTemplate>(new Action<PFSaleOrderLineTemplate>(this.attach_SaleOrderLineTemplate), new Action<PFSaleOrderLineTemplate>(this.detach_SaleOrderLineTemplate));
		}

		/// <summary>
		/// Identity key assigned by the database and copied back after insert; children's
		/// LocationId and similar columns refer to it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// Row version used as the concurrency token, refreshed after every insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public global::System.Data.Linq.Binary ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				if ((this._ChangeCtr != value))
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		
		/// <summary>
		/// The column is limited to 255 characters, but the setter does not check length; a longer
		/// value is only rejected by the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Identifier", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Identifier
		{
			get
			{
				return this._Identifier;
			}
			set
			{
				// String inequality compares contents, so setting an equal but separate string
				// raises no events.
				if ((this._Identifier != value))
				{
					this.SendPropertyChanging();
					this._Identifier = value;
					this.SendPropertyChanged("Identifier");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsVisible", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsVisible
		{
			get
			{
				return this._IsVisible;
			}
			set
			{
				if ((this._IsVisible != value))
				{
					this.SendPropertyChanging();
					this._IsVisible = value;
					this.SendPropertyChanged("IsVisible");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CanSell", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool CanSell
		{
			get
			{
				return this._CanSell;
			}
			set
			{
				if ((this._CanSell != value))
				{
					this.SendPropertyChanging();
					this._CanSell = value;
					this.SendPropertyChanged("CanSell");
				}
			}
		}
		
		/// <summary>
		/// Up to 4000 characters by the column type; no length check happens here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Notes", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
		public string Notes
		{
			get
			{
				return this._Notes;
			}
			set
			{
				if ((this._Notes != value))
				{
					this.SendPropertyChanging();
					this._Notes = value;
					this.SendPropertyChanged("Notes");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsPrimary", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsPrimary
		{
			get
			{
				return this._IsPrimary;
			}
			set
			{
				if ((this._IsPrimary != value))
				{
					this.SendPropertyChanging();
					this._IsPrimary = value;
					this.SendPropertyChanged("IsPrimary");
				}
			}
		}
		
		/// <summary>
		/// Lifted comparison treats null and null as equal, so clearing an already-null UID raises
		/// no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.Guid> UID
		{
			get
			{
				return this._UID;
			}
			set
			{
				if ((this._UID != value))
				{
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime LastModified
		{
			get
			{
				return this._LastModified;
			}
			set
			{
				if ((this._LastModified != value))
				{
					// Rejects dates SQL Server's datetime type cannot hold, before any event is
					// raised. For example, default(DateTime) is earlier than SqlDateTime.MinValue
					// and throws, while a date inside the range goes through and raises the
					// events.
					if (((value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue) 
								|| (value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)))
					{
						// The bad value travels with the exception so callers can report it.
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.PF_SQL_InvalidDate, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}
		
		/// <summary>
		/// Raw foreign key to the address row, NOT NULL, so 0 stands in when no address is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddressRecordId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int AddressRecordId
		{
			get
			{
				return this._AddressRecordId;
			}
			set
			{
				if ((this._AddressRecordId != value))
				{
					// After Address is loaded or assigned, a direct key change would disagree with
					// it, so it throws; set Address instead.
					if (this._Address.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._AddressRecordId = value;
					this.SendPropertyChanged("AddressRecordId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Location_Address", Storage="_Address", ThisKey="AddressRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PFAddress Address
		{
			get
			{
				return this._Address.Entity;
			}
			set
			{
				PFAddress previousValue = this._Address.Entity;
				// Proceeds on a new value or when the reference was never loaded, so even a first
				// assignment of null is recorded.
				if (((previousValue != value) 
							|| (this._Address.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before removing from the old address's Location
						// set means a callback into this setter finds no change and stops.
						this._Address.Entity = null;
						previousValue.Location.Remove(this);
					}
					this._Address.Entity = value;
					if ((value != null))
					{
						value.Location.Add(this);
						// Copies the address key, e.g. an address with RecordID 7 makes
						// AddressRecordId 7. An address not yet inserted gives 0.
						this._AddressRecordId = value.RecordID;
					}
					else
					{
						this._AddressRecordId = default(int);
					}
					this.SendPropertyChanged("Address");
				}
			}
		}
		
		/// <summary>
		/// Joined on the child's LocationId. NO ACTION means deleting a location does not cascade
		/// to these lines.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_Location", Storage="_BusinessEventLine", ThisKey="RecordID", OtherKey="LocationId", DeleteRule="NO ACTION")]
		public EntitySet<PFBusinessEventLine> BusinessEventLine
		{
			get
			{
				return this._BusinessEventLine;
			}
			set
			{
				// Assign replaces the set's contents: each removed child goes through the detach
				// callback and each new one through attach, so back-references follow.
				this._BusinessEventLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLineTemplate_Location", Storage="_BusinessEventLineTemplate", ThisKey="RecordID", OtherKey="LocationId", DeleteRule="NO ACTION")]
		public EntitySet<PFBusinessEventLineTemplate> BusinessEventLineTemplate
		{
			get
			{
				return this._BusinessEventLineTemplate;
			}
			set
			{
				this._BusinessEventLineTemplate.Assign(value);
			}
		}
		
		/// <summary>
		/// Items joined on DefaultSellLocationId, so this set is separate from Record.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_InventoriedItem_Location", Storage="_InventoriedItem", ThisKey="RecordID", OtherKey="DefaultSellLocationId", DeleteRule="NO ACTION")]
		public EntitySet<PFInventoriedItem> InventoriedItem
		{
			get
			{
				return this._InventoriedItem;
			}
			set
			{
				this._InventoriedItem.Assign(value);
			}
		}
		
		/// <summary>
		/// Items joined on DefaultReceiveLocationId; the same item can appear here and in
		/// InventoriedItem.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_InventoriedItem_Location1", Storage="_Record", ThisKey="RecordID", OtherKey="DefaultReceiveLocationId", DeleteRule="NO ACTION")]
		public EntitySet<PFInventoriedItem> Record
		{
			get
			{
				return this._Record;
			}
			set
			{
				this._Record.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_InventoryPool_Location", Storage="_InventoryPool", ThisKey="RecordID", OtherKey="LocationId", DeleteRule="NO ACTION")]
		public EntitySet<PFInventoryPool> InventoryPool
		{
			get
			{
				return this._InventoryPool;
			}
			set
			{
				this._InventoryPool.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_NonFinancialInventoryEventLine_Location", Storage="_NonFinancialInventoryEventLine", ThisKey="RecordID", OtherKey="LocationId", DeleteRule="NO ACTION")]
		public EntitySet<PFNonFinancialInventoryEventLine> NonFinancialInventoryEventLine
		{
			get
			{
				return this._NonFinancialInventoryEventLine;
			}
			set
			{
				this._NonFinancialInventoryEventLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLine_Location", Storage="_PurchaseOrderLine", ThisKey="RecordID", OtherKey="LocationId", DeleteRule="NO ACTION")]
		public EntitySet<PFPurchaseOrderLine> PurchaseOrderLine
		{
			get
			{
				return this._PurchaseOrderLine;
			}
			set
			{
				this._PurchaseOrderLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PurchaseOrderLineTemplate_Location", Storage="_PurchaseOrderLineTemplate", ThisKey="RecordID", OtherKey="LocationId", DeleteRule="NO ACTION")]
		public EntitySet<PFPurchaseOrderLineTemplate> PurchaseOrderLineTemplate
		{
			get
			{
				return this._PurchaseOrderLineTemplate;
			}
			set
			{
				this._PurchaseOrderLineTemplate.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderLine_Location", Storage="_SaleOrderLine", ThisKey="RecordID", OtherKey="LocationId", DeleteRule="NO ACTION")]
		public EntitySet<PFSaleOrderLine> SaleOrderLine
		{
			get
			{
				return this._SaleOrderLine;
			}
			set
			{
				this._SaleOrderLine.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SaleOrderLineTemplate_Location", Storage="_SaleOrderLineTemplate", ThisKey="RecordID", OtherKey="LocationId", DeleteRule="NO ACTION")]
		public EntitySet<PFSaleOrderLineTemplate> SaleOrderLineTemplate
		{
			get
			{
				return this._SaleOrderLineTemplate;
			}
			set
			{
				this._SaleOrderLineTemplate.Assign(value);
			}
		}

		/// <summary>
		/// NonSerialized keeps subscribers out of the serialized object graph, so a deserialized
		/// copy starts with no listeners.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can add work to each pre-change notification; it is a no-op when
		/// nothing is subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates fresh args carrying the changed property's name, unlike the shared empty args
		/// used before the change.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a line is added to BusinessEventLine. Raising PropertyChanging first lets a
		/// tracker record this location as modified before the child's reference moves to it.
		/// </summary>
		private void attach_BusinessEventLine(PFBusinessEventLine entity)
		{
			this.SendPropertyChanging();
			entity.Location = this;
		}
		
		/// <summary>
		/// Runs on removal from the set and clears the child's Location, which in turn leaves its
		/// key without a location.
		/// </summary>
		private void detach_BusinessEventLine(PFBusinessEventLine entity)
		{
			this.SendPropertyChanging();
			entity.Location = null;
		}
		
		private void attach_BusinessEventLineTemplate(PFBusinessEventLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Location = this;
		}
		
		private void detach_BusinessEventLineTemplate(PFBusinessEventLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Location = null;
		}
		
		private void attach_InventoriedItem(PFInventoriedItem entity)
		{
			this.SendPropertyChanging();
			entity.Location = this;
		}
		
		private void detach_InventoriedItem(PFInventoriedItem entity)
		{
			this.SendPropertyChanging();
			entity.Location = null;
		}
		
		/// <summary>
		/// Paired with the Record set, so it writes DefaultReceiveLocation rather than Location.
		/// </summary>
		private void attach_Record(PFInventoriedItem entity)
		{
			this.SendPropertyChanging();
			entity.DefaultReceiveLocation = this;
		}
		
		/// <summary>
		/// Clears DefaultReceiveLocation only, leaving the item's Location untouched.
		/// </summary>
		private void detach_Record(PFInventoriedItem entity)
		{
			this.SendPropertyChanging();
			entity.DefaultReceiveLocation = null;
		}
		
		/// <summary>
		/// Attaches a pool by pointing its Location at this row, after the pre-change event.
		/// </summary>
		private void attach_InventoryPool(PFInventoryPool entity)
		{
			this.SendPropertyChanging();
			entity.Location = this;
		}
		
		private void detach_InventoryPool(PFInventoryPool entity)
		{
			this.SendPropertyChanging();
			entity.Location = null;
		}
		
		private void attach_NonFinancialInventoryEventLine(PFNonFinancialInventoryEventLine entity)
		{
			this.SendPropertyChanging();
			entity.Location = this;
		}
		
		private void detach_NonFinancialInventoryEventLine(PFNonFinancialInventoryEventLine entity)
		{
			this.SendPropertyChanging();
			entity.Location = null;
		}
		
		/// <summary>
		/// Same attach pattern for purchase order lines: raise PropertyChanging, then set the
		/// child's Location to this.
		/// </summary>
		private void attach_PurchaseOrderLine(PFPurchaseOrderLine entity)
		{
			this.SendPropertyChanging();
			entity.Location = this;
		}
		
		private void detach_PurchaseOrderLine(PFPurchaseOrderLine entity)
		{
			this.SendPropertyChanging();
			entity.Location = null;
		}
		
		private void attach_PurchaseOrderLineTemplate(PFPurchaseOrderLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Location = this;
		}
		
		private void detach_PurchaseOrderLineTemplate(PFPurchaseOrderLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Location = null;
		}
		
		private void attach_SaleOrderLine(PFSaleOrderLine entity)
		{
			this.SendPropertyChanging();
			entity.Location = this;
		}
		
		private void detach_SaleOrderLine(PFSaleOrderLine entity)
		{
			this.SendPropertyChanging();
			entity.Location = null;
		}
		
		/// <summary>
		/// Last attach callback, for sale order line templates; it follows the same order of change
		/// event, then back-reference.
		/// </summary>
		private void attach_SaleOrderLineTemplate(PFSaleOrderLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Location = this;
		}
		
		/// <summary>
		/// Detaching a template clears its Location, matching removal from SaleOrderLineTemplate.
		/// </summary>
		private void detach_SaleOrderLineTemplate(PFSaleOrderLineTemplate entity)
		{
			this.SendPropertyChanging();
			entity.Location = null;
		}
	}
}
#pragma warning restore 1591
