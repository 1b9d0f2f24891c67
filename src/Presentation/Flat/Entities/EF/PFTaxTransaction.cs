/*
 * Maps a row of the TaxTransaction table to an Entity Framework Core entity. Each setter raises
 * change notifications and then asks an injected change-detection service to rescan, but only when
 * the value actually differs. Navigation getters first let an optional lazy loader and load
 * invoker act on the backing field, then return it. The TaxCode setter keeps both sides of that
 * relationship and the TaxCodeId foreign key in step. The constructor builds the child collections
 * as NotifyingHashSet instances whose attach/detach callbacks set or clear each child's
 * back-reference. Services arrive through the two-argument constructor or SetServices, and
 * ClearServices drops them.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	using System;
	using System.Collections.Generic;
	using System.Data.SqlTypes;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.ComponentModel.DataAnnotations;
	using System.Runtime.CompilerServices;
	using VALNEVIK.Huxley.Utilities.Context;
	using VALNEVIK.Huxley.API;
	using Microsoft.EntityFrameworkCore.Infrastructure;

	[Serializable()]
	[Table("TaxTransaction")]	
	public class PFTaxTransaction : IEFFlatPresentationEntity
	{
		#region Primitive Properties
	
		/// <summary>
		/// Primary key; IEntityServices.RealId returns this backing field and ResetEntityId zeroes
		/// it without raising any notification.
		/// </summary>
		[Key]
		[Column("RecordID")]
		[Mapped]
		public int RecordID
		{
			get
			{
				return _RecordID;
			}
			set
			{
				// The equality guard means assigning the current value raises no events and
				// triggers no change detection, as in every scalar setter here.
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private int _RecordID;
	
		/// <summary>
		/// Row version used as the concurrency token by Entity Framework Core.
		/// </summary>
		[Timestamp]
		[Column("ChangeCtr")]
		[Mapped]
		public byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				// Arrays compare by reference here, so assigning a new array with identical bytes
				// still counts as a change.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private byte[] _ChangeCtr;
	
		[Column("Date", TypeName = "datetime")]
		[Mapped]
		public System.DateTime Date
		{
			get
			{
				return _Date;
			}
			set
			{
				if (_Date != value)
				{
					// SqlDateTime spans 1753-01-01 to 9999-12-31, so 1600-01-01 throws here before
					// any event fires and the field keeps its old value. A fresh entity holds
					// default(DateTime), and assigning that same value passes the guard above
					// without reaching this check.
					if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
					{
						throw new HuxleyDataException(ExceptionCodes.CannotProcess, "Invalid Date", value);
					}
					SendPropertyChanging();
					_Date = value;
					SendPropertyChanged("Date");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private System.DateTime _Date;
	
		[Column("IsCollected")]
		[Mapped]
		public bool IsCollected
		{
			get
			{
				return _IsCollected;
			}
			set
			{
				if (_IsCollected != value)
				{
					SendPropertyChanging();
					_IsCollected = value;
					SendPropertyChanged("IsCollected");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private bool _IsCollected;
	
		/// <summary>
		/// Setting the id alone leaves _TaxCode untouched, so the navigation can disagree with the
		/// key until it is reloaded or reassigned.
		/// </summary>
		[Column("TaxCodeId")]
		[Mapped]
		public int TaxCodeId
		{
			get
			{
				return _TaxCodeId;
			}
			set
			{
				if (_TaxCodeId != value)
				{
					SendPropertyChanging();
					_TaxCodeId = value;
					SendPropertyChanged("TaxCodeId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private int _TaxCodeId;

		#endregion
		#region Navigation Properties
	
		[Mapped]
		public PFTaxCode TaxCode
		{
			get
			{
				// Order matters: the loader may fill _TaxCode, and the invoker then receives
				// whatever the field holds at that moment.
				_LazyLoader?.Load(this, nameof(TaxCode));
				_LoadInvoker?.Invoke(_TaxCode);
				return _TaxCode;
			}
			set
			{
				var localTaxCode = _TaxCode;
				// Reference identity, not value equality, decides whether anything changes.
				if (!Object.ReferenceEquals(localTaxCode, value))
				{
					SendPropertyChanging();
					if (localTaxCode != null)
					{
						// The field is cleared before Remove. If removal re-enters this setter
						// with null, the reference check then sees no change and stops.
						_TaxCode = null;
						localTaxCode.TaxTransaction.Remove(this);
					}
					// The field is assigned before Add for the same reason: a re-entrant call with
					// this value finds it already set.
					_TaxCode = value;
					if (value != null)
					{
						value.TaxTransaction.Add(this);
						// The key is copied straight into the backing field, so TaxCodeId raises
						// no notification of its own. A code whose RealId is 7 gives TaxCodeId 7;
						// clearing the code gives 0.
						_TaxCodeId = ((IEntityServices)value).RealId;
					}
					else
					{
						_TaxCodeId = default(Int32);
					}
					SendPropertyChanged("TaxCode");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		private PFTaxCode _TaxCode;
	
		[Mapped]
		public ICollection<PFBusinessEventLine> BusinessEventLine
		{
			get
			{
				_LazyLoader?.Load(this, nameof(BusinessEventLine));
				_LoadInvoker?.Invoke(_BusinessEventLine);
				return _BusinessEventLine;
			}
			set
			{
				// Replacing a collection has no equality guard and raises no change events. Only a
				// NotifyingHashSet gets this entity's services injected; any other ICollection is
				// stored as given, without the attach/detach callbacks.
				_BusinessEventLine = value;
				(value as NotifyingHashSet<PFBusinessEventLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		private ICollection<PFBusinessEventLine> _BusinessEventLine;
	
		[Mapped]
		public ICollection<PFPurchaseOrderLine> PurchaseOrderLine
		{
			get
			{
				_LazyLoader?.Load(this, nameof(PurchaseOrderLine));
				_LoadInvoker?.Invoke(_PurchaseOrderLine);
				return _PurchaseOrderLine;
			}
			set
			{
				_PurchaseOrderLine = value;
				(value as NotifyingHashSet<PFPurchaseOrderLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		private ICollection<PFPurchaseOrderLine> _PurchaseOrderLine;
	
		[Mapped]
		public ICollection<PFPurchaseQuoteLine> PurchaseQuoteLine
		{
			get
			{
				_LazyLoader?.Load(this, nameof(PurchaseQuoteLine));
				_LoadInvoker?.Invoke(_PurchaseQuoteLine);
				return _PurchaseQuoteLine;
			}
			set
			{
				_PurchaseQuoteLine = value;
				(value as NotifyingHashSet<PFPurchaseQuoteLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		private ICollection<PFPurchaseQuoteLine> _PurchaseQuoteLine;
	
		[Mapped]
		public ICollection<PFSaleOrderLine> SaleOrderLine
		{
			get
			{
				_LazyLoader?.Load(this, nameof(SaleOrderLine));
				_LoadInvoker?.Invoke(_SaleOrderLine);
				return _SaleOrderLine;
			}
			set
			{
				_SaleOrderLine = value;
				(value as NotifyingHashSet<PFSaleOrderLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		private ICollection<PFSaleOrderLine> _SaleOrderLine;
	
		[Mapped]
		public ICollection<PFSaleQuoteLine> SaleQuoteLine
		{
			get
			{
				_LazyLoader?.Load(this, nameof(SaleQuoteLine));
				_LoadInvoker?.Invoke(_SaleQuoteLine);
				return _SaleQuoteLine;
			}
			set
			{
				_SaleQuoteLine = value;
				(value as NotifyingHashSet<PFSaleQuoteLine>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		private ICollection<PFSaleQuoteLine> _SaleQuoteLine;
	
		[Mapped]
		public ICollection<PFTaxTransactionComponent> TaxTransactionComponent
		{
			get
			{
				_LazyLoader?.Load(this, nameof(TaxTransactionComponent));
				_LoadInvoker?.Invoke(_TaxTransactionComponent);
				return _TaxTransactionComponent;
			}
			set
			{
				_TaxTransactionComponent = value;
				(value as NotifyingHashSet<PFTaxTransactionComponent>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		private ICollection<PFTaxTransactionComponent> _TaxTransactionComponent;
	
		#region Used in EntityServices

		/// <summary>
		/// Exposes the key through the interface so related entities, as the TaxCode setter does,
		/// can read the id of an entity of any type.
		/// </summary>
		int IEntityServices.RealId => _RecordID;

		/// <summary>
		/// Raised before a property value changes.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		/// <summary>
		/// Inform any property change subscribers that a value has changed.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Invokes the Handler(s) to indicate that a property value is about to change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// The events are excluded from serialization, so a deserialized instance starts with
			// no subscribers and raises nothing.
			if (this.PropertyChanging != null)
				PropertyChanging(this, emptyChangingEventArgs);
		}

		/// <summary>
		/// A single shared instance with an empty name, so changing-listeners are never told which
		/// property is about to change.
		/// </summary>
		static private PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Invokes the Handler(s) to indicate that a property value has changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			// Unlike the changing event, each call allocates arguments carrying the property name.
			if (this.PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// The constructor passes this callback to the collection to run when a child is added; it
		/// points the child back at this transaction. The other attach methods below follow the
		/// same pattern.
		/// </summary>
		private void attach_BusinessEventLine(PFBusinessEventLine entity)
		{
			SendPropertyChanging();
			entity.TaxTransaction = this;
		}

		/// <summary>
		/// Runs when a child is removed and clears its back-reference; the other detach methods
		/// below do the same for their collections.
		/// </summary>
		private void detach_BusinessEventLine(PFBusinessEventLine entity)
		{
			SendPropertyChanging();
			entity.TaxTransaction = null;
		}

		private void attach_PurchaseOrderLine(PFPurchaseOrderLine entity)
		{
			SendPropertyChanging();
			entity.TaxTransaction = this;
		}

		private void detach_PurchaseOrderLine(PFPurchaseOrderLine entity)
		{
			SendPropertyChanging();
			entity.TaxTransaction = null;
		}

		private void attach_PurchaseQuoteLine(PFPurchaseQuoteLine entity)
		{
			SendPropertyChanging();
			entity.TaxTransaction = this;
		}

		private void detach_PurchaseQuoteLine(PFPurchaseQuoteLine entity)
		{
			SendPropertyChanging();
			entity.TaxTransaction = null;
		}

		private void attach_SaleOrderLine(PFSaleOrderLine entity)
		{
			SendPropertyChanging();
			entity.TaxTransaction = this;
		}

		private void detach_SaleOrderLine(PFSaleOrderLine entity)
		{
			SendPropertyChanging();
			entity.TaxTransaction = null;
		}

		private void attach_SaleQuoteLine(PFSaleQuoteLine entity)
		{
			SendPropertyChanging();
			entity.TaxTransaction = this;
		}

		private void detach_SaleQuoteLine(PFSaleQuoteLine entity)
		{
			SendPropertyChanging();
			entity.TaxTransaction = null;
		}

		private void attach_TaxTransactionComponent(PFTaxTransactionComponent entity)
		{
			SendPropertyChanging();
			entity.TaxTransaction = this;
		}

		private void detach_TaxTransactionComponent(PFTaxTransactionComponent entity)
		{
			SendPropertyChanging();
			entity.TaxTransaction = null;
		}
		#endregion

		/// <summary>
		/// None of the services survive serialization; a deserialized instance has none until
		/// SetServices runs.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		#endregion
	
		#region Constructors

		/// <summary>
		/// Default Constructor - Initializes all associations and primitive collections
		/// </summary>
		public PFTaxTransaction()
		{
			this._TaxCode = null;
			// Each set receives this entity as owner plus the matching callbacks, which keeps both
			// sides of every one-to-many relationship linked.
			this._BusinessEventLine = new NotifyingHashSet<PFBusinessEventLine>(this, attach_BusinessEventLine, detach_BusinessEventLine);
			this._PurchaseOrderLine = new NotifyingHashSet<PFPurchaseOrderLine>(this, attach_PurchaseOrderLine, detach_PurchaseOrderLine);
			this._PurchaseQuoteLine = new NotifyingHashSet<PFPurchaseQuoteLine>(this, attach_PurchaseQuoteLine, detach_PurchaseQuoteLine);
			this._SaleOrderLine = new NotifyingHashSet<PFSaleOrderLine>(this, attach_SaleOrderLine, detach_SaleOrderLine);
			this._SaleQuoteLine = new NotifyingHashSet<PFSaleQuoteLine>(this, attach_SaleQuoteLine, detach_SaleQuoteLine);
			this._TaxTransactionComponent = new NotifyingHashSet<PFTaxTransactionComponent>(this, attach_TaxTransactionComponent, detach_TaxTransactionComponent);
		}
		/// <summary>
		/// ILazyLoader is the EF Core service type that EF Core can supply when constructing
		/// entities through a constructor parameter. The parameterless constructor still runs
		/// first, so the collections exist before the services are stored.
		/// </summary>
		public PFTaxTransaction(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		void IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Only missing services are filled, so constructor-supplied ones are kept and a
			// factory is called only when its field is null.
			if (this._LazyLoader == null) this._LazyLoader = lazyLoader();
			if (this._LoadInvoker == null) this._LoadInvoker = loadInvoker();
			if (this._ForceDetectChanges == null) this._ForceDetectChanges = forceDetectChanges();
		}

		/// <summary>
		/// Afterwards getters return fields without loading, and setters skip change detection.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			// Does nothing while no change-detection service is set.
			_ForceDetectChanges?.ForceDetectChanges();
		}

		void IEntityServices.ResetEntityId()
		{
			// Zeroes the key directly, bypassing notifications and change detection.
			this._RecordID = default(Int32);
		}

		#endregion
	}
}
