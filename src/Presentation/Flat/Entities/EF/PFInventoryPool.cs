/*
 * Maps one row of the InventoryPool table to an entity holding cost, quantity, type and closed
 * state for an item at a location, plus the inventory transactions tied to it. Scalar setters
 * ignore equal values; otherwise they raise PropertyChanging, store the value, raise
 * PropertyChanged and request change detection, and the two cost setters first check that the
 * value fits the column's precision. The Item and Location setters move this pool between the
 * related entities' InventoryPool collections and copy their RealId into ItemId or LocationId. The
 * transaction set is built with attach and detach callbacks that point a transaction's
 * InventoryPool at this pool or clear it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using System.Data.SqlTypes;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	[Serializable]
	[Table("InventoryPool")]
	public class PFInventoryPool : IEFFlatPresentationEntity, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged, IEntityServices
	{
		private int _RecordID;
		
		private Byte[] _ChangeCtr;
		
		private decimal _ActualCost;
		
		private double _Quantity;
		
		private int _Type;
		
		private decimal _AverageCost;

		private bool _IsClosed;

		
		private int _ItemId;

		
		private int _LocationId;
		
		
		private PFItem _Item;
		
		
		private PFLocation _Location;
		
		
		private ICollection<PFInventoryTransaction> _InventoryTransaction;
		/// <summary>
		/// Reused for every PropertyChanging event, which therefore carries an empty property name.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		public PFInventoryPool()
		{
			_Item = null;
			_Location = null;
			// Hands the set this pool and the attach and detach callbacks below, which set or
			// clear a transaction's InventoryPool.
			_InventoryTransaction = new NotifyingHashSet<PFInventoryTransaction>(this, attach_InventoryTransaction, detach_InventoryTransaction);
		}

		/// <summary>
		/// Leaves _ForceDetectChanges null, so setters request no change detection until
		/// SetServices supplies one.
		/// </summary>
		public PFInventoryPool(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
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
				if (_RecordID != value)
				{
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
		public Byte[] ChangeCtr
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
		[Column("ActualCost")]
		public decimal ActualCost
		{
			get
			{
				return _ActualCost;
			}
			set
			{
				if (_ActualCost != value)
				{
					// The conversion result is discarded; it only checks that the value fits
					// decimal(19,6), which leaves 13 digits before the point, so
					// 10,000,000,000,000 fails and is rethrown as HuxleyDataException before any
					// event fires.
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception cause)
					{
						throw new HuxleyDataException(ExceptionCodes.ER_CONVERT_DECIMAL_SRC_TOO_LARGE, cause);
					}
					SendPropertyChanging();
					_ActualCost = value;
					SendPropertyChanged("ActualCost");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("Quantity")]
		public double Quantity
		{
			get
			{
				return _Quantity;
			}
			set
			{
				// Exact double comparison, so any difference in the last bit counts as a change.
				if (_Quantity != value)
				{
					SendPropertyChanging();
					_Quantity = value;
					SendPropertyChanged("Quantity");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("Type")]
		public int Type
		{
			get
			{
				return _Type;
			}
			set
			{
				if (_Type != value)
				{
					SendPropertyChanging();
					_Type = value;
					SendPropertyChanged("Type");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("AverageCost")]
		public decimal AverageCost
		{
			get
			{
				return _AverageCost;
			}
			set
			{
				if (_AverageCost != value)
				{
					// Same decimal(19,6) range check as ActualCost; the stored value is the
					// unconverted decimal.
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception cause)
					{
						throw new HuxleyDataException(ExceptionCodes.ER_CONVERT_DECIMAL_SRC_TOO_LARGE, cause);
					}
					SendPropertyChanging();
					_AverageCost = value;
					SendPropertyChanged("AverageCost");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("IsClosed")]
		public bool IsClosed
		{
			get
			{
				return _IsClosed;
			}
			set
			{
				if (_IsClosed != value)
				{
					SendPropertyChanging();
					_IsClosed = value;
					SendPropertyChanged("IsClosed");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("ItemId")]
		public int ItemId
		{
			get
			{
				return _ItemId;
			}
			set
			{
				if (_ItemId != value)
				{
					SendPropertyChanging();
					_ItemId = value;
					SendPropertyChanged("ItemId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("LocationId")]
		public int LocationId
		{
			get
			{
				return _LocationId;
			}
			set
			{
				if (_LocationId != value)
				{
					SendPropertyChanging();
					_LocationId = value;
					SendPropertyChanged("LocationId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFItem Item
		{
			get
			{
				// Lets the EF Core lazy loader fill _Item on first access, then hands the current
				// value, which may be null, to the load invoker.
				_LazyLoader?.Load(this, "Item");
				_LoadInvoker?.Invoke(_Item);
				return _Item;
			}
			set
			{
				PFItem local = _Item;
				if (local != value)
				{
					SendPropertyChanging();
					// _Item is cleared before Remove, so if Remove comes back into this setter
					// with null it finds nothing to change.
					if (local != null)
					{
						_Item = null;
						local.InventoryPool.Remove(this);
					}
					_Item = value;
					if (value != null)
					{
						value.InventoryPool.Add(this);
						// Writes the key field directly, so only the Item event is raised; an item
						// reporting RealId 7 sets ItemId to 7, and null sets it to 0.
						_ItemId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ItemId = 0;
					}
					SendPropertyChanged("Item");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFLocation Location
		{
			get
			{
				_LazyLoader?.Load(this, "Location");
				_LoadInvoker?.Invoke(_Location);
				return _Location;
			}
			set
			{
				PFLocation local = _Location;
				if (local != value)
				{
					SendPropertyChanging();
					if (local != null)
					{
						// Same ordering as Item: the field is cleared first, so a call back with
						// null does nothing.
						_Location = null;
						local.InventoryPool.Remove(this);
					}
					_Location = value;
					if (value != null)
					{
						value.InventoryPool.Add(this);
						// LocationId follows the location's RealId, or 0 when the location is
						// cleared, without its own change event.
						_LocationId = ((IEntityServices)value).RealId;
					}
					else
					{
						_LocationId = 0;
					}
					SendPropertyChanged("Location");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public ICollection<PFInventoryTransaction> InventoryTransaction
		{
			get
			{
				_LazyLoader?.Load(this, "InventoryTransaction");
				_LoadInvoker?.Invoke(_InventoryTransaction);
				return _InventoryTransaction;
			}
			set
			{
				// Replaces the whole collection without raising PropertyChanging or
				// PropertyChanged; only a NotifyingHashSet receives this pool's services, other
				// collection types are stored as given.
				_InventoryTransaction = value;
				(value as NotifyingHashSet<PFInventoryTransaction>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		int IEntityServices.RealId => _RecordID;
		
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			PropertyChanging?.Invoke(this, emptyChangingEventArgs);
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Raises the pool's empty-named changing event before linking the transaction's
		/// InventoryPool back to this pool.
		/// </summary>
		private void attach_InventoryTransaction(PFInventoryTransaction entity)
		{
			SendPropertyChanging();
			entity.InventoryPool = this;
		}

		private void detach_InventoryTransaction(PFInventoryTransaction entity)
		{
			SendPropertyChanging();
			entity.InventoryPool = null;
		}

		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Only empty slots are filled, so constructor-supplied services win and each factory
			// is called only when needed.
			if (_LazyLoader == null)
			{
				_LazyLoader = lazyLoader();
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

		void IEntityServices.ClearServices()
		{
			// After this, lazy loading, load invoking and change detection all become no-ops
			// through the null-conditional calls.
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			_ForceDetectChanges?.ForceDetectChanges();
		}

		void IEntityServices.ResetEntityId()
		{
			// Sets the key to 0 without raising events or requesting change detection.
			_RecordID = 0;
		}
	}
}
