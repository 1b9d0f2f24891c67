/*
 * Holds one row of the Location table as an Entity Framework Core entity that reports its own
 * changes and loads its relationships on demand. Scalar setters skip unchanged values; otherwise
 * they raise PropertyChanging, store the value, raise PropertyChanged with the property name, and
 * then call the detect-changes service. Navigation getters first ask the EF Core ILazyLoader and
 * the load invoker to fill the field, then return it. The child collections start as
 * NotifyingHashSets whose attach and detach callbacks point the child's reference back at this
 * location or clear it. Services come from the second constructor or from SetServices, and
 * ClearServices removes them; without services the entity behaves as a plain in-memory object.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
namespace VALNEVIK.Huxley.Presentation.Entities.EF{	[Serializable]
	[Table("Location")]
	public class PLocation : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices, IPresentationTable
	{
		/// <summary>
		/// Primary key value; a new, unsaved entity holds 0, and ResetEntityId puts it back to 0
		/// without raising any notification.
		/// </summary>
		private int _RecordID;
		/// <summary>
		/// Concurrency token mapped with [Timestamp], so its value is read from the database rather
		/// than produced here.
		/// </summary>
		private byte[] _ChangeCtr;
		private string _Identifier;
		private string _Name;
		private bool _IsVisible;
		private bool _CanSell;
		private string _Notes;
		private bool _IsPrimary;
		/// <summary>
		/// Foreign key to the address row; the Address setter writes this field directly, so it
		/// always follows the navigation.
		/// </summary>
		private int _AddressRecordId;
		private Guid? _UID;
		/// <summary>
		/// Starts as default(DateTime), which is outside the SQL datetime range; the setter only
		/// validates values that differ from the current one.
		/// </summary>
		private DateTime _LastModified;

		/// <summary>
		/// Single parent address; the Address setter keeps this field and AddressRecordId in step.
		/// </summary>
		private PAddress _Address;
		private ICollection<PSaleEventItemLine> _SaleEventItemLines;
		private ICollection<PSaleEventItemLineTemplate> _SaleEventItemLineTemplate;
		private ICollection<PPurchaseEventItemLine> _PurchaseEventItemLines;
		private ICollection<PPurchaseEventItemLineTemplate> _PurchaseEventItemLineTemplate;
		private ICollection<PInventoriedItem> _DefaultReceiveLocations;
		private ICollection<PInventoriedItem> _DefaultSaleLocations;
		private ICollection<PInventoryPool> _InventoryPool;
		private ICollection<PNonFinancialInventoryEventLine> _NonFinancialInventoryEventLine;
		private ICollection<PPurchaseOrderItemLine> _PurchaseOrderLine;
		private ICollection<PPurchaseOrderItemLineTemplate> _PurchaseOrderItemLineTemplate;
		private ICollection<PBuildItemEventLine> _BuildItemEventLines;
		private ICollection<PBuildItemEventLineTemplate> _BuildItemEventLineTemplate;
		private ICollection<PInventoryAdjustmentEventLine> _InventoryAdjustmentEventLines;
		private ICollection<PInventoryAdjustmentEventLineTemplate> _InventoryAdjustmentEventLineTemplate;
		private ICollection<PReceiveItemEventLine> _ReceiveItemEventLines;
		private ICollection<PReceiveItemEventLineTemplate> _ReceiveItemEventLineTemplates;
		private ICollection<PSaleOrderItemLine> _SaleOrderLine;
		private ICollection<PSaleOrderItemLineTemplate> _SaleOrderLineTemplate;

		/// <summary>
		/// The service fields are excluded from serialization, so a deserialized copy has no
		/// services until SetServices is called.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// Builds a new collection for each relationship and wires it to this entity's attach and
		/// detach callbacks, so adding or removing a child also sets or clears that child's
		/// reference back to this location.
		/// </summary>
		public PLocation()
		{
			_Address = null;
			// The callbacks are bound here, so a collection assigned later through a setter only
			// gets this entity through InjectEntityServices, and only if it is a NotifyingHashSet.
			_SaleEventItemLines = new NotifyingHashSet<PSaleEventItemLine>(this, attach_SaleEventItemLines, detach_SaleEventItemLines);
			_SaleEventItemLineTemplate = new NotifyingHashSet<PSaleEventItemLineTemplate>(this, attach_SaleEventItemLineTemplate, detach_SaleEventItemLineTemplate);
			_PurchaseEventItemLines = new NotifyingHashSet<PPurchaseEventItemLine>(this, attach_PurchaseEventItemLines, detach_PurchaseEventItemLines);
			_PurchaseEventItemLineTemplate = new NotifyingHashSet<PPurchaseEventItemLineTemplate>(this, attach_PurchaseEventItemLineTemplate, detach_PurchaseEventItemLineTemplate);
			_DefaultReceiveLocations = new NotifyingHashSet<PInventoriedItem>(this, attach_DefaultReceiveLocations, detach_DefaultReceiveLocations);
			_DefaultSaleLocations = new NotifyingHashSet<PInventoriedItem>(this, attach_DefaultSaleLocations, detach_DefaultSaleLocations);
			_InventoryPool = new NotifyingHashSet<PInventoryPool>(this, attach_InventoryPool, detach_InventoryPool);
			_NonFinancialInventoryEventLine = new NotifyingHashSet<PNonFinancialInventoryEventLine>(this, attach_NonFinancialInventoryEventLine, detach_NonFinancialInventoryEventLine);
			_PurchaseOrderLine = new NotifyingHashSet<PPurchaseOrderItemLine>(this, attach_PurchaseOrderLine, detach_PurchaseOrderLine);
			_PurchaseOrderItemLineTemplate = new NotifyingHashSet<PPurchaseOrderItemLineTemplate>(this, attach_PurchaseOrderItemLineTemplate, detach_PurchaseOrderItemLineTemplate);
			_BuildItemEventLines = new NotifyingHashSet<PBuildItemEventLine>(this, attach_BuildItemEventLines, detach_BuildItemEventLines);
			_BuildItemEventLineTemplate = new NotifyingHashSet<PBuildItemEventLineTemplate>(this, attach_BuildItemEventLineTemplate, detach_BuildItemEventLineTemplate);
			_InventoryAdjustmentEventLines = new NotifyingHashSet<PInventoryAdjustmentEventLine>(this, attach_InventoryAdjustmentEventLines, detach_InventoryAdjustmentEventLines);
			_InventoryAdjustmentEventLineTemplate = new NotifyingHashSet<PInventoryAdjustmentEventLineTemplate>(this, attach_InventoryAdjustmentEventLineTemplate, detach_InventoryAdjustmentEventLineTemplate);
			_ReceiveItemEventLines = new NotifyingHashSet<PReceiveItemEventLine>(this, attach_ReceiveItemEventLines, detach_ReceiveItemEventLines);
			_ReceiveItemEventLineTemplates = new NotifyingHashSet<PReceiveItemEventLineTemplate>(this, attach_ReceiveItemEventLineTemplates, detach_ReceiveItemEventLineTemplates);
			_SaleOrderLine = new NotifyingHashSet<PSaleOrderItemLine>(this, attach_SaleOrderLine, detach_SaleOrderLine);
			_SaleOrderLineTemplate = new NotifyingHashSet<PSaleOrderItemLineTemplate>(this, attach_SaleOrderLineTemplate, detach_SaleOrderLineTemplate);
		}

		/// <summary>
		/// Chains to the parameterless constructor so the collections exist before the services are
		/// stored; EF Core can supply an ILazyLoader through a constructor parameter.
		/// </summary>
		public PLocation(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			// The detect-changes service is not accepted here, so it stays null until SetServices
			// supplies one.
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get
			{
				return _RecordID;
			}
			set
			{
				// Assigning the value already held raises no events and calls no change detection,
				// so setting RecordID to its current value does nothing.
				if (_RecordID != value)
				{
					// The changing event is raised before the field is written, so listeners still
					// see the old value.
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("Identifier")]
		public string Identifier
		{
			get
			{
				return _Identifier;
			}
			set
			{
				// String != compares contents, so assigning an equal string that is a different
				// instance does nothing.
				if (_Identifier != value)
				{
					SendPropertyChanging();
					_Identifier = value;
					SendPropertyChanged("Identifier");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("Name")]
		public string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				// Same pattern as Identifier: the field is written, notified and flagged for
				// change detection only when the text actually differs.
				if (_Name != value)
				{
					SendPropertyChanging();
					_Name = value;
					SendPropertyChanged("Name");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("IsVisible")]
		public bool IsVisible
		{
			get
			{
				return _IsVisible;
			}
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

		[Mapped]
		[Column("CanSell")]
		public bool CanSell
		{
			get
			{
				return _CanSell;
			}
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

		[Mapped]
		[StringLength(4000)]
		[Column("Notes")]
		public string Notes
		{
			get
			{
				return _Notes;
			}
			set
			{
				// StringLength(4000) is mapping metadata only; this setter itself accepts longer
				// text.
				if (_Notes != value)
				{
					SendPropertyChanging();
					_Notes = value;
					SendPropertyChanged("Notes");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("IsPrimary")]
		public bool IsPrimary
		{
			get
			{
				return _IsPrimary;
			}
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

		[Mapped]
		[Column("AddressRecordId")]
		public int AddressRecordId
		{
			get
			{
				return _AddressRecordId;
			}
			set
			{
				if (_AddressRecordId != value)
				{
					SendPropertyChanging();
					_AddressRecordId = value;
					SendPropertyChanged("AddressRecordId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("UID")]
		public Guid? UID
		{
			get
			{
				return _UID;
			}
			set
			{
				// Nullable comparison treats null and null as equal and null and a Guid as
				// different, so clearing an empty UID does nothing.
				if (_UID != value)
				{
					SendPropertyChanging();
					_UID = value;
					SendPropertyChanged("UID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("LastModified", TypeName="datetime")]
		public DateTime LastModified
		{
			get
			{
				return _LastModified;
			}
			set
			{
				// The range check sits inside the equality guard, so assigning default(DateTime)
				// to a new entity whose field already holds that value passes without an
				// exception.
				if (_LastModified != value)
				{
					// SqlDateTime bounds match the SQL datetime column type declared above;
					// default(DateTime) lies below SqlDateTime.MinValue and is rejected.
					if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
					{
					    // The exception is thrown before any event is raised or field written, so
					    // a rejected date leaves the entity and its listeners untouched.
					    throw new HuxleyDataException(ExceptionCodes.DATE_IS_INVALID, "Invalid Date", value);
					}

					SendPropertyChanging();
					_LastModified = value;
					SendPropertyChanged("LastModified");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PAddress Address
		{
			get
			{
				// Lazy loading runs before the field is read, so the first access can fill
				// _Address from the database; when no loader is set, the null-conditional call
				// skips it and the current field is returned.
				_LazyLoader?.Load(this, "Address");
				_LoadInvoker?.Invoke(_Address);
				return _Address;
			}
			set
			{
				// Reference comparison rather than equality: a different PAddress instance that
				// happens to describe the same row still counts as a change.
				PAddress previousValue = _Address;
				if (!ReferenceEquals(previousValue, value))
				{
					SendPropertyChanging();
					// Foreign Key Property
					if (previousValue != null)
					{
						// The field is cleared before leaving the old address's collection; if
						// that removal calls back into this setter with null, the reference check
						// above sees null equal to null and the call ends at once.
						_Address = null;
						previousValue.Location.Remove(this);
					}
					// The new address is stored before joining its collection, so a callback that
					// sets Address to this same value again also returns immediately.
					_Address = value;
					if (value != null)
					{
						value.Location.Add(this);
						// The key comes from the new address's RealId. For example, an address
						// with key 42 gives AddressRecordId 42, and an unsaved address gives its
						// current value, such as 0.
						_AddressRecordId = ((IEntityServices)value).RealId;
					}
					else
					{
						// With no address, the key goes back to 0; no AddressRecordId event is
						// raised, only the Address event below.
						_AddressRecordId = 0;
					}
					SendPropertyChanged("Address");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public ICollection<PSaleEventItemLine> SaleEventItemLines
		{
			get
			{
				// EF Core's lazy loader is given the property name, so this string must match the
				// navigation name exactly for loading to find it.
				_LazyLoader?.Load(this, "SaleEventItemLines");
				_LoadInvoker?.Invoke(_SaleEventItemLines);
				return _SaleEventItemLines;
			}
			set
			{
				// Replacing a collection raises no PropertyChanging or PropertyChanged event; only
				// change detection is requested afterwards.
				_SaleEventItemLines = value;
				(value as NotifyingHashSet<PSaleEventItemLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PSaleEventItemLineTemplate> SaleEventItemLineTemplate
		{
			get
			{
				_LazyLoader?.Load(this, "SaleEventItemLineTemplate");
				_LoadInvoker?.Invoke(_SaleEventItemLineTemplate);
				return _SaleEventItemLineTemplate;
			}
			set
			{
				// A non-NotifyingHashSet collection is stored as is and gets no attach or detach
				// wiring, so adding to it leaves the children's Location alone.
				_SaleEventItemLineTemplate = value;
				(value as NotifyingHashSet<PSaleEventItemLineTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PPurchaseEventItemLine> PurchaseEventItemLines
		{
			get
			{
				_LazyLoader?.Load(this, "PurchaseEventItemLines");
				_LoadInvoker?.Invoke(_PurchaseEventItemLines);
				return _PurchaseEventItemLines;
			}
			set
			{
				_PurchaseEventItemLines = value;
				(value as NotifyingHashSet<PPurchaseEventItemLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PPurchaseEventItemLineTemplate> PurchaseEventItemLineTemplate
		{
			get
			{
				_LazyLoader?.Load(this, "PurchaseEventItemLineTemplate");
				_LoadInvoker?.Invoke(_PurchaseEventItemLineTemplate);
				return _PurchaseEventItemLineTemplate;
			}
			set
			{
				_PurchaseEventItemLineTemplate = value;
				(value as NotifyingHashSet<PPurchaseEventItemLineTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PInventoriedItem> DefaultReceiveLocations
		{
			get
			{
				_LazyLoader?.Load(this, "DefaultReceiveLocations");
				_LoadInvoker?.Invoke(_DefaultReceiveLocations);
				return _DefaultReceiveLocations;
			}
			set
			{
				_DefaultReceiveLocations = value;
				(value as NotifyingHashSet<PInventoriedItem>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PInventoriedItem> DefaultSaleLocations
		{
			get
			{
				_LazyLoader?.Load(this, "DefaultSaleLocations");
				_LoadInvoker?.Invoke(_DefaultSaleLocations);
				return _DefaultSaleLocations;
			}
			set
			{
				// Assigning this collection follows the same path as the others: store, hand this
				// entity to a NotifyingHashSet, then request change detection.
				_DefaultSaleLocations = value;
				(value as NotifyingHashSet<PInventoriedItem>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PInventoryPool> InventoryPool
		{
			get
			{
				_LazyLoader?.Load(this, "InventoryPool");
				_LoadInvoker?.Invoke(_InventoryPool);
				return _InventoryPool;
			}
			set
			{
				_InventoryPool = value;
				(value as NotifyingHashSet<PInventoryPool>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PNonFinancialInventoryEventLine> NonFinancialInventoryEventLine
		{
			get
			{
				_LazyLoader?.Load(this, "NonFinancialInventoryEventLine");
				_LoadInvoker?.Invoke(_NonFinancialInventoryEventLine);
				return _NonFinancialInventoryEventLine;
			}
			set
			{
				_NonFinancialInventoryEventLine = value;
				(value as NotifyingHashSet<PNonFinancialInventoryEventLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PPurchaseOrderItemLine> PurchaseOrderLine
		{
			get
			{
				_LazyLoader?.Load(this, "PurchaseOrderLine");
				_LoadInvoker?.Invoke(_PurchaseOrderLine);
				return _PurchaseOrderLine;
			}
			set
			{
				_PurchaseOrderLine = value;
				(value as NotifyingHashSet<PPurchaseOrderItemLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PPurchaseOrderItemLineTemplate> PurchaseOrderItemLineTemplate
		{
			get
			{
				_LazyLoader?.Load(this, "PurchaseOrderItemLineTemplate");
				_LoadInvoker?.Invoke(_PurchaseOrderItemLineTemplate);
				return _PurchaseOrderItemLineTemplate;
			}
			set
			{
				_PurchaseOrderItemLineTemplate = value;
				(value as NotifyingHashSet<PPurchaseOrderItemLineTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PBuildItemEventLine> BuildItemEventLines
		{
			get
			{
				_LazyLoader?.Load(this, "BuildItemEventLines");
				_LoadInvoker?.Invoke(_BuildItemEventLines);
				return _BuildItemEventLines;
			}
			set
			{
				_BuildItemEventLines = value;
				(value as NotifyingHashSet<PBuildItemEventLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PBuildItemEventLineTemplate> BuildItemEventLineTemplate
		{
			get
			{
				_LazyLoader?.Load(this, "BuildItemEventLineTemplate");
				_LoadInvoker?.Invoke(_BuildItemEventLineTemplate);
				return _BuildItemEventLineTemplate;
			}
			set
			{
				_BuildItemEventLineTemplate = value;
				(value as NotifyingHashSet<PBuildItemEventLineTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PInventoryAdjustmentEventLine> InventoryAdjustmentEventLines
		{
			get
			{
				_LazyLoader?.Load(this, "InventoryAdjustmentEventLines");
				_LoadInvoker?.Invoke(_InventoryAdjustmentEventLines);
				return _InventoryAdjustmentEventLines;
			}
			set
			{
				_InventoryAdjustmentEventLines = value;
				(value as NotifyingHashSet<PInventoryAdjustmentEventLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PInventoryAdjustmentEventLineTemplate> InventoryAdjustmentEventLineTemplate
		{
			get
			{
				_LazyLoader?.Load(this, "InventoryAdjustmentEventLineTemplate");
				_LoadInvoker?.Invoke(_InventoryAdjustmentEventLineTemplate);
				return _InventoryAdjustmentEventLineTemplate;
			}
			set
			{
				_InventoryAdjustmentEventLineTemplate = value;
				(value as NotifyingHashSet<PInventoryAdjustmentEventLineTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PReceiveItemEventLine> ReceiveItemEventLines
		{
			get
			{
				_LazyLoader?.Load(this, "ReceiveItemEventLines");
				_LoadInvoker?.Invoke(_ReceiveItemEventLines);
				return _ReceiveItemEventLines;
			}
			set
			{
				_ReceiveItemEventLines = value;
				(value as NotifyingHashSet<PReceiveItemEventLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PReceiveItemEventLineTemplate> ReceiveItemEventLineTemplates
		{
			get
			{
				_LazyLoader?.Load(this, "ReceiveItemEventLineTemplates");
				_LoadInvoker?.Invoke(_ReceiveItemEventLineTemplates);
				return _ReceiveItemEventLineTemplates;
			}
			set
			{
				_ReceiveItemEventLineTemplates = value;
				(value as NotifyingHashSet<PReceiveItemEventLineTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PSaleOrderItemLine> SaleOrderLine
		{
			get
			{
				// Like every navigation getter here, loading is attempted on each read; it does
				// nothing extra only if the loader and invoker skip navigations that are already
				// loaded.
				_LazyLoader?.Load(this, "SaleOrderLine");
				_LoadInvoker?.Invoke(_SaleOrderLine);
				return _SaleOrderLine;
			}
			set
			{
				_SaleOrderLine = value;
				(value as NotifyingHashSet<PSaleOrderItemLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PSaleOrderItemLineTemplate> SaleOrderLineTemplate
		{
			get
			{
				_LazyLoader?.Load(this, "SaleOrderLineTemplate");
				_LoadInvoker?.Invoke(_SaleOrderLineTemplate);
				return _SaleOrderLineTemplate;
			}
			set
			{
				_SaleOrderLineTemplate = value;
				(value as NotifyingHashSet<PSaleOrderItemLineTemplate>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		/// <summary>
		/// Exposes the key through the services interface; the Address setter on another entity
		/// reads its foreign key from here.
		/// </summary>
		int IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}
		#region Notify Property Changed
		/// <summary>
		/// One shared instance with an empty property name is used for every changing event, so
		/// listeners cannot tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
		/// <summary>
		/// Marked so that binary serialization of the entity does not drag its subscribers along.
		/// </summary>
		[field:NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Called by the setters and the attach and detach callbacks before any write; it does
		/// nothing when no handler is subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		[field:NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Unlike the changing event, this one carries the property name and allocates fresh event
		/// arguments on every call.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		/// <summary>
		/// Called by the sale event line collection when a line is added; pointing the line's
		/// Location at this entity keeps both sides of the relationship in step.
		/// </summary>
		private void attach_SaleEventItemLines(PSaleEventItemLine entity)
		{
			SendPropertyChanging();
			entity.Location = this;
		}

		/// <summary>
		/// Called on removal; it clears the line's Location, which removes the link from the
		/// child's side.
		/// </summary>
		private void detach_SaleEventItemLines(PSaleEventItemLine entity)
		{
			SendPropertyChanging();
			entity.Location = null;
		}

		private void attach_SaleEventItemLineTemplate(PSaleEventItemLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Location = this;
		}

		private void detach_SaleEventItemLineTemplate(PSaleEventItemLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Location = null;
		}

		private void attach_PurchaseEventItemLines(PPurchaseEventItemLine entity)
		{
			SendPropertyChanging();
			entity.Location = this;
		}

		private void detach_PurchaseEventItemLines(PPurchaseEventItemLine entity)
		{
			SendPropertyChanging();
			entity.Location = null;
		}

		private void attach_PurchaseEventItemLineTemplate(PPurchaseEventItemLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Location = this;
		}

		private void detach_PurchaseEventItemLineTemplate(PPurchaseEventItemLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Location = null;
		}

		private void attach_DefaultReceiveLocations(PInventoriedItem entity)
		{
			SendPropertyChanging();
			entity.Location = this;
		}

		private void detach_DefaultReceiveLocations(PInventoriedItem entity)
		{
			SendPropertyChanging();
			entity.Location = null;
		}

		private void attach_DefaultSaleLocations(PInventoriedItem entity)
		{
			SendPropertyChanging();
			entity.DefaultReceiveLocation = this;
		}

		private void detach_DefaultSaleLocations(PInventoriedItem entity)
		{
			SendPropertyChanging();
			entity.DefaultReceiveLocation = null;
		}

		/// <summary>
		/// Same pairing for inventory pools: adding sets the pool's Location to this entity, and
		/// removing sets it to null.
		/// </summary>
		private void attach_InventoryPool(PInventoryPool entity)
		{
			SendPropertyChanging();
			entity.Location = this;
		}

		private void detach_InventoryPool(PInventoryPool entity)
		{
			SendPropertyChanging();
			entity.Location = null;
		}

		private void attach_NonFinancialInventoryEventLine(PNonFinancialInventoryEventLine entity)
		{
			SendPropertyChanging();
			entity.Location = this;
		}

		private void detach_NonFinancialInventoryEventLine(PNonFinancialInventoryEventLine entity)
		{
			SendPropertyChanging();
			entity.Location = null;
		}

		private void attach_PurchaseOrderLine(PPurchaseOrderItemLine entity)
		{
			SendPropertyChanging();
			entity.Location = this;
		}

		private void detach_PurchaseOrderLine(PPurchaseOrderItemLine entity)
		{
			SendPropertyChanging();
			entity.Location = null;
		}

		private void attach_PurchaseOrderItemLineTemplate(PPurchaseOrderItemLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Location = this;
		}

		private void detach_PurchaseOrderItemLineTemplate(PPurchaseOrderItemLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Location = null;
		}

		/// <summary>
		/// Build event lines follow the same rule, raising the changing event first so listeners
		/// are told before the child changes.
		/// </summary>
		private void attach_BuildItemEventLines(PBuildItemEventLine entity)
		{
			SendPropertyChanging();
			entity.Location = this;
		}

		private void detach_BuildItemEventLines(PBuildItemEventLine entity)
		{
			SendPropertyChanging();
			entity.Location = null;
		}

		private void attach_BuildItemEventLineTemplate(PBuildItemEventLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Location = this;
		}

		private void detach_BuildItemEventLineTemplate(PBuildItemEventLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Location = null;
		}

		private void attach_InventoryAdjustmentEventLines(PInventoryAdjustmentEventLine entity)
		{
			SendPropertyChanging();
			entity.Location = this;
		}

		private void detach_InventoryAdjustmentEventLines(PInventoryAdjustmentEventLine entity)
		{
			SendPropertyChanging();
			entity.Location = null;
		}

		private void attach_InventoryAdjustmentEventLineTemplate(PInventoryAdjustmentEventLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Location = this;
		}

		private void detach_InventoryAdjustmentEventLineTemplate(PInventoryAdjustmentEventLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Location = null;
		}

		private void attach_ReceiveItemEventLines(PReceiveItemEventLine entity)
		{
			SendPropertyChanging();
			entity.Location = this;
		}

		private void detach_ReceiveItemEventLines(PReceiveItemEventLine entity)
		{
			SendPropertyChanging();
			entity.Location = null;
		}

		private void attach_ReceiveItemEventLineTemplates(PReceiveItemEventLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Location = this;
		}

		private void detach_ReceiveItemEventLineTemplates(PReceiveItemEventLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Location = null;
		}

		private void attach_SaleOrderLine(PSaleOrderItemLine entity)
		{
			SendPropertyChanging();
			entity.Location = this;
		}

		private void detach_SaleOrderLine(PSaleOrderItemLine entity)
		{
			SendPropertyChanging();
			entity.Location = null;
		}

		/// <summary>
		/// The last pair follows the same pattern for sale order line templates, so the attach and
		/// detach callbacks only differ in the child type.
		/// </summary>
		private void attach_SaleOrderLineTemplate(PSaleOrderItemLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Location = this;
		}

		private void detach_SaleOrderLineTemplate(PSaleOrderItemLineTemplate entity)
		{
			SendPropertyChanging();
			entity.Location = null;
		}

		/// <summary>
		/// Fills only the service slots that are still null, so services given to the constructor
		/// are kept. A factory is invoked only when its slot is empty, so passing a null factory
		/// for a slot that is already filled causes no error.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null)
			{
				_LazyLoader =  lazyLoader();
			}

			if (_LoadInvoker == null)
			{
				_LoadInvoker = loadInvoker();
			}

			if (_ForceDetectChanges == null)
			{
				_ForceDetectChanges = forceDetectChanges();
			}
		}

		/// <summary>
		/// After clearing, getters return their fields without loading and setters skip change
		/// detection until SetServices is called again.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		/// <summary>
		/// Every setter ends by calling this; with no service present it does nothing, so changes
		/// made on a detached entity only raise the property events.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		/// <summary>
		/// Writes the key field directly, so no property events are raised and no change detection
		/// is requested.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
	}
}
