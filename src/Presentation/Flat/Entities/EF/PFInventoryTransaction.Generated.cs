/*
 * An Entity Framework Core entity for the InventoryTransaction table that holds scalar columns,
 * foreign-key ids and navigation references. Scalar and reference setters follow one pattern:
 * compare the old and new values, raise PropertyChanging, store the value, raise PropertyChanged,
 * then ask the injected change-detection service to run. Reference setters keep both sides in
 * step: they remove this entity from the old parent's collection, add it to the new parent's
 * collection and copy the parent's RealId into the matching foreign-key field. Record is a
 * self-reference whose attach and detach callbacks set ReversedTransaction on the child. The lazy
 * loader, load invoker and change-detection service come from the constructor or
 * IEntityServices.SetServices, and ClearServices removes them.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data.SqlTypes;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using VALNEVIK.Huxley.API;
	using VALNEVIK.Huxley.Utilities.Context;

	/// <summary>
	/// Entity Class which represents the entity 'InventoryTransaction'.
	/// </summary>
	[Serializable]
	[Table("InventoryTransaction")]
	public class PFInventoryTransaction : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		#region Statics

		/// <summary>
		/// One shared instance is reused for every changing notification, so a PropertyChanging
		/// handler cannot learn which property is changing; PropertyChanged carries the name.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
		#endregion

		#region Class Member Declarations
		private int _RecordID;
		/// <summary>
		/// Concurrency token. The setter compares array references, so assigning a new array with
		/// identical bytes still counts as a change and raises the events.
		/// </summary>
		private byte[] _ChangeCtr;
		private string _TransactionIdentifier;
		private DateTime _TransactionDate;
		private string _Memo;
		private double _Quantity;
		private decimal _UnitAmount;
		private int _Type;
		private int _AdjustmentType;
		/// <summary>
		/// Nullable foreign keys become null when their navigation is cleared. The non-nullable
		/// ones, InventoryPoolId and ItemId, become 0 instead.
		/// </summary>
		private int? _BusinessEventId;
		private int _InventoryPoolId;
		private int _ItemId;
		private int? _NonFinancialInventoryEventId;
		private int? _ReversedTransactionId;
		private int? _AssetAccountId;
		private int? _CostOfSalesAccountId;
		/// <summary>
		/// Navigation backing fields. They are assigned through the property setters so that the
		/// parent's inverse collection and the foreign-key field stay consistent.
		/// </summary>
		private PFBusinessEvent _BusinessEvent;
		private PFInventoryPool _InventoryPool;
		private PFItem _Item;
		private PFNonFinancialInventoryEvent _NonFinancialInventoryEvent;
		private PFInventoryTransaction _ReversedTransaction;
		/// <summary>
		/// Paired with AssetAccountId and the account's InventoryTransaction collection.
		/// _CostOfSalesAccount uses InventoryTransaction_AccountCostOfSales, which keeps the two
		/// relations to PFAccount apart.
		/// </summary>
		private PFAccount _Account;
		private PFAccount _CostOfSalesAccount;
		/// <summary>
		/// Holds the transactions whose ReversedTransaction points at this instance.
		/// </summary>
		private ICollection<PFInventoryTransaction> _Record;
		/// <summary>
		/// Not serialized, so a deserialized instance has no loader here. Its navigation getters
		/// then return the backing field unchanged until SetServices supplies services again.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		/// <summary>
		/// LoadInvoker for lazy-load navigation properties.
		/// </summary>
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		/// <summary>
		/// Change detection trigger for inserted or deleted relations.
		/// </summary>
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		#endregion

		#region Events

		/// <summary>
		/// Fired when a property is changing this instance.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// Fired when a property has changed on this instance.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="PFInventoryTransaction"/> class.
		/// </summary>
		public PFInventoryTransaction()
		{
			_BusinessEvent = default;
			_InventoryPool = default;
			_Item = default;
			_NonFinancialInventoryEvent = default;
			_ReversedTransaction = default;
			_Account = default;
			_CostOfSalesAccount = default;
			// The set is created with attach_Record and detach_Record, which set or clear
			// ReversedTransaction on the child that is added or removed. This keeps the child's
			// foreign key in step with the collection.
			_Record = new NotifyingHashSet<PFInventoryTransaction>(this, attach_Record, detach_Record);
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="PFInventoryTransaction"/> class using an ILazyLoader and ILoadInvoker.
		/// </summary>
		/// <param name="lazyLoader">The lazy loader.</param>
		/// <param name="loadInvoker">The load invoker.</param>
		public PFInventoryTransaction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			// Chaining to this() creates the Record set first. SetServices later keeps these
			// constructor-supplied services because it only fills fields that are null.
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#endregion
		#region Class Property Declarations

		/// <summary>
		/// Gets or sets the RecordID.
		/// </summary>
		[Mapped]
		[Key, Column("RecordID")]
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				// When the value is unchanged, no events are raised and no change detection is
				// requested.
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged(nameof(RecordID));
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Other entities' navigation setters read this key through the interface to fill their
		/// foreign-key field, in the same way this class reads RealId from its own parents.
		/// </summary>
		int IEntityServices.RealId => RecordID;

		/// <summary>
		/// Gets or sets the ChangeCtr.
		/// </summary>
		[Mapped]
		[Timestamp, Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged(nameof(ChangeCtr));
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Gets or sets the TransactionIdentifier.
		/// </summary>
		[Mapped]
		[Column("TransactionIdentifier"), StringLength(255)]
		public string TransactionIdentifier
		{
			get { return _TransactionIdentifier; }
			set
			{
				if (_TransactionIdentifier != value)
				{
					SendPropertyChanging();
					_TransactionIdentifier = value;
					SendPropertyChanged(nameof(TransactionIdentifier));
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Gets or sets the TransactionDate.
		/// </summary>
		[Mapped]
		[Column("TransactionDate", TypeName = "datetime")]
		public DateTime TransactionDate
		{
			get { return _TransactionDate; }
			set
			{
				if (_TransactionDate != value)
				{
					// Dates outside the SqlDateTime range (1753-01-01 to 9999-12-31) are rejected;
					// for example, DateTime.MinValue throws here. The check runs before
					// SendPropertyChanging, so a rejected value leaves both the field and the
					// listeners untouched.
					if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue) 
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidValue, "Invalid Date", (object)value);
					}
					SendPropertyChanging();
					_TransactionDate = value;
					SendPropertyChanged(nameof(TransactionDate));
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Gets or sets the Memo.
		/// </summary>
		[Mapped]
		[Column("Memo"), StringLength(255)]
		public string Memo
		{
			get { return _Memo; }
			set
			{
				if (_Memo != value)
				{
					SendPropertyChanging();
					_Memo = value;
					SendPropertyChanged(nameof(Memo));
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Gets or sets the Quantity.
		/// </summary>
		[Mapped]
		[Column("Quantity")]
		public double Quantity
		{
			get { return _Quantity; }
			set
			{
				if (_Quantity != value)
				{
					SendPropertyChanging();
					_Quantity = value;
					SendPropertyChanged(nameof(Quantity));
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Gets or sets the UnitAmount.
		/// </summary>
		[Mapped]
		[Column("UnitAmount")]
		public decimal UnitAmount
		{
			get { return _UnitAmount; }
			set
			{
				if (_UnitAmount != value)
				{
					try
					{
						// The conversion result is discarded and the original value is stored. The
						// call only proves the value fits precision 19 and scale 6, which allows
						// at most 13 digits before the point, so 12345678901234m cannot fit.
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch(Exception ex)
					{
						// Every conversion failure is rethrown as HuxleyDataException, and nothing
						// is changed or notified.
						throw new HuxleyDataException(ExceptionCodes.InvalidValue, ex);
					}
					SendPropertyChanging();
					_UnitAmount = value;
					SendPropertyChanged(nameof(UnitAmount));
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Gets or sets the Type.
		/// </summary>
		[Mapped]
		[Column("Type")]
		public int Type
		{
			get { return _Type; }
			set
			{
				if (_Type != value)
				{
					SendPropertyChanging();
					_Type = value;
					SendPropertyChanged(nameof(Type));
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Gets or sets the AdjustmentType.
		/// </summary>
		[Mapped]
		[Column("AdjustmentType")]
		public int AdjustmentType
		{
			get { return _AdjustmentType; }
			set
			{
				if (_AdjustmentType != value)
				{
					SendPropertyChanging();
					_AdjustmentType = value;
					SendPropertyChanged(nameof(AdjustmentType));
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Gets or sets the BusinessEventId.
		/// </summary>
		[Mapped]
		[Column("BusinessEventId")]
		public int? BusinessEventId
		{
			get { return _BusinessEventId; }
			set
			{
				if (_BusinessEventId != value)
				{
					SendPropertyChanging();
					_BusinessEventId = value;
					SendPropertyChanged(nameof(BusinessEventId));
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Gets or sets the InventoryPoolId.
		/// </summary>
		[Mapped]
		[Column("InventoryPoolId")]
		public int InventoryPoolId
		{
			get { return _InventoryPoolId; }
			set
			{
				if (_InventoryPoolId != value)
				{
					SendPropertyChanging();
					_InventoryPoolId = value;
					SendPropertyChanged(nameof(InventoryPoolId));
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Gets or sets the ItemId.
		/// </summary>
		[Mapped]
		[Column("ItemId")]
		public int ItemId
		{
			get { return _ItemId; }
			set
			{
				if (_ItemId != value)
				{
					SendPropertyChanging();
					_ItemId = value;
					SendPropertyChanged(nameof(ItemId));
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Gets or sets the NonFinancialInventoryEventId.
		/// </summary>
		[Mapped]
		[Column("NonFinancialInventoryEventId")]
		public int? NonFinancialInventoryEventId
		{
			get { return _NonFinancialInventoryEventId; }
			set
			{
				if (_NonFinancialInventoryEventId != value)
				{
					SendPropertyChanging();
					_NonFinancialInventoryEventId = value;
					SendPropertyChanged(nameof(NonFinancialInventoryEventId));
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Gets or sets the ReversedTransactionId.
		/// </summary>
		[Mapped]
		[Column("ReversedTransactionId")]
		public int? ReversedTransactionId
		{
			get { return _ReversedTransactionId; }
			set
			{
				if (_ReversedTransactionId != value)
				{
					SendPropertyChanging();
					_ReversedTransactionId = value;
					SendPropertyChanged(nameof(ReversedTransactionId));
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Gets or sets the AssetAccountId.
		/// </summary>
		[Mapped]
		[Column("AssetAccountId")]
		public int? AssetAccountId
		{
			get { return _AssetAccountId; }
			set
			{
				if (_AssetAccountId != value)
				{
					SendPropertyChanging();
					_AssetAccountId = value;
					SendPropertyChanged(nameof(AssetAccountId));
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Gets or sets the CostOfSalesAccountId.
		/// </summary>
		[Mapped]
		[Column("CostOfSalesAccountId")]
		public int? CostOfSalesAccountId
		{
			get { return _CostOfSalesAccountId; }
			set
			{
				if (_CostOfSalesAccountId != value)
				{
					SendPropertyChanging();
					_CostOfSalesAccountId = value;
					SendPropertyChanged(nameof(CostOfSalesAccountId));
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Gets or sets the related BusinessEvent.
		/// </summary>
		[Mapped]
		public PFBusinessEvent BusinessEvent
		{
			get
			{
				// The lazy loader is asked to load the navigation for this entity, and then the
				// load invoker receives the current field value. Both calls are skipped when no
				// services are set, and the field is returned as is.
				_LazyLoader?.Load(this, nameof(BusinessEvent));
				_LoadInvoker?.Invoke(_BusinessEvent);
				return _BusinessEvent;
			}
			set
			{
				var previous = _BusinessEvent;
				// The comparison is by reference, so assigning a different instance with the same
				// key still re-links the relation.
				if(!ReferenceEquals(previous, value))
				{
					SendPropertyChanging();
					if (previous != null)
					{
						// The field is cleared before Remove. If the removal calls back into this
						// setter with null, the reference check finds nothing to change and the
						// call returns.
						_BusinessEvent = null;
						previous.InventoryTransaction.Remove(this);
					}
					_BusinessEvent = value;
					if (value != null)
					{
						value.InventoryTransaction.Add(this);
						// The parent's current key is copied. A parent that has not been saved and
						// still has RealId 0 gives a foreign key of 0.
						_BusinessEventId = ((IEntityServices)value).RealId;
					}
					else
					{
						// default for int? is null, so clearing the navigation leaves no foreign
						// key.
						_BusinessEventId = default;
					}
					SendPropertyChanged(nameof(BusinessEvent));
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Gets or sets the related InventoryPool.
		/// </summary>
		[Mapped]
		public PFInventoryPool InventoryPool
		{
			get
			{
				_LazyLoader?.Load(this, nameof(InventoryPool));
				_LoadInvoker?.Invoke(_InventoryPool);
				return _InventoryPool;
			}
			set
			{
				var previous = _InventoryPool;
				if(!ReferenceEquals(previous, value))
				{
					SendPropertyChanging();
					if (previous != null)
					{
						_InventoryPool = null;
						previous.InventoryTransaction.Remove(this);
					}
					_InventoryPool = value;
					if (value != null)
					{
						value.InventoryTransaction.Add(this);
						_InventoryPoolId = ((IEntityServices)value).RealId;
					}
					else
					{
						// default for int is 0, so clearing InventoryPool sets InventoryPoolId to
						// 0 rather than null.
						_InventoryPoolId = default;
					}
					SendPropertyChanged(nameof(InventoryPool));
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Gets or sets the related Item.
		/// </summary>
		[Mapped]
		public PFItem Item
		{
			get
			{
				_LazyLoader?.Load(this, nameof(Item));
				_LoadInvoker?.Invoke(_Item);
				return _Item;
			}
			set
			{
				var previous = _Item;
				if(!ReferenceEquals(previous, value))
				{
					SendPropertyChanging();
					if (previous != null)
					{
						_Item = null;
						previous.InventoryTransaction.Remove(this);
					}
					_Item = value;
					if (value != null)
					{
						value.InventoryTransaction.Add(this);
						_ItemId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ItemId = default;
					}
					SendPropertyChanged(nameof(Item));
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Gets or sets the related NonFinancialInventoryEvent.
		/// </summary>
		[Mapped]
		public PFNonFinancialInventoryEvent NonFinancialInventoryEvent
		{
			get
			{
				_LazyLoader?.Load(this, nameof(NonFinancialInventoryEvent));
				_LoadInvoker?.Invoke(_NonFinancialInventoryEvent);
				return _NonFinancialInventoryEvent;
			}
			set
			{
				var previous = _NonFinancialInventoryEvent;
				if(!ReferenceEquals(previous, value))
				{
					SendPropertyChanging();
					if (previous != null)
					{
						_NonFinancialInventoryEvent = null;
						previous.InventoryTransaction.Remove(this);
					}
					_NonFinancialInventoryEvent = value;
					if (value != null)
					{
						value.InventoryTransaction.Add(this);
						_NonFinancialInventoryEventId = ((IEntityServices)value).RealId;
					}
					else
					{
						_NonFinancialInventoryEventId = default;
					}
					SendPropertyChanged(nameof(NonFinancialInventoryEvent));
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Gets or sets the related ReversedTransaction.
		/// </summary>
		[Mapped]
		public PFInventoryTransaction ReversedTransaction
		{
			get
			{
				_LazyLoader?.Load(this, nameof(ReversedTransaction));
				_LoadInvoker?.Invoke(_ReversedTransaction);
				return _ReversedTransaction;
			}
			set
			{
				var previous = _ReversedTransaction;
				if(!ReferenceEquals(previous, value))
				{
					SendPropertyChanging();
					if (previous != null)
					{
						// Trace for b.ReversedTransaction = a. previous is null, the field becomes
						// a, and a.Record.Add(b) runs attach_Record(b). That call sets
						// b.ReversedTransaction = a again, finds the field already equal to a and
						// returns. ReversedTransactionId then becomes a.RecordID.
						_ReversedTransaction = null;
						previous.Record.Remove(this);
					}
					_ReversedTransaction = value;
					if (value != null)
					{
						value.Record.Add(this);
						_ReversedTransactionId = ((IEntityServices)value).RealId;
					}
					else
					{
						_ReversedTransactionId = default;
					}
					SendPropertyChanged(nameof(ReversedTransaction));
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Gets or sets the related asset Account.
		/// </summary>
		[Mapped]
		public PFAccount Account
		{
			get
			{
				_LazyLoader?.Load(this, nameof(Account));
				_LoadInvoker?.Invoke(_Account);
				return _Account;
			}
			set
			{
				var previous = _Account;
				if(!ReferenceEquals(previous, value))
				{
					SendPropertyChanging();
					if (previous != null)
					{
						_Account = null;
						previous.InventoryTransaction.Remove(this);
					}
					_Account = value;
					if (value != null)
					{
						value.InventoryTransaction.Add(this);
						// This navigation writes AssetAccountId, not a field named after Account.
						_AssetAccountId = ((IEntityServices)value).RealId;
					}
					else
					{
						_AssetAccountId = default;
					}
					SendPropertyChanged(nameof(Account));
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Gets or sets the related CostOfSalesAccount.
		/// </summary>
		[Mapped]
		public PFAccount CostOfSalesAccount
		{
			get
			{
				_LazyLoader?.Load(this, nameof(CostOfSalesAccount));
				_LoadInvoker?.Invoke(_CostOfSalesAccount);
				return _CostOfSalesAccount;
			}
			set
			{
				var previous = _CostOfSalesAccount;
				if(!ReferenceEquals(previous, value))
				{
					SendPropertyChanging();
					if (previous != null)
					{
						_CostOfSalesAccount = null;
						// This uses the account's cost-of-sales collection, not its
						// InventoryTransaction collection, so an account that is both the asset
						// and the cost-of-sales account appears once in each collection.
						previous.InventoryTransaction_AccountCostOfSales.Remove(this);
					}
					_CostOfSalesAccount = value;
					if (value != null)
					{
						value.InventoryTransaction_AccountCostOfSales.Add(this);
						_CostOfSalesAccountId = ((IEntityServices)value).RealId;
					}
					else
					{
						_CostOfSalesAccountId = default;
					}
					SendPropertyChanged(nameof(CostOfSalesAccount));
					(this as IEntityServices)?.ForceDetectChanges();
				}
			}
		}
		/// <summary>
		/// Gets or sets the transactions which reverse this transaction.
		/// </summary>
		[Mapped]
		public ICollection<PFInventoryTransaction> Record
		{
			get
			{
				_LazyLoader?.Load(this, nameof(Record));
				_LoadInvoker?.Invoke(_Record);
				return _Record;
			}
			set
			{
				// The collection is replaced without any changing or changed events, and null is
				// accepted. Only a NotifyingHashSet receives this entity's services; any other
				// collection type is stored as is.
				_Record = value;
				(value as NotifyingHashSet<PFInventoryTransaction>)?.InjectEntityServices(this);
				(this as IEntityServices)?.ForceDetectChanges();
			}
		}
		#endregion

		#region Support methods

		/// <summary>
		/// Sends the property changed notification.
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			// A new args object carries the property name each time. Nothing happens when no
			// handler is attached.
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Sends the property changing notification.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// Every changing notification reuses the shared, nameless args from the statics.
			PropertyChanging?.Invoke(this, emptyChangingEventArgs);
		}

		#endregion

		#region Class Relation event handlers
		/// <summary>
		/// Raises changing on this parent, then sets the child's ReversedTransaction. The child's
		/// setter adds the child to this Record set and sets its ReversedTransactionId to this
		/// RecordID.
		/// </summary>
		private void attach_Record(PFInventoryTransaction entity)
		{
			SendPropertyChanging();
			entity.ReversedTransaction = this;
		}

		/// <summary>
		/// Clearing the child's ReversedTransaction sets the child's ReversedTransactionId to null.
		/// </summary>
		private void detach_Record(PFInventoryTransaction entity)
		{
			SendPropertyChanging();
			entity.ReversedTransaction = null;
		}
		#endregion
		#region IEntityServices implementation

		/// <summary>
		/// Each ?? keeps a service that is already set, so a factory runs only for a field that is
		/// null. To replace the services, call ClearServices first.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			_LazyLoader = _LazyLoader ?? lazyLoader();
			_LoadInvoker = _LoadInvoker ?? loadInvoker();
			_ForceDetectChanges = _ForceDetectChanges ?? forceDetectChanges();
		}

		/// <summary>
		/// After this call, navigation getters stop loading and setters stop requesting change
		/// detection until SetServices runs again.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}
		/// <summary>
		/// Every setter routes here. The call does nothing when no change-detection service is set.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			_ForceDetectChanges?.ForceDetectChanges();
		}

		/// <summary>
		/// Writes the field directly, bypassing the RecordID setter, so no events are raised and no
		/// change detection runs.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
		#endregion
	}
}
