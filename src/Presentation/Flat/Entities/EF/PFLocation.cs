/*
 * An Entity Framework entity for the "Location" table that raises change notifications when a
 * property changes and keeps both ends of its relationships in step. Scalar setters skip equal
 * values; otherwise they raise PropertyChanging, store the value, raise PropertyChanged and then
 * call the injected change detector. Navigation getters ask the lazy loader to load the named
 * navigation and pass the current value to the load invoker before returning it. Each child
 * collection is a NotifyingHashSet built with a matching attach and detach method, which set or
 * clear the child's back reference. Services arrive through the two-argument constructor or
 * IEntityServices.SetServices and are dropped by ClearServices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// Marked serializable, but the service fields and both events are NonSerialized, so a
	/// serialized copy carries data and collections without loaders or event handlers.
	/// </summary>
	[Serializable, Table("Location")]
    public class PFLocation : IEFFlatPresentationEntity
    {
		/// <summary>
		/// One shared args object serves every PropertyChanging event, so no allocation happens per
		/// change; its property name is empty, so listeners are not told which property is about to
		/// change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        /// <summary>
        /// Primary key value; also returned as IEntityServices.RealId and set to 0 by
        /// ResetEntityId.
        /// </summary>
        private Int32 _RecordID;
        /// <summary>
        /// Byte array, so the setter's != compares references: a new array with the same bytes
        /// still counts as a change and raises events.
        /// </summary>
        private Byte[] _ChangeCtr;
        private String _Identifier;
        private String _Name;
        private Boolean _IsVisible;
        private Boolean _CanSell;
        private String _Notes;
        private Boolean _IsPrimary;
        private Guid? _UID;
        private DateTime _LastModified;
        /// <summary>
        /// Foreign key to the address, written directly by the Address setter without raising its
        /// own AddressRecordId notification.
        /// </summary>
        private Int32 _AddressRecordId;
        private PFAddress _Address;
        private ICollection<PFBusinessEventLine> _BusinessEventLine;
        private ICollection<PFBusinessEventLineTemplate> _BusinessEventLineTemplate;
        private ICollection<PFInventoriedItem> _InventoriedItem;
        /// <summary>
        /// A second collection of PFInventoriedItem, separate from _InventoriedItem; its attach and
        /// detach methods set the child's DefaultReceiveLocation rather than its Location.
        /// </summary>
        private ICollection<PFInventoriedItem> _Record;
        private ICollection<PFInventoryPool> _InventoryPool;
        private ICollection<PFNonFinancialInventoryEventLine> _NonFinancialInventoryEventLine;
        private ICollection<PFPurchaseOrderLine> _PurchaseOrderLine;
        private ICollection<PFPurchaseOrderLineTemplate> _PurchaseOrderLineTemplate;
        private ICollection<PFSaleOrderLine> _SaleOrderLine;
        private ICollection<PFSaleOrderLineTemplate> _SaleOrderLineTemplate;

		/// <summary>
		/// While this is null the navigation getters skip loading and return whatever the backing
		/// field holds.
		/// </summary>
		[NonSerialized] protected ILazyLoader _LazyLoader;
		[NonSerialized] protected ILoadInvoker _LoadInvoker;
		/// <summary>
		/// Only SetServices fills this, not the constructor; while it is null every
		/// ForceDetectChanges call does nothing.
		/// </summary>
		[NonSerialized] protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Every collection starts as an empty NotifyingHashSet wired to its attach and detach
        /// methods, so a new entity's collections are not null unless a setter later replaces them.
        /// </summary>
        public PFLocation()
        {
            this._Address = null;
            this._BusinessEventLine = new NotifyingHashSet<PFBusinessEventLine>(this, attach_BusinessEventLine, detach_BusinessEventLine);
            this._BusinessEventLineTemplate = new NotifyingHashSet<PFBusinessEventLineTemplate>(this, attach_BusinessEventLineTemplate, detach_BusinessEventLineTemplate);
            this._InventoriedItem = new NotifyingHashSet<PFInventoriedItem>(this, attach_InventoriedItem, detach_InventoriedItem);
            this._Record = new NotifyingHashSet<PFInventoriedItem>(this, attach_Record, detach_Record);
            this._InventoryPool = new NotifyingHashSet<PFInventoryPool>(this, attach_InventoryPool, detach_InventoryPool);
            this._NonFinancialInventoryEventLine = new NotifyingHashSet<PFNonFinancialInventoryEventLine>(this, attach_NonFinancialInventoryEventLine, detach_NonFinancialInventoryEventLine);
            this._PurchaseOrderLine = new NotifyingHashSet<PFPurchaseOrderLine>(this, attach_PurchaseOrderLine, detach_PurchaseOrderLine);
            this._PurchaseOrderLineTemplate = new NotifyingHashSet<PFPurchaseOrderLineTemplate>(this, attach_PurchaseOrderLineTemplate, detach_PurchaseOrderLineTemplate);
            this._SaleOrderLine = new NotifyingHashSet<PFSaleOrderLine>(this, attach_SaleOrderLine, detach_SaleOrderLine);
            this._SaleOrderLineTemplate = new NotifyingHashSet<PFSaleOrderLineTemplate>(this, attach_SaleOrderLineTemplate, detach_SaleOrderLineTemplate);
        }

		/// <summary>
		/// Chains to the parameterless constructor first so the collections exist before the
		/// services are stored; _ForceDetectChanges stays null until SetServices runs.
		/// </summary>
		public PFLocation(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{	
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
            
        #region Persistent Properties

		/// <summary>
		/// Database representation of property 'RecordID'.
		/// </summary>
		[Mapped, Key, Column("RecordID")]
		public Int32 RecordID
		{
			get { return _RecordID; }
			set
			{
				// Equal values return early with no events and no change detection; otherwise
				// PropertyChanging fires while the old value is still in place, then the store,
				// PropertyChanged and change detection follow in that order.
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Database representation of property 'ChangeCtr'.
		/// </summary>
		[Mapped, Timestamp, Column("ChangeCtr")]
		public Byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// Reference comparison: assigning the same array instance does nothing, even if
				// its bytes were modified in place.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Database representation of property 'Identifier'.
		/// </summary>
		[Mapped, StringLength(255), Column("Identifier")]
		public String Identifier
		{
			get { return _Identifier; }
			set
			{
				// String != compares contents, so assigning an equal string with different
				// identity raises no events.
				if (_Identifier != value)
				{
					SendPropertyChanging();
					_Identifier = value;
					SendPropertyChanged("Identifier");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Database representation of property 'Name'.
		/// </summary>
		[Mapped, StringLength(255), Column("Name")]
		public String Name
		{
			get { return _Name; }
			set
			{
				if (_Name != value)
				{
					SendPropertyChanging();
					_Name = value;
					SendPropertyChanged("Name");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Database representation of property 'IsVisible'.
		/// </summary>
		[Mapped, Column("IsVisible")]
		public Boolean IsVisible
		{
			get { return _IsVisible; }
			set
			{
				if (_IsVisible != value)
				{
					SendPropertyChanging();
					_IsVisible = value;
					SendPropertyChanged("IsVisible");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Database representation of property 'CanSell'.
		/// </summary>
		[Mapped, Column("CanSell")]
		public Boolean CanSell
		{
			get { return _CanSell; }
			set
			{
				if (_CanSell != value)
				{
					SendPropertyChanging();
					_CanSell = value;
					SendPropertyChanged("CanSell");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Database representation of property 'Notes'.
		/// </summary>
		[Mapped, StringLength(4000), Column("Notes")]
		public String Notes
		{
			get { return _Notes; }
			set
			{
				if (_Notes != value)
				{
					SendPropertyChanging();
					_Notes = value;
					SendPropertyChanged("Notes");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Database representation of property 'IsPrimary'.
		/// </summary>
		[Mapped, Column("IsPrimary")]
		public Boolean IsPrimary
		{
			get { return _IsPrimary; }
			set
			{
				if (_IsPrimary != value)
				{
					SendPropertyChanging();
					_IsPrimary = value;
					SendPropertyChanged("IsPrimary");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Database representation of property 'UID'.
		/// </summary>
		[Mapped, Column("UID")]
		public Guid? UID
		{
			get { return _UID; }
			set
			{
				// Lifted Guid? comparison treats null and null as equal, so clearing an
				// already-null UID does nothing.
				if (_UID != value)
				{
					SendPropertyChanging();
					_UID = value;
					SendPropertyChanged("UID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Database representation of property 'LastModified'.
		/// </summary>
		[Mapped, Column("LastModified", TypeName = "datetime")]
		public DateTime LastModified
		{
			get { return _LastModified; }
			set
			{
				if (_LastModified != value)
				{
					// Checked before any event fires, so a rejected value leaves the field and
					// listeners untouched; for example, assigning default(DateTime) throws because
					// it lies below SqlDateTime.MinValue.
					if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
						throw new HuxleyDataException(ExceptionCodes.HE10012, "Invalid Date", value);
					SendPropertyChanging();
					_LastModified = value;
					SendPropertyChanged("LastModified");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Database representation of property 'AddressRecordId'.
		/// </summary>
		[Mapped, Column("AddressRecordId")]
		public Int32 AddressRecordId
		{
			get { return _AddressRecordId; }
			set
			{
				// Changing the key alone does not touch _Address, so afterwards the key and the
				// loaded reference can name different addresses.
				if (_AddressRecordId != value)
				{
					SendPropertyChanging();
					_AddressRecordId = value;
					SendPropertyChanged("AddressRecordId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		#endregion
            
        #region Persistent Navigation Properties
        
		/// <summary>
		/// Many to one relationship
		/// </summary>
		[Mapped]
		public PFAddress Address
        {
            get 
			{ 
				// The string must match the navigation name so the loader fills this property; the
				// invoker then receives the current value, which may still be null.
				if(_LazyLoader != null) _LazyLoader.Load(this, "Address");
				_LoadInvoker?.Invoke(_Address);
				return _Address;
			}
            set
            {
                // Identity comparison, so reassigning the same instance is a no-op and raises
                // nothing.
                if (!ReferenceEquals(_Address, value))
                {
                    SendPropertyChanging();
					var previousValue = _Address;
                    if (previousValue != null)
                    {
						// Clearing the field before removing this from the old address's
						// collection means any re-entrant call to this setter with null finds
						// nothing to change and returns at the ReferenceEquals check.
						_Address = null;
                        previousValue.Location.Remove(this);
                    }
                    // The field is set before Add, so a re-entrant call with the same address
                    // during Add is also stopped by the ReferenceEquals check.
                    _Address = value;
					// The key follows the reference: an address copies its RealId at this moment,
					// and null sets the key to 0; later changes to the address's own id are not
					// copied here.
					if (value != null)
					{
						value.Location.Add(this);
						_AddressRecordId = ((IEntityServices)value).RealId;
					}
					else
						_AddressRecordId = 0;


                    // Only "Address" is announced; listeners are not told separately that
                    // AddressRecordId changed.
                    SendPropertyChanged("Address");
					((IEntityServices) this).ForceDetectChanges();

                }
            }
        }
        
		/// <summary>
		/// One to many relationship
		/// </summary>
		[Mapped]
		public ICollection<PFBusinessEventLine> BusinessEventLine
        {
            get
			{ 
				if(_LazyLoader != null) _LazyLoader.Load(this, "BusinessEventLine");
				_LoadInvoker?.Invoke(_BusinessEventLine);
				return _BusinessEventLine;
			}
            set
            {
				// No equality check and no PropertyChanging or PropertyChanged events; a
				// NotifyingHashSet gets this entity injected, any other ICollection is stored
				// without that wiring, and null is accepted so later reads return null.
				_BusinessEventLine = value;
				(value as NotifyingHashSet<PFBusinessEventLine>)?.InjectEntityServices(this);
				((IEntityServices) this).ForceDetectChanges();
            }
        }
        
		/// <summary>
		/// One to many relationship
		/// </summary>
		[Mapped]
		public ICollection<PFBusinessEventLineTemplate> BusinessEventLineTemplate
        {
            get
			{ 
				if(_LazyLoader != null) _LazyLoader.Load(this, "BusinessEventLineTemplate");
				_LoadInvoker?.Invoke(_BusinessEventLineTemplate);
				return _BusinessEventLineTemplate;
			}
            set
            {
				_BusinessEventLineTemplate = value;
				(value as NotifyingHashSet<PFBusinessEventLineTemplate>)?.InjectEntityServices(this);
				((IEntityServices) this).ForceDetectChanges();
            }
        }
        
		/// <summary>
		/// One to many relationship
		/// </summary>
		[Mapped]
		public ICollection<PFInventoriedItem> InventoriedItem
        {
            get
			{ 
				if(_LazyLoader != null) _LazyLoader.Load(this, "InventoriedItem");
				_LoadInvoker?.Invoke(_InventoriedItem);
				return _InventoriedItem;
			}
            set
            {
				_InventoriedItem = value;
				(value as NotifyingHashSet<PFInventoriedItem>)?.InjectEntityServices(this);
				((IEntityServices) this).ForceDetectChanges();
            }
        }
        
		/// <summary>
		/// One to many relationship
		/// </summary>
		[Mapped]
		public ICollection<PFInventoriedItem> Record
        {
            get
			{ 
				// Loads the navigation named "Record", the collection linked through
				// DefaultReceiveLocation.
				if(_LazyLoader != null) _LazyLoader.Load(this, "Record");
				_LoadInvoker?.Invoke(_Record);
				return _Record;
			}
            set
            {
				_Record = value;
				(value as NotifyingHashSet<PFInventoriedItem>)?.InjectEntityServices(this);
				((IEntityServices) this).ForceDetectChanges();
            }
        }
        
		/// <summary>
		/// One to many relationship
		/// </summary>
		[Mapped]
		public ICollection<PFInventoryPool> InventoryPool
        {
            get
			{ 
				if(_LazyLoader != null) _LazyLoader.Load(this, "InventoryPool");
				_LoadInvoker?.Invoke(_InventoryPool);
				return _InventoryPool;
			}
            set
            {
				_InventoryPool = value;
				(value as NotifyingHashSet<PFInventoryPool>)?.InjectEntityServices(this);
				((IEntityServices) this).ForceDetectChanges();
            }
        }
        
		/// <summary>
		/// One to many relationship
		/// </summary>
		[Mapped]
		public ICollection<PFNonFinancialInventoryEventLine> NonFinancialInventoryEventLine
        {
            get
			{ 
				if(_LazyLoader != null) _LazyLoader.Load(this, "NonFinancialInventoryEventLine");
				_LoadInvoker?.Invoke(_NonFinancialInventoryEventLine);
				return _NonFinancialInventoryEventLine;
			}
            set
            {
				_NonFinancialInventoryEventLine = value;
				(value as NotifyingHashSet<PFNonFinancialInventoryEventLine>)?.InjectEntityServices(this);
				((IEntityServices) this).ForceDetectChanges();
            }
        }
        
		/// <summary>
		/// One to many relationship
		/// </summary>
		[Mapped]
		public ICollection<PFPurchaseOrderLine> PurchaseOrderLine
        {
            get
			{ 
				if(_LazyLoader != null) _LazyLoader.Load(this, "PurchaseOrderLine");
				_LoadInvoker?.Invoke(_PurchaseOrderLine);
				return _PurchaseOrderLine;
			}
            set
            {
				_PurchaseOrderLine = value;
				(value as NotifyingHashSet<PFPurchaseOrderLine>)?.InjectEntityServices(this);
				((IEntityServices) this).ForceDetectChanges();
            }
        }
        
		/// <summary>
		/// One to many relationship
		/// </summary>
		[Mapped]
		public ICollection<PFPurchaseOrderLineTemplate> PurchaseOrderLineTemplate
        {
            get
			{ 
				if(_LazyLoader != null) _LazyLoader.Load(this, "PurchaseOrderLineTemplate");
				_LoadInvoker?.Invoke(_PurchaseOrderLineTemplate);
				return _PurchaseOrderLineTemplate;
			}
            set
            {
				_PurchaseOrderLineTemplate = value;
				(value as NotifyingHashSet<PFPurchaseOrderLineTemplate>)?.InjectEntityServices(this);
				((IEntityServices) this).ForceDetectChanges();
            }
        }
        
		/// <summary>
		/// One to many relationship
		/// </summary>
		[Mapped]
		public ICollection<PFSaleOrderLine> SaleOrderLine
        {
            get
			{ 
				if(_LazyLoader != null) _LazyLoader.Load(this, "SaleOrderLine");
				_LoadInvoker?.Invoke(_SaleOrderLine);
				return _SaleOrderLine;
			}
            set
            {
				_SaleOrderLine = value;
				(value as NotifyingHashSet<PFSaleOrderLine>)?.InjectEntityServices(this);
				((IEntityServices) this).ForceDetectChanges();
            }
        }
        
		/// <summary>
		/// One to many relationship
		/// </summary>
		[Mapped]
		public ICollection<PFSaleOrderLineTemplate> SaleOrderLineTemplate
        {
            get
			{ 
				if(_LazyLoader != null) _LazyLoader.Load(this, "SaleOrderLineTemplate");
				_LoadInvoker?.Invoke(_SaleOrderLineTemplate);
				return _SaleOrderLineTemplate;
			}
            set
            {
				_SaleOrderLineTemplate = value;
				(value as NotifyingHashSet<PFSaleOrderLineTemplate>)?.InjectEntityServices(this);
				((IEntityServices) this).ForceDetectChanges();
            }
        }
        #endregion

        #region INotifyPropertyChanging & INotifyPropertyChanged Members

        [field:NonSerialized]
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
        
        [field:NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// The null check avoids invoking an event with no subscribers; every call passes the
        /// shared empty-name args.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            { 
                this.PropertyChanging(this, emptyChangingEventArgs); 
            }
        }
        
        /// <summary>
        /// Unlike SendPropertyChanging, a new args object is created for each call so the property
        /// name can be carried.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        
        #region Methods

		/// <summary>
		/// Raises PropertyChanging on this location, then points the child's Location at it; the
		/// detach counterpart below clears that reference to null the same way.
		/// </summary>
		private void attach_BusinessEventLine(PFBusinessEventLine entity)
        {
            this.SendPropertyChanging();
            entity.Location = this;
        }
        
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
		/// Same pattern as the other attach methods, but sets DefaultReceiveLocation, so this
		/// collection stays separate from InventoriedItem although both hold PFInventoriedItem.
		/// </summary>
		private void attach_Record(PFInventoriedItem entity)
        {
            this.SendPropertyChanging();
            entity.DefaultReceiveLocation = this;
        }
        
		private void detach_Record(PFInventoriedItem entity)
        {
            this.SendPropertyChanging();
            entity.DefaultReceiveLocation = null;
        }
        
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
        
		private void attach_SaleOrderLineTemplate(PFSaleOrderLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.Location = this;
        }
        
		private void detach_SaleOrderLineTemplate(PFSaleOrderLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.Location = null;
        }

        #endregion

		#region Custom (Artisan) Region

		#region IEntityServices Implementation

		/// <summary>
		/// Reads the field directly with no loading or events; the Address setter of related
		/// entities reads this to fill their foreign key.
		/// </summary>
		int IEntityServices.RealId { get { return _RecordID; } }
		#endregion

		#region IEntityServices Methods


		/// <summary>
		/// Fills only the slots that are still null and calls only those factories, so services
		/// passed to the constructor are kept; ClearServices must run first to replace them.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null)
				_LazyLoader = lazyLoader();
			if (_LoadInvoker == null)
				_LoadInvoker = loadInvoker();
			if (_ForceDetectChanges == null)
				_ForceDetectChanges = forceDetectChanges();
		}

		/// <summary>
		/// Afterwards navigation getters return their fields without loading and setters skip
		/// change detection until SetServices runs again.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		/// <summary>
		/// Every setter calls this after storing a value; with no detector injected it does
		/// nothing.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			_ForceDetectChanges?.ForceDetectChanges();
		}

		/// <summary>
		/// Writes the field directly, so unlike the RecordID setter it raises no events and skips
		/// change detection.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}

		#endregion

		#endregion

    }
}
