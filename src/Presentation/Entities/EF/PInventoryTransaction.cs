/*
 * Maps an inventory transaction row to the InventoryTransaction table and keeps the in-memory
 * object graph consistent while it is edited. Each property setter skips unchanged values, raises
 * PropertyChanging and then PropertyChanged, and asks an injected change-detection service to run.
 * Each navigation setter removes this entity from the old related entity's collection and adds it
 * to the new one, and copies the new entity's RealId into the matching foreign-key field.
 * Navigation getters first ask the lazy loader and then the load invoker to act before returning
 * the field. The three services arrive through the second constructor or SetServices, and
 * ClearServices removes them all. Without them the loading and change-detection steps do nothing.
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
    using LazyLoader = Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader;

    /// <summary>
    /// InventoryTransaction
    /// </summary>
    [Serializable]
    [Table("InventoryTransaction")]
    public class PInventoryTransaction : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// RecordID
        /// </summary>
        private int _RecordID;

        /// <summary>
        /// ChangeCtr
        /// </summary>
        private byte[] _ChangeCtr;

        /// <summary>
        /// TransactionIdentifier
        /// </summary>
        private string _TransactionIdentifier;

        /// <summary>
        /// TransactionDate
        /// </summary>
        private DateTime _TransactionDate;

        /// <summary>
        /// Memo
        /// </summary>
        private string _Memo;

        /// <summary>
        /// BusinessEventId
        /// </summary>
        private int? _BusinessEventId;

        /// <summary>
        /// Quantity
        /// </summary>
        private double _Quantity;

        /// <summary>
        /// UnitAmount
        /// </summary>
        private decimal _UnitAmount;

        /// <summary>
        /// InventoryPoolId
        /// </summary>
        private int _InventoryPoolId;

        /// <summary>
        /// ItemId
        /// </summary>
        private int _ItemId;

        /// <summary>
        /// Type
        /// </summary>
        private int _Type;

        /// <summary>
        /// NonFinancialInventoryEventId
        /// </summary>
        private int? _NonFinancialInventoryEventId;

        /// <summary>
        /// ReversedTransactionId
        /// </summary>
        private int? _ReversedTransactionId;

        /// <summary>
        /// AdjustmentType
        /// </summary>
        private int _AdjustmentType;

        /// <summary>
        /// AssetAccountId
        /// </summary>
        private int? _AssetAccountId;

        /// <summary>
        /// CostOfSalesAccountId
        /// </summary>
        private int? _CostOfSalesAccountId;

        /// <summary>
        /// BusinessEvent
        /// </summary>
        private PBusinessEvent _BusinessEvent;

        /// <summary>
        /// Account
        /// </summary>
        private PAccount _Account;

        /// <summary>
        /// CostOfSalesAccount
        /// </summary>
        private PAccount _CostOfSalesAccount;

        /// <summary>
        /// InventoryPool
        /// </summary>
        private PInventoryPool _InventoryPool;

        /// <summary>
        /// Item
        /// </summary>
        private PItem _Item;

        /// <summary>
        /// NonFinancialInventoryEvent
        /// </summary>
        private PNonFinancialInventoryEvent _NonFinancialInventoryEvent;

        /// <summary>
        /// ReversedTransaction
        /// </summary>
        private PInventoryTransaction _ReversedTransaction;

        /// <summary>
        /// Record
        /// </summary>
        private ICollection<PInventoryTransaction> _Record;

        /// <summary>
        /// _LazyLoader
        /// </summary>
        [NonSerialized]
        protected LazyLoader _LazyLoader;

        /// <summary>
        /// _LoadInvoker
        /// </summary>
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        /// <summary>
        /// _ForceDetectChanges
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// emptyChangingEventArgs
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs =
            new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Initializes a new instance of the <see cref="PInventoryTransaction" /> class.
        /// </summary>
        public PInventoryTransaction()
        {
            // Reference navigations start empty. Record starts as a NotifyingHashSet given
            // attach_Record and detach_Record as callbacks. Those callbacks set or clear the
            // member's ReversedTransaction, which is how the self-referencing pair stays linked
            // from the collection side.
            _BusinessEvent = null;
            _Account = null;
            _CostOfSalesAccount = null;
            _InventoryPool = null;
            _Item = null;
            _NonFinancialInventoryEvent = null;
            _ReversedTransaction = null;
            _Record = new NotifyingHashSet<PInventoryTransaction>(this, attach_Record, detach_Record);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PInventoryTransaction" /> class.
        /// </summary>
        /// <param name="lazyLoader">The lazyLoader.</param>
        /// <param name="loadInvoker">The loadInvoker.</param>
        public PInventoryTransaction(LazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            // _ForceDetectChanges is not set here. It stays null until SetServices supplies it, so
            // until then every setter's ForceDetectChanges call does nothing.
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #region Primitive Properties

        /// <summary>
        /// Gets or sets RecordID
        /// </summary>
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
                // Every primitive setter follows this order: compare, raise PropertyChanging,
                // assign, raise PropertyChanged with the property name, then force change
                // detection. Listeners therefore see the old value during PropertyChanging and the
                // new value during PropertyChanged. If the value is equal, no event fires and
                // change detection is skipped.
                if (_RecordID != value)
                {
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets or sets ChangeCtr
        /// </summary>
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
                // For a byte array, != compares references, not contents. A new array holding the
                // same bytes still counts as a change and raises both events.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets or sets TransactionIdentifier
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("TransactionIdentifier")]
        public string TransactionIdentifier
        {
            get
            {
                return _TransactionIdentifier;
            }

            set
            {
                // For strings, != compares by value. Assigning an equal string held in a different
                // instance is therefore treated as no change.
                if (_TransactionIdentifier != value)
                {
                    SendPropertyChanging();
                    _TransactionIdentifier = value;
                    SendPropertyChanged("TransactionIdentifier");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets or sets TransactionDate
        /// </summary>
        [Mapped]
        [Column("TransactionDate", TypeName = "datetime")]
        public DateTime TransactionDate
        {
            get
            {
                return _TransactionDate;
            }

            set
            {
                if (_TransactionDate != value)
                {
                    // The range check runs before any event is raised, so a rejected date leaves
                    // the field and the listeners untouched. The default DateTime.MinValue lies
                    // below SqlDateTime.MinValue. Setting it from any other value therefore
                    // throws, while leaving a new entity's untouched default never reaches this
                    // check.
                    if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
                    {
                        throw new HuxleyDataException(
                            ExceptionCodes.HX10012, "Invalid Date", new[] { value });
                    }

                    SendPropertyChanging();
                    _TransactionDate = value;
                    SendPropertyChanged("TransactionDate");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets or sets Memo
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("Memo")]
        public string Memo
        {
            get
            {
                return _Memo;
            }

            set
            {
                if (_Memo != value)
                {
                    SendPropertyChanging();
                    _Memo = value;
                    SendPropertyChanged("Memo");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets or sets BusinessEventId
        /// </summary>
        [Mapped]
        [Column("BusinessEventId")]
        public int? BusinessEventId
        {
            get
            {
                return _BusinessEventId;
            }

            set
            {
                // Lifted nullable comparison treats null and 0 as different, so changing between
                // them raises events.
                if (_BusinessEventId != value)
                {
                    SendPropertyChanging();
                    _BusinessEventId = value;
                    SendPropertyChanged("BusinessEventId");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets or sets Quantity
        /// </summary>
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
                // With double, NaN != NaN is true. Assigning NaN again therefore raises both
                // events and forces detection every time.
                if (_Quantity != value)
                {
                    SendPropertyChanging();
                    _Quantity = value;
                    SendPropertyChanged("Quantity");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets or sets UnitAmount
        /// </summary>
        [Mapped]
        [Column("UnitAmount")]
        public decimal UnitAmount
        {
            get
            {
                return _UnitAmount;
            }

            set
            {
                if (_UnitAmount != value)
                {
                    try
                    {
                        // This conversion is done only as a fit test, and its result is discarded.
                        // The stored field keeps the original decimal. Precision 19 with scale 6
                        // leaves 13 integer digits, so a value such as 12345678901234 (14 digits)
                        // cannot fit and the conversion throws. Any exception from the conversion
                        // is rethrown as a HuxleyDataException that wraps it, before any event is
                        // raised.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.HX10012, ex);
                    }

                    SendPropertyChanging();
                    _UnitAmount = value;
                    SendPropertyChanged("UnitAmount");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets or sets InventoryPoolId
        /// </summary>
        [Mapped]
        [Column("InventoryPoolId")]
        public int InventoryPoolId
        {
            get
            {
                return _InventoryPoolId;
            }

            set
            {
                // Setting this id directly leaves any loaded InventoryPool reference as it is.
                // Only the InventoryPool setter updates the reference and the id together. The
                // same holds for ItemId, BusinessEventId, NonFinancialInventoryEventId,
                // ReversedTransactionId, AssetAccountId and CostOfSalesAccountId.
                if (_InventoryPoolId != value)
                {
                    SendPropertyChanging();
                    _InventoryPoolId = value;
                    SendPropertyChanged("InventoryPoolId");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets or sets ItemId
        /// </summary>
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
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets or sets Type
        /// </summary>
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
                // No range or enum check is applied. Any int is stored, and the same is true for
                // AdjustmentType.
                if (_Type != value)
                {
                    SendPropertyChanging();
                    _Type = value;
                    SendPropertyChanged("Type");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets or sets NonFinancialInventoryEventId
        /// </summary>
        [Mapped]
        [Column("NonFinancialInventoryEventId")]
        public int? NonFinancialInventoryEventId
        {
            get
            {
                return _NonFinancialInventoryEventId;
            }

            set
            {
                if (_NonFinancialInventoryEventId != value)
                {
                    SendPropertyChanging();
                    _NonFinancialInventoryEventId = value;
                    SendPropertyChanged("NonFinancialInventoryEventId");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets or sets ReversedTransactionId
        /// </summary>
        [Mapped]
        [Column("ReversedTransactionId")]
        public int? ReversedTransactionId
        {
            get
            {
                return _ReversedTransactionId;
            }

            set
            {
                if (_ReversedTransactionId != value)
                {
                    SendPropertyChanging();
                    _ReversedTransactionId = value;
                    SendPropertyChanged("ReversedTransactionId");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets or sets AdjustmentType
        /// </summary>
        [Mapped]
        [Column("AdjustmentType")]
        public int AdjustmentType
        {
            get
            {
                return _AdjustmentType;
            }

            set
            {
                if (_AdjustmentType != value)
                {
                    SendPropertyChanging();
                    _AdjustmentType = value;
                    SendPropertyChanged("AdjustmentType");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets or sets AssetAccountId
        /// </summary>
        [Mapped]
        [Column("AssetAccountId")]
        public int? AssetAccountId
        {
            get
            {
                return _AssetAccountId;
            }

            set
            {
                // This is the foreign key written by the Account navigation setter, not by a
                // navigation named after it.
                if (_AssetAccountId != value)
                {
                    SendPropertyChanging();
                    _AssetAccountId = value;
                    SendPropertyChanged("AssetAccountId");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets or sets CostOfSalesAccountId
        /// </summary>
        [Mapped]
        [Column("CostOfSalesAccountId")]
        public int? CostOfSalesAccountId
        {
            get
            {
                return _CostOfSalesAccountId;
            }

            set
            {
                if (_CostOfSalesAccountId != value)
                {
                    SendPropertyChanging();
                    _CostOfSalesAccountId = value;
                    SendPropertyChanged("CostOfSalesAccountId");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Gets or sets BusinessEvent
        /// </summary>
        [Mapped]
        public PBusinessEvent BusinessEvent
        {
            get
            {
                // ILazyLoader.Load is given this entity and the navigation name, so EF Core can
                // fill _BusinessEvent before it is read. The load invoker then receives whatever
                // the field holds after that step, which can still be null.
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "BusinessEvent");
                }

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_BusinessEvent);
                }

                return _BusinessEvent;
            }

            set
            {
                var priorValue = _BusinessEvent;
                // ReferenceEquals means only a different instance counts as a change. Assigning
                // the same object again does nothing. Assigning another object with the same key
                // is treated as a change.
                if (!ReferenceEquals(priorValue, value))
                {
                    SendPropertyChanging();

                    if (priorValue != null)
                    {
                        // The field is cleared before the prior entity's collection is changed. If
                        // that removal calls back into this setter with null, the ReferenceEquals
                        // check then sees null on both sides and stops at once. Reading
                        // priorValue.InventoryTransaction goes through that entity's getter, so
                        // its lazy loading runs first.
                        _BusinessEvent = null;
                        priorValue.InventoryTransaction.Remove(this);
                    }

                    _BusinessEvent = value;
                    if (value != null)
                    {
                        // The foreign key is copied from the related entity's RealId at this
                        // moment. If that entity's RecordID changes later, _BusinessEventId is not
                        // updated here. The field is written directly, so no separate
                        // "BusinessEventId" change event is raised, only "BusinessEvent".
                        value.InventoryTransaction.Add(this);
                        _BusinessEventId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the navigation also clears the nullable foreign key to null.
                        _BusinessEventId = default(int?);
                    }

                    SendPropertyChanged("BusinessEvent");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets or sets Account
        /// </summary>
        [Mapped]
        public PAccount Account
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "Account");
                }

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_Account);
                }

                return _Account;
            }

            set
            {
                var priorValue = _Account;
                if (!ReferenceEquals(priorValue, value))
                {
                    SendPropertyChanging();

                    if (priorValue != null)
                    {
                        // Account follows the same steps as BusinessEvent, but its key is written
                        // to _AssetAccountId.
                        _Account = null;
                        priorValue.InventoryTransaction.Remove(this);
                    }

                    _Account = value;
                    if (value != null)
                    {
                        // This uses the account's InventoryTransaction collection.
                        // CostOfSalesAccount points to the same PAccount type but uses
                        // InventoryTransaction_AccountCostOfSales, so one account can hold this
                        // transaction in either role, or in both.
                        value.InventoryTransaction.Add(this);
                        _AssetAccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _AssetAccountId = default(int?);
                    }

                    SendPropertyChanged("Account");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets or sets CostOfSalesAccount
        /// </summary>
        [Mapped]
        public PAccount CostOfSalesAccount
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "CostOfSalesAccount");
                }

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_CostOfSalesAccount);
                }

                return _CostOfSalesAccount;
            }

            set
            {
                var priorValue = _CostOfSalesAccount;
                if (!ReferenceEquals(priorValue, value))
                {
                    SendPropertyChanging();

                    if (priorValue != null)
                    {
                        _CostOfSalesAccount = null;
                        // Both account navigations may refer to the same PAccount. Because each
                        // uses its own inverse collection, changing one role does not remove this
                        // entity from the other role's collection.
                        priorValue.InventoryTransaction_AccountCostOfSales.Remove(this);
                    }

                    _CostOfSalesAccount = value;
                    if (value != null)
                    {
                        value.InventoryTransaction_AccountCostOfSales.Add(this);
                        // The cost-of-sales key is taken from the account's RealId. Like the other
                        // keys, it is written without raising its own property events.
                        _CostOfSalesAccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _CostOfSalesAccountId = default(int?);
                    }

                    SendPropertyChanged("CostOfSalesAccount");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets or sets InventoryPool
        /// </summary>
        [Mapped]
        public PInventoryPool InventoryPool
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "InventoryPool");
                }

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_InventoryPool);
                }

                return _InventoryPool;
            }

            set
            {
                var priorValue = _InventoryPool;
                if (!ReferenceEquals(priorValue, value))
                {
                    SendPropertyChanging();

                    if (priorValue != null)
                    {
                        _InventoryPool = null;
                        priorValue.InventoryTransaction.Remove(this);
                    }

                    _InventoryPool = value;
                    if (value != null)
                    {
                        value.InventoryTransaction.Add(this);
                        // InventoryPoolId is not nullable. A non-null pool copies its RealId, for
                        // example 42, into the field.
                        _InventoryPoolId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the pool sets the id to 0, not null, because the key column is
                        // a non-nullable int.
                        _InventoryPoolId = default(int);
                    }

                    SendPropertyChanged("InventoryPool");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets or sets Item
        /// </summary>
        [Mapped]
        public PItem Item
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "Item");
                }

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_Item);
                }

                return _Item;
            }

            set
            {
                var priorValue = _Item;
                if (!ReferenceEquals(priorValue, value))
                {
                    SendPropertyChanging();

                    if (priorValue != null)
                    {
                        _Item = null;
                        priorValue.InventoryTransaction.Remove(this);
                    }

                    _Item = value;
                    if (value != null)
                    {
                        value.InventoryTransaction.Add(this);
                        // ItemId is not nullable either, so it follows the same pattern as the
                        // pool.
                        _ItemId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing Item leaves ItemId at 0.
                        _ItemId = default(int);
                    }

                    SendPropertyChanged("Item");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets or sets NonFinancialInventoryEvent
        /// </summary>
        [Mapped]
        public PNonFinancialInventoryEvent NonFinancialInventoryEvent
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "NonFinancialInventoryEvent");
                }

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_NonFinancialInventoryEvent);
                }

                return _NonFinancialInventoryEvent;
            }

            set
            {
                var priorValue = _NonFinancialInventoryEvent;
                if (!ReferenceEquals(priorValue, value))
                {
                    SendPropertyChanging();

                    if (priorValue != null)
                    {
                        _NonFinancialInventoryEvent = null;
                        priorValue.InventoryTransaction.Remove(this);
                    }

                    _NonFinancialInventoryEvent = value;
                    if (value != null)
                    {
                        value.InventoryTransaction.Add(this);
                        // The nullable event id is copied from RealId when an event is linked and
                        // reset to null when it is cleared.
                        _NonFinancialInventoryEventId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _NonFinancialInventoryEventId = default(int?);
                    }

                    SendPropertyChanged("NonFinancialInventoryEvent");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets or sets ReversedTransaction
        /// </summary>
        [Mapped]
        public PInventoryTransaction ReversedTransaction
        {
            get
            {
                if (_LazyLoader != null)
                {
                    // This navigation refers to another PInventoryTransaction. The lazy load and
                    // invoker steps act on that self-reference just as they do for the other
                    // navigations.
                    _LazyLoader.Load(this, "ReversedTransaction");
                }

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_ReversedTransaction);
                }

                return _ReversedTransaction;
            }

            set
            {
                var priorValue = _ReversedTransaction;
                if (!ReferenceEquals(priorValue, value))
                {
                    SendPropertyChanging();

                    if (priorValue != null)
                    {
                        _ReversedTransaction = null;
                        priorValue.Record.Remove(this);
                    }

                    // The field is assigned before value.Record.Add is called. If the
                    // NotifyingHashSet runs attach_Record on add, that callback sets this entity's
                    // ReversedTransaction to value again. The ReferenceEquals check then sees no
                    // change, and the recursion ends.
                    _ReversedTransaction = value;
                    if (value != null)
                    {
                        // Reading value.Record goes through the other transaction's getter, so its
                        // lazy loading runs before this entity is added. The linked transaction's
                        // RealId then becomes this entity's ReversedTransactionId.
                        value.Record.Add(this);
                        _ReversedTransactionId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the link also clears the nullable ReversedTransactionId.
                        _ReversedTransactionId = default(int?);
                    }

                    SendPropertyChanged("ReversedTransaction");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets or sets Record
        /// </summary>
        [Mapped]
        public ICollection<PInventoryTransaction> Record
        {
            get
            {
                // Record holds the transactions whose ReversedTransaction is this entity. It is
                // loaded and invoked the same way as the reference navigations, and the live
                // collection is returned, not a copy.
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "Record");
                }

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_Record);
                }

                return _Record;
            }

            set
            {
                // Replacing the collection raises no PropertyChanging or PropertyChanged event and
                // has no equality check. Only a NotifyingHashSet gets InjectEntityServices(this).
                // Any other ICollection is stored as given, and change detection is still forced
                // afterwards.
                _Record = value;
                (value as NotifyingHashSet<PInventoryTransaction>)
                    ?.InjectEntityServices(this);
                (this as IEntityServices).ForceDetectChanges();
            }
        }

        #endregion

        /// <summary>
        /// PropertyChanging
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// PropertyChanged
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Sends the property changing.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // Every PropertyChanging event shares one static argument object with an empty
            // property name. Listeners learn that a change is about to happen on this entity but
            // not which property.
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Sends the property changed.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            // Unlike PropertyChanging, each PropertyChanged call creates new arguments carrying
            // the specific property name.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Attaches the ReversedTransaction.
        /// </summary>
        /// <param name="entity">The entity.</param>
        private void attach_Record(PInventoryTransaction entity)
        {
            // PropertyChanging is raised on this parent entity before the member's
            // ReversedTransaction setter runs. That setter raises the member's own events, sets
            // its ReversedTransactionId to this entity's RealId, and adds it to this.Record if it
            // is not already linked.
            SendPropertyChanging();
            entity.ReversedTransaction = this;
        }

        /// <summary>
        /// Detaches the ReversedTransaction.
        /// </summary>
        /// <param name="entity">The entity.</param>
        private void detach_Record(PInventoryTransaction entity)
        {
            // Clearing the member's ReversedTransaction also resets its ReversedTransactionId to
            // null through that setter. The setter first sets its field to null, so a second
            // removal triggered from there sees no change.
            SendPropertyChanging();
            entity.ReversedTransaction = null;
        }

        /// <summary>
        /// Each factory is called only when its service is still null. Services given by the
        /// constructor, or by an earlier SetServices call, are kept. A second call therefore cannot
        /// replace them without a ClearServices call first.
        /// </summary>
        void IEntityServices.SetServices(
            Func<LazyLoader> lazyLoader,
            Func<ILoadInvoker> loadInvoker,
            Func<IForceDetectChanges> forceDetectChanges)
        {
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
            // After clearing, navigation getters just return their fields, and setters still raise
            // property events but no longer force change detection. SetServices can then install
            // new services.
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            // When no change-detection service is set, this does nothing, so setters stay usable
            // on detached entities.
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        void IEntityServices.ResetEntityId()
        {
            // The key field is written directly, with no events and no change detection. Entities
            // that already copied this RealId into their foreign keys keep the old number.
            _RecordID = 0;
        }

        int IEntityServices.RealId
        {
            get
            {
                // Other entities read this value when they link to this one, so they copy whatever
                // _RecordID holds at link time, which is 0 after ResetEntityId.
                return _RecordID;
            }
        }
    }
}
