/*
 * Maps a row of the NonFinancialInventoryEvent table as an entity that raises change events and
 * passes each edit to an injected change-detection service. Scalar setters follow one pattern:
 * skip equal values, validate, raise PropertyChanging, assign, raise PropertyChanged, then call
 * ForceDetectChanges. Navigation getters run the lazy loader and the load invoker before returning
 * the field. The Category setter and the attach/detach callbacks keep both ends of each
 * relationship and the foreign key in step. Services arrive through the constructor or SetServices
 * and can be cleared later.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using ILoadInvoker = VALNEVIK.Huxley.Utilities.Context.ILoadInvoker;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	[System.ComponentModel.DataAnnotations.Schema.Table("NonFinancialInventoryEvent")]
	public class PNonFinancialInventoryEvent : VALNEVIK.Huxley.Utilities.Context.IEFPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		#region Private fields
		/// <summary>
		/// Every PropertyChanging raise shares this instance, so listeners receive an empty
		/// property name and cannot tell which member is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		protected int _RecordID;
		private byte[] _ChangeCtr;
		private String _TransactionIdentifier;
		private String _Memo;
		private DateTime _TransactionDate;
		private Int32? _CategoryId;
		protected int _Type;
		#endregion

		#region Virtual Type Ids
		/// <summary>
		/// This is a static list of discriminator values, and the starting _Type of 1 set in the
		/// constructor is one of them.
		/// </summary>
		[NonSerialized]
		public static System.Collections.Generic.IEnumerable<int> PNonFinancialInventoryEvent_TypeIds
			= new System.Collections.Generic.List<int> { 1, 2, 3 };
		#endregion

		#region Navigation Properties

		private PCategory _Category;

		/// <summary>
		/// A new entity starts with no category, two notifying sets wired to this entity's
		/// attach/detach callbacks, and _Type 1. No services are set yet, so getters return fields
		/// as they are and edits trigger no change detection until SetServices runs.
		/// </summary>
		public PNonFinancialInventoryEvent()
		{
			_Category = null;

			_InventoryTransaction = new NotifyingHashSet<PInventoryTransaction>(this, attach_InventoryTransaction, detach_InventoryTransaction);

			_NonFinancialInventoryEventLine = new NotifyingHashSet<PNonFinancialInventoryEventLine>(this, attach_NonFinancialInventoryEventLine, detach_NonFinancialInventoryEventLine);

			_Type = 1;
		}

		/// <summary>
		/// Sets only the two loading hooks. _ForceDetectChanges stays null until SetServices fills
		/// it, and SetServices keeps hooks that are already set.
		/// </summary>
		public PNonFinancialInventoryEvent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
			: this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
        #endregion

		#region Persistent Properties

		[Mapped]
		[System.ComponentModel.DataAnnotations.Key]
		[System.ComponentModel.DataAnnotations.Schema.Column("RecordID")]
		public int RecordID
		{
			get { return _RecordID; }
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
		[System.ComponentModel.DataAnnotations.Timestamp]
		[System.ComponentModel.DataAnnotations.Schema.Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// byte[] is compared by reference, so assigning a new array with the same bytes
				// still counts as a change and raises both events.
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
		[System.ComponentModel.DataAnnotations.StringLength(255)]
		[System.ComponentModel.DataAnnotations.Schema.Column("TransactionIdentifier")]
		public String TransactionIdentifier
		{
			get { return _TransactionIdentifier; }
			set
			{
				if (_TransactionIdentifier != value)
				{
					SendPropertyChanging();
					_TransactionIdentifier = value;
					SendPropertyChanged("TransactionIdentifier");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[System.ComponentModel.DataAnnotations.StringLength(255)]
		[System.ComponentModel.DataAnnotations.Schema.Column("Memo")]
		public String Memo
		{
			get { return _Memo; }
			set
			{
				if (_Memo != value)
				{
					SendPropertyChanging();
					_Memo = value;
					SendPropertyChanged("Memo");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("TransactionDate", TypeName = "datetime")]
		public DateTime TransactionDate
		{
			get { return _TransactionDate; }
			set
			{
				if (_TransactionDate != value)
				{
					// The range check runs only when the value differs. Assigning
					// default(DateTime) to a new entity, which already holds it, does nothing.
					// Changing any other date to DateTime.MinValue throws, because that value is
					// below SqlDateTime.MinValue, and the field keeps its old value.
					if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.InvalidDate, "Invalid Date", new object[]{value});
					}
					SendPropertyChanging();
					_TransactionDate = value;
					SendPropertyChanged("TransactionDate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("CategoryId")]
		public Int32? CategoryId
		{
			get { return _CategoryId; }
			set
			{
				if (_CategoryId != value)
				{
					SendPropertyChanging();
					_CategoryId = value;
					SendPropertyChanged("CategoryId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("Type")]
		public int Type
		{
			get { return _Type; }
			set
			{
				// Only the current value is accepted. Assigning it again does nothing and any
				// other value throws, so the discriminator set in a constructor cannot be changed
				// through this property.
				if (_Type != value)
				{
					throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.InvalidTypeForEntity, "Invalid Discriminator Value", new object[]{value});
				}
			}
		}
		#endregion

		#region Navigation Properties

		#region Navigational Collections

		private ICollection<PInventoryTransaction> _InventoryTransaction;

		[Mapped]
		public ICollection<PInventoryTransaction> InventoryTransaction
		{
			// On every read, the lazy loader and then the load invoker run, each only when it is
			// set. With neither set, the field is returned without loading.
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "InventoryTransaction");
				}

				if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke<PInventoryTransaction>(_InventoryTransaction);
				}
				return _InventoryTransaction;
			}
			// Replaces the set with no equality check and no change events. Only a
			// NotifyingHashSet receives this entity's services; any other collection is stored as
			// given.
			set
			{
				_InventoryTransaction = value;
				var notifyingSet = value as NotifyingHashSet<PInventoryTransaction>;
				if (notifyingSet != null)
				{
					notifyingSet.InjectEntityServices(this);
				}
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		private ICollection<PNonFinancialInventoryEventLine> _NonFinancialInventoryEventLine;

		[Mapped]
		public ICollection<PNonFinancialInventoryEventLine> NonFinancialInventoryEventLine
		{
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "NonFinancialInventoryEventLine");
				}

				if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke<PNonFinancialInventoryEventLine>(_NonFinancialInventoryEventLine);
				}
				return _NonFinancialInventoryEventLine;
			}
			set
			{
				_NonFinancialInventoryEventLine = value;
				var notifyingSet = value as NotifyingHashSet<PNonFinancialInventoryEventLine>;
				if (notifyingSet != null)
				{
					notifyingSet.InjectEntityServices(this);
				}
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		#endregion

		#region Navigational References
		[Mapped]
		public PCategory Category
		{
			get
			{
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "Category");
				}

				if (_LoadInvoker != null)
				{
					_LoadInvoker.Invoke(_Category);
				}
				return _Category;
			}
			set
			{
				var oldValue = _Category;
				if (oldValue != value)
				{
					SendPropertyChanging();

					// The field is cleared before Remove and assigned before Add. A callback that
					// assigns this property back then finds it already equal and returns instead
					// of recursing.
					if (oldValue != null)
					{
						_Category = null;
						oldValue.NonFinancialInventoryEvent.Remove(this);
					}

					_Category = value;

					if (value != null)
					{
						value.NonFinancialInventoryEvent.Add(this);
						// The category's RealId, which is its _RecordID at this moment, is written
						// straight to the backing field. No CategoryId change event fires, and the
						// id is not refreshed if the category's id changes later.
						_CategoryId = ((IEntityServices)value).RealId;
					}
					else
					{
						_CategoryId = null;
					}
					SendPropertyChanged("Category");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion

		#endregion

		#region Implementation of PropertyChanging & PropertyChanged
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging != null))
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((PropertyChanged != null))
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

		#region Foreign Key Update Methods

		/// <summary>
		/// This callback is handed to the InventoryTransaction notifying set in the constructor. It
		/// raises PropertyChanging and passes the back-reference to the added entity's
		/// NonFinancialInventoryEvent setter.
		/// </summary>
		private void attach_InventoryTransaction(PInventoryTransaction entity)
		{
			SendPropertyChanging();
			entity.NonFinancialInventoryEvent = this;
		}

		private void detach_InventoryTransaction(PInventoryTransaction entity)
		{
			SendPropertyChanging();
			entity.NonFinancialInventoryEvent = null;
		}

		/// <summary>
		/// For a line, that setter records this event's RealId as the line's
		/// NonFinancialInventoryEventId.
		/// </summary>
		private void attach_NonFinancialInventoryEventLine(PNonFinancialInventoryEventLine entity)
		{
			SendPropertyChanging();
			entity.NonFinancialInventoryEvent = this;
		}

		/// <summary>
		/// Clearing the back-reference makes the line's setter reset its
		/// NonFinancialInventoryEventId to 0.
		/// </summary>
		private void detach_NonFinancialInventoryEventLine(PNonFinancialInventoryEventLine entity)
		{
			SendPropertyChanging();
			entity.NonFinancialInventoryEvent = null;
		}
		#endregion

		#region Loader Invoker and Force Detect
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// Each factory is invoked only when its slot is empty. Hooks given through the constructor
		/// or an earlier call are kept, and their factories are never called.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null)
			{
				_LazyLoader = lazyLoader.Invoke();
			}

			if (_LoadInvoker == null)
			{
				_LoadInvoker = loadInvoker.Invoke();
			}

			if (_ForceDetectChanges == null)
			{
				_ForceDetectChanges = forceDetectChanges.Invoke();
			}
		}
		/// <summary>
		/// After this call, navigation getters skip loading, and setters still raise events but no
		/// longer trigger change detection.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		/// <summary>
		/// This does nothing when no change-detection service is attached, which is why setters can
		/// call it unconditionally.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}

		/// <summary>
		/// Related entities' reference setters read this to fill their foreign keys, as the line's
		/// NonFinancialInventoryEvent setter does.
		/// </summary>
		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}
        #endregion

		#region Reset Methods
		/// <summary>
		/// Writes the field directly, so no change events fire and no change detection runs.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
		#endregion
	}
}
