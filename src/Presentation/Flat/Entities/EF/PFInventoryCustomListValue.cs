/*
 * Maps one row of the InventoryCustomListValue table to an entity that links an item to a custom
 * list value through two foreign keys and two navigation properties. Each setter ignores an equal
 * value; otherwise it raises PropertyChanging, stores the value, raises PropertyChanged and asks
 * the injected change-detection service to run. The navigation setters keep both sides in step by
 * moving this entity between the related entities' InventoryCustomListValue collections and
 * copying their RealId into the matching key. Services come from the constructor or SetServices,
 * and ClearServices drops them so loading and change detection do nothing.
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
	[Table("InventoryCustomListValue")]
	public class PFInventoryCustomListValue : IEFFlatPresentationEntity, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged, IEntityServices
	{
		private int _RecordID;
		
		private Byte[] _ChangeCtr;
		
		private int _ItemId;

		
		private int _CustomListValueId;
		
		
		private PFItem _Item;
		
		
		private PFCustomListValue _CustomListValue;
		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// event, so listeners are not told which property is changing.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		/// <summary>
		/// Services are not serialized; a deserialized copy has none until SetServices supplies
		/// them.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		public PFInventoryCustomListValue()
		{
			_Item = null;
			_CustomListValue = null;
		}

		public PFInventoryCustomListValue(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
				// Compares array references, so assigning a new array with identical bytes still
				// counts as a change.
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
		[Column("CustomListValueId")]
		public int CustomListValueId
		{
			get
			{
				return _CustomListValueId;
			}
			set
			{
				if (_CustomListValueId != value)
				{
					SendPropertyChanging();
					_CustomListValueId = value;
					SendPropertyChanged("CustomListValueId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFItem Item
		{
			get
			{
				// Lets the EF Core lazy loader fill _Item on first access, then passes the current
				// value, possibly null, to the load invoker.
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
					// _Item is cleared before Remove so that, if Remove leads back into this
					// setter with null, the setter finds nothing to change and returns.
					if (local != null)
					{
						_Item = null;
						local.InventoryCustomListValue.Remove(this);
					}
					_Item = value;
					if (value != null)
					{
						value.InventoryCustomListValue.Add(this);
						// The key is written to the field, not the ItemId property, so only the
						// Item change event is raised; assigning an item whose RealId is 42 sets
						// ItemId to 42, and assigning null resets it to 0.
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
		public PFCustomListValue CustomListValue
		{
			get
			{
				_LazyLoader?.Load(this, "CustomListValue");
				_LoadInvoker?.Invoke(_CustomListValue);
				return _CustomListValue;
			}
			set
			{
				PFCustomListValue local = _CustomListValue;
				if (local != value)
				{
					SendPropertyChanging();
					if (local != null)
					{
						_CustomListValue = null;
						local.InventoryCustomListValue.Remove(this);
					}
					_CustomListValue = value;
					if (value != null)
					{
						value.InventoryCustomListValue.Add(this);
						_CustomListValueId = ((IEntityServices)value).RealId;
					}
					else
					{
						_CustomListValueId = 0;
					}
					SendPropertyChanged("CustomListValue");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Reports RecordID as the id that navigation setters read through RealId, as the Item
		/// setter does for PFItem.
		/// </summary>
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

		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Fills only empty slots, so services given to the constructor are kept and each
			// factory runs only when its slot is null.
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
			// Writes the field directly, so no change events fire and no change detection is
			// requested.
			_RecordID = 0;
		}
	}
}
