/*
 * An Entity Framework Core entity for the InventoryPool table: one item-and-location pair with
 * costs, a quantity, a type code, a closed flag and its inventory transactions. Each mapped setter
 * that sees a new value raises PropertyChanging, stores the value, raises PropertyChanged with the
 * property name, then asks the injected detector to force change detection. Navigation getters
 * first ask the lazy loader and the load invoker, then return the field. The Item and Location
 * setters keep both sides of their relation in step and copy the other entity's RealId into the
 * matching foreign key.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlTypes;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    
    [Serializable]
	
		[Table("InventoryPool")]
	public  class PInventoryPool : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices		
	{
		
		/// <summary>
		/// Services are not serialized, so a deserialized copy starts without them until
		/// SetServices fills them.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
		private int _RecordID;
		private byte[] _ChangeCtr;
		private int _ItemId;
		private int _LocationId;
		private decimal _ActualCost;
		private double _Quantity;
		private int _Type;
		private decimal _AverageCost;
		private bool _IsClosed;
		private PItem _Item;
		private PLocation _Location;
		private ICollection<PInventoryTransaction> _InventoryTransaction;

		/// <summary>
		/// Initializes a new instance of the <see cref="PInventoryPool"/> class.
		/// </summary>
		public  PInventoryPool()			
		{
			this._Item = null;
			this._Location = null;
			// The set calls back on add and remove, and those callbacks point each transaction's
			// InventoryPool at this pool or at null.
			this._InventoryTransaction = new NotifyingHashSet<PInventoryTransaction>(this, _attach_InventoryTransaction, _detach_InventoryTransaction); 
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PInventoryPool"/> class.
		/// </summary>
		/// <param name="lazyLoader">LazyLoader instance</param>
		/// <param name="loadInvoker">Load Invoker Instance</param>
		public PInventoryPool(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			// _ForceDetectChanges stays null here, so setters skip change detection until
			// SetServices supplies it.
			this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}
		
		[Mapped()]
		[Key()]
		[Column("RecordID")]
		public  int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				// Assigning the current value does nothing: no events and no change-detection
				// call.
				if (this._RecordID != value)
				{
					this.SendPropertyChanging();												
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		[Timestamp()]
		[Column("ChangeCtr")]
		public  byte[] ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				// This compares array references, so a new array holding the same bytes still
				// counts as a change.
				if (this._ChangeCtr != value)
				{
					this.SendPropertyChanging();												
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		[Column("ItemId")]
		public  int ItemId
		{
			get
			{
				return this._ItemId;
			}
			set
			{
				if (this._ItemId != value)
				{
					this.SendPropertyChanging();												
					this._ItemId = value;
					this.SendPropertyChanged("ItemId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		[Column("LocationId")]
		public  int LocationId
		{
			get
			{
				return this._LocationId;
			}
			set
			{
				if (this._LocationId != value)
				{
					this.SendPropertyChanging();												
					this._LocationId = value;
					this.SendPropertyChanged("LocationId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		[Column("ActualCost")]
		public  decimal ActualCost
		{
			get
			{
				return this._ActualCost;
			}
			set
			{
				if (this._ActualCost != value)
				{
					try
					{
						// The converted result is thrown away; the call only checks that the value
						// fits precision 19, scale 6. That leaves 13 integer digits, so
						// 10,000,000,000,000 fails and is rethrown as a DataOverflow error before
						// any event is raised or the field changes.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.DataOverflow, ex);
					}
					this.SendPropertyChanging();												
					this._ActualCost = value;
					this.SendPropertyChanged("ActualCost");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		[Column("Quantity")]
		public  double Quantity
		{
			get
			{
				return this._Quantity;
			}
			set
			{
				// Because NaN never equals itself, assigning NaN again still raises both events.
				if (this._Quantity != value)
				{
					this.SendPropertyChanging();												
					this._Quantity = value;
					this.SendPropertyChanged("Quantity");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		[Column("Type")]
		public  int Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				if (this._Type != value)
				{
					this.SendPropertyChanging();												
					this._Type = value;
					this.SendPropertyChanged("Type");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		[Column("AverageCost")]
		public  decimal AverageCost
		{
			get
			{
				return this._AverageCost;
			}
			set
			{
				if (this._AverageCost != value)
				{
					try
					{
						// Same range check as ActualCost; the stored value is the one passed in,
						// not the converted one.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.DataOverflow, ex);
					}
					this.SendPropertyChanging();												
					this._AverageCost = value;
					this.SendPropertyChanged("AverageCost");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		[Column("IsClosed")]
		public  bool IsClosed
		{
			get
			{
				return this._IsClosed;
			}
			set
			{
				if (this._IsClosed != value)
				{
					this.SendPropertyChanging();												
					this._IsClosed = value;
					this.SendPropertyChanged("IsClosed");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		public  PItem Item
		{
			get
			{
				// The loader may fill _Item by name first, so the field is read only after it
				// runs.
				_LazyLoader?.Load(this, "Item");
				_LoadInvoker?.Invoke(_Item);
				return this._Item;
			}
			set
			{
				var oldValue = _Item;
				if (oldValue != value)
				{
					this.SendPropertyChanging();												
					if (oldValue != null)
					{
						// _Item is cleared before removing from the old item's collection, so if
						// that removal calls back into this setter with null, the equality check
						// stops the recursion.
						_Item = null;
						oldValue.InventoryPool.Remove(this);
					}
					// _Item is set before adding to the new item's collection, so a callback that
					// assigns this same item finds no change.
					this._Item = value;
					if (value != null)
					{
						value.InventoryPool.Add(this);
						// The foreign key is written to the field directly, so ItemId raises no
						// events of its own. With a null item it falls back to 0.
						this._ItemId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._ItemId = default(int);
					}
					this.SendPropertyChanged("Item");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		public  PLocation Location
		{
			get
			{
				_LazyLoader?.Load(this, "Location");
				_LoadInvoker?.Invoke(_Location);
				return this._Location;
			}
			set
			{
				var oldValue = _Location;
				if (oldValue != value)
				{
					this.SendPropertyChanging();												
					if (oldValue != null)
					{
						// Same ordering as in Item: clear first, assign before Add, then copy the
						// location's RealId or 0.
						_Location = null;
						oldValue.InventoryPool.Remove(this);
					}
					this._Location = value;
					if (value != null)
					{
						value.InventoryPool.Add(this);
						this._LocationId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._LocationId = default(int);
					}
					this.SendPropertyChanged("Location");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped()]
		public  ICollection<PInventoryTransaction> InventoryTransaction
		{
			get
			{
				_LazyLoader?.Load(this, "InventoryTransaction");
				_LoadInvoker?.Invoke(_InventoryTransaction);
				return this._InventoryTransaction;
			}
			set
			{
				// Replacing the collection raises no property events. Only a NotifyingHashSet is
				// bound to this entity; any other collection is stored as given.
				this._InventoryTransaction = value;
				(value as NotifyingHashSet<PInventoryTransaction>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		 /// <summary>
		 /// Other entities read this value to fill their foreign keys, as Item and Location do here
		 /// with RealId.
		 /// </summary>
		 int IEntityServices.RealId
		{
			get { return this._RecordID; }
		}
		
		[NonSerialized()]
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Adding a transaction to the set points it at this pool. Removing one sets its pool to
		/// null.
		/// </summary>
		private void _attach_InventoryTransaction(PInventoryTransaction entity)
		{
			this.SendPropertyChanging();
			entity.InventoryPool = this;
		}

		private void _detach_InventoryTransaction(PInventoryTransaction entity)
		{
			this.SendPropertyChanging();
			entity.InventoryPool = null;
		}
		
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Only services that are still missing are filled, so ones passed to the constructor
			// are kept and their factories are never called.
			if (this._LazyLoader == null)
			{
				this._LazyLoader = lazyLoader();
			}
			if (this._LoadInvoker == null)
			{
				this._LoadInvoker = loadInvoker();
			}
			if (this._ForceDetectChanges == null)
			{
				this._ForceDetectChanges = forceDetectChanges();
			}
		}
		
		void IEntityServices.ClearServices()
		{
			// After clearing, getters no longer lazy-load and setters no longer force change
			// detection.
			this._LazyLoader = null;
			this._LoadInvoker = null;
			this._ForceDetectChanges = null;
		}

		
		void IEntityServices.ForceDetectChanges()
		{
			this._ForceDetectChanges?.ForceDetectChanges();
		}

		void IEntityServices.ResetEntityId()
		{
			// The key is written to the field directly, with no events and no change detection, so
			// RealId reads 0 afterwards.
			this._RecordID = default(int);
		}
	}
}
