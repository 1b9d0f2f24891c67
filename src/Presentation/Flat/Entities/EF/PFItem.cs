/*
 * Maps one row of the Item table to an Entity Framework Core entity that raises change
 * notifications on every effective scalar or reference write and keeps both ends of its
 * relationships in step. A scalar setter ignores an equal value; otherwise it raises
 * PropertyChanging, stores the value, raises PropertyChanged with the property name, then asks the
 * injected IForceDetectChanges service to run change detection. The four account setters also
 * update the chosen account's back collection and copy that account's RealId into the matching
 * foreign-key field. The child collections are NotifyingHashSet instances built with this item and
 * a pair of attach/detach callbacks that set or clear each child's Item. Every navigation getter
 * lets the lazy loader load the navigation, then passes the field to the load invoker before
 * returning it. The three services come from the constructor or SetServices, are never serialized,
 * and every call through them is skipped while they are null.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    using VALNEVIK.Huxley.API;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlTypes;
    using VALNEVIK.Huxley.Utilities.Context;

    /// <summary>
    /// Binary serialization copies the column values, account references and child collections, but
    /// the service fields and both event fields are marked NonSerialized, so a deserialized copy
    /// has no services or subscribers until SetServices is called and handlers are added again.
    /// </summary>
    [Serializable]
    [Table("Item")]
    public class PFItem : IEFFlatPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// One shared instance with an empty property name serves every PropertyChanging
        /// notification, so no allocation happens per write; as a result, PropertyChanging handlers
        /// cannot tell which property is about to change, while PropertyChanged does carry the
        /// name.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Backing value for the key column; IEntityServices.RealId returns it, which is what other
        /// entities copy into their foreign keys, and ResetEntityId sets it back to 0 without
        /// raising any notification.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Row-version bytes for the Timestamp column, used by Entity Framework as a concurrency
        /// token when it saves the row.
        /// </summary>
        private byte[] _ChangeCtr;
        private string _ItemNumber;
        private string _ItemName;
        private string _ItemDescription;
        private bool _IsInactive;
        private bool _UseItemDescriptionOnSalesPurchases;
        private Nullable<System.Guid> _UID;
        private System.DateTime _LastModified;
        /// <summary>
        /// Kept in step by the ExpenseAccount setter, but writing ExpenseAccountId directly leaves
        /// _ExpenseAccount unchanged, so the id and the object can differ until the navigation is
        /// loaded or set again.
        /// </summary>
        private Nullable<int> _ExpenseAccountId;        
        private PFAccount _ExpenseAccount;
        private Nullable<int> _IncomeAccountId;        
        private PFAccount _IncomeAccount;
        /// <summary>
        /// Written by the Account property's setter rather than by a property named after the asset
        /// account, so a change of Account also changes this value.
        /// </summary>
        private Nullable<int> _AssetAccountId;        
        /// <summary>
        /// The object that AssetAccountId points at; its setter adds this item to the account's
        /// Item collection, not to a collection named after the asset account.
        /// </summary>
        private PFAccount _Account;
        private Nullable<int> _CostOfSalesAccountId;        
        private PFAccount _CostOfSalesAccount;
        /// <summary>
        /// Each collection field starts as a NotifyingHashSet created in the parameterless
        /// constructor; a setter may later replace it with any ICollection or with null.
        /// </summary>
        private ICollection<PFInventoriedItem> _InventoriedItem;
        private ICollection<PFInventoryCustomListValue> _InventoryCustomListValue;
        private ICollection<PFInventoryPool> _InventoryPool;
        private ICollection<PFInventoryTransaction> _InventoryTransaction;
        private ICollection<PFItemActivity> _ItemActivity;
        private ICollection<PFItemCustomFieldValue> _ItemCustomFieldValue;
        private ICollection<PFItemHistoryLine> _ItemHistoryLine;
        private ICollection<PFItemImage> _ItemImage;
        private ICollection<PFItemRegister> _ItemRegister;
        private ICollection<PFNonFinancialInventoryEventLine> _NonFinancialInventoryEventLine;
        private ICollection<PFBusinessEventLine> _BusinessEventLine;
        private ICollection<PFBusinessEventLineTemplate> _BusinessEventLineTemplate;
        private ICollection<PFPurchasedItem> _PurchasedItem;
        private ICollection<PFPurchaseOrderLine> _PurchaseOrderLine;
        private ICollection<PFPurchaseOrderLineTemplate> _PurchaseOrderLineTemplate;
        private ICollection<PFPurchaseQuoteLine> _PurchaseQuoteLine;
        private ICollection<PFPurchaseQuoteLineTemplate> _PurchaseQuoteLineTemplate;
        private ICollection<PFSaleOrderLine> _SaleOrderLine;
        private ICollection<PFSaleOrderLineTemplate> _SaleOrderLineTemplate;
        private ICollection<PFSaleQuoteLine> _SaleQuoteLine;
        private ICollection<PFSaleQuoteLineTemplate> _SaleQuoteLineTemplate;
        private ICollection<PFSoldItem> _SoldItem;

        /// <summary>
        /// Entity Framework Core lazy loader; null means navigation getters return whatever is
        /// already in memory.
        /// </summary>
        [NonSerialized]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
        /// <summary>
        /// Receives each navigation value after loading; its use is defined by the ILoadInvoker
        /// implementation, and null skips the call.
        /// </summary>
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        /// <summary>
        /// Only SetServices fills this field, so an item built with either constructor does not
        /// trigger change detection until SetServices has run.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Builds an item with no services: every account reference is null and every collection is
        /// an empty NotifyingHashSet wired to this item's attach/detach callbacks.
        /// </summary>
        public PFItem()
        {
            // The four account references are already null by default; these assignments only make
            // the starting state explicit.
            _ExpenseAccount = null;
            _IncomeAccount = null;
            _Account = null;
            _CostOfSalesAccount = null;
            // Each set receives this item and the two callbacks for its child type, so adding or
            // removing a child can reach attach_ or detach_, which point the child's Item at this
            // item or clear it.
            _InventoriedItem = new NotifyingHashSet<PFInventoriedItem>(this, attach_InventoriedItem, detach_InventoriedItem);
            _InventoryCustomListValue = new NotifyingHashSet<PFInventoryCustomListValue>(this, attach_InventoryCustomListValue, detach_InventoryCustomListValue);
            _InventoryPool = new NotifyingHashSet<PFInventoryPool>(this, attach_InventoryPool, detach_InventoryPool);
            _InventoryTransaction = new NotifyingHashSet<PFInventoryTransaction>(this, attach_InventoryTransaction, detach_InventoryTransaction);
            _ItemActivity = new NotifyingHashSet<PFItemActivity>(this, attach_ItemActivity, detach_ItemActivity);
            _ItemCustomFieldValue = new NotifyingHashSet<PFItemCustomFieldValue>(this, attach_ItemCustomFieldValue, detach_ItemCustomFieldValue);
            _ItemHistoryLine = new NotifyingHashSet<PFItemHistoryLine>(this, attach_ItemHistoryLine, detach_ItemHistoryLine);
            _ItemImage = new NotifyingHashSet<PFItemImage>(this, attach_ItemImage, detach_ItemImage);
            _ItemRegister = new NotifyingHashSet<PFItemRegister>(this, attach_ItemRegister, detach_ItemRegister);
            _NonFinancialInventoryEventLine = new NotifyingHashSet<PFNonFinancialInventoryEventLine>(this, attach_NonFinancialInventoryEventLine, detach_NonFinancialInventoryEventLine);
            _BusinessEventLine = new NotifyingHashSet<PFBusinessEventLine>(this, attach_BusinessEventLine, detach_BusinessEventLine);
            _BusinessEventLineTemplate = new NotifyingHashSet<PFBusinessEventLineTemplate>(this, attach_BusinessEventLineTemplate, detach_BusinessEventLineTemplate);
            _PurchasedItem = new NotifyingHashSet<PFPurchasedItem>(this, attach_PurchasedItem, detach_PurchasedItem);
            _PurchaseOrderLine = new NotifyingHashSet<PFPurchaseOrderLine>(this, attach_PurchaseOrderLine, detach_PurchaseOrderLine);
            _PurchaseOrderLineTemplate = new NotifyingHashSet<PFPurchaseOrderLineTemplate>(this, attach_PurchaseOrderLineTemplate, detach_PurchaseOrderLineTemplate);
            _PurchaseQuoteLine = new NotifyingHashSet<PFPurchaseQuoteLine>(this, attach_PurchaseQuoteLine, detach_PurchaseQuoteLine);
            _PurchaseQuoteLineTemplate = new NotifyingHashSet<PFPurchaseQuoteLineTemplate>(this, attach_PurchaseQuoteLineTemplate, detach_PurchaseQuoteLineTemplate);
            _SaleOrderLine = new NotifyingHashSet<PFSaleOrderLine>(this, attach_SaleOrderLine, detach_SaleOrderLine);
            _SaleOrderLineTemplate = new NotifyingHashSet<PFSaleOrderLineTemplate>(this, attach_SaleOrderLineTemplate, detach_SaleOrderLineTemplate);
            _SaleQuoteLine = new NotifyingHashSet<PFSaleQuoteLine>(this, attach_SaleQuoteLine, detach_SaleQuoteLine);
            _SaleQuoteLineTemplate = new NotifyingHashSet<PFSaleQuoteLineTemplate>(this, attach_SaleQuoteLineTemplate, detach_SaleQuoteLineTemplate);
            // The last of the 22 child collections; every one follows the same pattern and has its
            // own attach/detach pair further down.
            _SoldItem = new NotifyingHashSet<PFSoldItem>(this, attach_SoldItem, detach_SoldItem);
        }
        
        /// <summary>
        /// Chains to the parameterless constructor first, so every collection exists before the
        /// loader and invoker are stored; _ForceDetectChanges stays null here, and writes made
        /// before SetServices raise events but skip change detection.
        /// </summary>
        public PFItem(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// Primary key of the Item table; changing it goes through the same notify-then-detect
        /// sequence as any other column.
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
                // An equal value returns at once with no events and no change detection, so
                // assigning the current value repeatedly is quiet.
                if ((_RecordID != value))
                {
                    // PropertyChanging must fire while the old value is still stored, and
                    // PropertyChanged after the new value is in place, so handlers on each event
                    // see the state they expect.
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The != test on a byte array compares references, so assigning a new array with the same
        /// bytes still counts as a change and raises both events.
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
                if ((_ChangeCtr != value))
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// StringLength(255) describes the column for Entity Framework; this setter does not check
        /// the length, so a longer string is stored and any rejection happens outside this class.
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("ItemNumber")]
        public string ItemNumber
        {
            get
            {
                return _ItemNumber;
            }
            set
            {
                if ((_ItemNumber != value))
                {
                    SendPropertyChanging();
                    _ItemNumber = value;
                    SendPropertyChanged("ItemNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same 255-character column limit as ItemNumber, likewise not checked by the setter.
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("ItemName")]
        public string ItemName
        {
            get
            {
                return _ItemName;
            }
            set
            {
                if ((_ItemName != value))
                {
                    SendPropertyChanging();
                    _ItemName = value;
                    SendPropertyChanged("ItemName");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The description column allows up to 1000 characters, again not checked here.
        /// </summary>
        [Mapped]
        [StringLength(1000)]
        [Column("ItemDescription")]
        public string ItemDescription
        {
            get
            {
                return _ItemDescription;
            }
            set
            {
                if ((_ItemDescription != value))
                {
                    SendPropertyChanging();
                    _ItemDescription = value;
                    SendPropertyChanged("ItemDescription");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Plain flag column; its setter follows the same equality, notification and detection
        /// sequence as the other scalars.
        /// </summary>
        [Mapped]
        [Column("IsInactive")]
        public bool IsInactive
        {
            get
            {
                return _IsInactive;
            }
            set
            {
                if ((_IsInactive != value))
                {
                    SendPropertyChanging();
                    _IsInactive = value;
                    SendPropertyChanged("IsInactive");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Another flag column with the standard notifying setter.
        /// </summary>
        [Mapped]
        [Column("UseItemDescriptionOnSalesPurchases")]
        public bool UseItemDescriptionOnSalesPurchases
        {
            get
            {
                return _UseItemDescriptionOnSalesPurchases;
            }
            set
            {
                if ((_UseItemDescriptionOnSalesPurchases != value))
                {
                    SendPropertyChanging();
                    _UseItemDescriptionOnSalesPurchases = value;
                    SendPropertyChanged("UseItemDescriptionOnSalesPurchases");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Lifted comparison of Nullable&lt;Guid&gt;: null against null is equal and does nothing,
        /// while null against any Guid counts as a change.
        /// </summary>
        [Mapped]
        [Column("UID")]
        public Nullable<System.Guid> UID
        {
            get
            {
                return _UID;
            }
            set
            {
                if ((_UID != value))
                {
                    SendPropertyChanging();
                    _UID = value;
                    SendPropertyChanged("UID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Stored in a SQL datetime column, whose range is narrower than the range of .NET
        /// DateTime.
        /// </summary>
        [Mapped]
        [Column("LastModified", TypeName="datetime")]
        public System.DateTime LastModified
        {
            get
            {
                return _LastModified;
            }
            set
            {
                // The range check sits inside the change test, so assigning the current value
                // never throws; a new item holds default(DateTime), which is below
                // SqlDateTime.MinValue, and assigning it again is silently ignored.
                if ((_LastModified != value))
                {
                    // Rejects any value that SQL Server's datetime type cannot hold;
                    // DateTime.MinValue and DateTime.MaxValue both fail this test.
                    if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
                    {
                        // The exception is thrown before PropertyChanging, so on failure the
                        // field, the events and change detection are all untouched.
                        throw new HuxleyDataException(ExceptionCodes.InvalidDateTimeValue, "Invalid Date", new object[] { value });
                    }
                    SendPropertyChanging();
                    _LastModified = value;
                    SendPropertyChanged("LastModified");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Direct foreign-key write: it does not touch _ExpenseAccount or the account's
        /// Item_ExpenseAccount collection.
        /// </summary>
        [Mapped]
        [Column("ExpenseAccountId")]
        public Nullable<int> ExpenseAccountId
        {
            get
            {
                return _ExpenseAccountId;
            }
            set
            {
                if ((_ExpenseAccountId != value))
                {
                    SendPropertyChanging();
                    _ExpenseAccountId = value;
                    SendPropertyChanged("ExpenseAccountId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("IncomeAccountId")]
        public Nullable<int> IncomeAccountId
        {
            get
            {
                return _IncomeAccountId;
            }
            set
            {
                if ((_IncomeAccountId != value))
                {
                    SendPropertyChanging();
                    _IncomeAccountId = value;
                    SendPropertyChanged("IncomeAccountId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Foreign key paired with the Account navigation; the Account setter writes the backing
        /// field directly, and writes through this property raise only the AssetAccountId events.
        /// </summary>
        [Mapped]
        [Column("AssetAccountId")]
        public Nullable<int> AssetAccountId
        {
            get
            {
                return _AssetAccountId;
            }
            set
            {
                if ((_AssetAccountId != value))
                {
                    SendPropertyChanging();
                    _AssetAccountId = value;
                    SendPropertyChanged("AssetAccountId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Direct foreign-key write for the cost-of-sales account; like the other id setters, it
        /// does not touch the matching navigation.
        /// </summary>
        [Mapped]
        [Column("CostOfSalesAccountId")]
        public Nullable<int> CostOfSalesAccountId
        {
            get
            {
                return _CostOfSalesAccountId;
            }
            set
            {
                if ((_CostOfSalesAccountId != value))
                {
                    SendPropertyChanging();
                    _CostOfSalesAccountId = value;
                    SendPropertyChanged("CostOfSalesAccountId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Reference navigation to the expense account, kept in step with ExpenseAccountId by its
        /// setter.
        /// </summary>
        [Mapped]
        public PFAccount ExpenseAccount
        {
            get
            {
                // Loading runs before the field is read, so both the invoker and the caller see
                // whatever the loader placed in _ExpenseAccount.
                _LazyLoader?.Load(this, "ExpenseAccount");

                // The invoker is called even when the field is still null after loading.
                _LoadInvoker?.Invoke(_ExpenseAccount);
                return _ExpenseAccount;
            }
            set
            {
                // The old account is captured first because the field is overwritten before the
                // old account's collection has been updated.
                var previous = _ExpenseAccount;
                if ((previous != value))
                {
                    SendPropertyChanging();
                    // Only a non-null previous account has a back collection to leave.
                    if ((previous != null))
                    {
                        // Clearing the field before Remove means that, if the removal leads back
                        // into this setter with null, the equality test ends that call at once
                        // instead of repeating the removal.
                        _ExpenseAccount = null;
                        previous.Item_ExpenseAccount.Remove(this);
                    }
                    _ExpenseAccount = value;
                    if ((value != null))
                    {
                        // The field already holds the new account when it is added, so a call back
                        // into this setter with the same account also stops at the equality test;
                        // the foreign key then takes the account's RealId, so an account whose
                        // RealId is 42 leaves ExpenseAccountId at 42.
                        value.Item_ExpenseAccount.Add(this);
                        _ExpenseAccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // default of Nullable<int> is null, not 0, so clearing the reference
                        // leaves ExpenseAccountId null.
                        _ExpenseAccountId = default;
                    }
                    // Only the navigation's name is announced; the foreign key has changed too but
                    // raises no event of its own.
                    SendPropertyChanged("ExpenseAccount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Income account navigation; same load, invoke, unlink and relink sequence as
        /// ExpenseAccount, using the account's Item_IncomeAccount collection and IncomeAccountId.
        /// </summary>
        [Mapped]
        public PFAccount IncomeAccount
        {
            get
            {
                _LazyLoader?.Load(this, "IncomeAccount");

                _LoadInvoker?.Invoke(_IncomeAccount);
                return _IncomeAccount;
            }
            set
            {
                var previous = _IncomeAccount;
                if ((previous != value))
                {
                    SendPropertyChanging();
                    if ((previous != null))
                    {
                        _IncomeAccount = null;
                        previous.Item_IncomeAccount.Remove(this);
                    }
                    _IncomeAccount = value;
                    if ((value != null))
                    {
                        value.Item_IncomeAccount.Add(this);
                        _IncomeAccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _IncomeAccountId = default;
                    }
                    SendPropertyChanged("IncomeAccount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Navigation for the AssetAccountId key: the setter moves this item between accounts' Item
        /// collections and writes _AssetAccountId from the new account's RealId.
        /// </summary>
        [Mapped]
        public PFAccount Account
        {
            get
            {
                _LazyLoader?.Load(this, "Account");

                _LoadInvoker?.Invoke(_Account);
                return _Account;
            }
            set
            {
                var previous = _Account;
                if ((previous != value))
                {
                    SendPropertyChanging();
                    if ((previous != null))
                    {
                        _Account = null;
                        // Removal from the old account happens after the field is cleared, for the
                        // same re-entry reason as in ExpenseAccount.
                        previous.Item.Remove(this);
                    }
                    _Account = value;
                    if ((value != null))
                    {
                        value.Item.Add(this);
                        // An account with RealId 7 sets AssetAccountId to 7; the AssetAccountId
                        // property's own events are not raised.
                        _AssetAccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _AssetAccountId = default;
                    }
                    SendPropertyChanged("Account");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Cost-of-sales navigation, linked through the account's Item_CostOfSalesAccount
        /// collection and CostOfSalesAccountId.
        /// </summary>
        [Mapped]
        public PFAccount CostOfSalesAccount
        {
            get
            {
                _LazyLoader?.Load(this, "CostOfSalesAccount");

                _LoadInvoker?.Invoke(_CostOfSalesAccount);
                return _CostOfSalesAccount;
            }
            set
            {
                var previous = _CostOfSalesAccount;
                if ((previous != value))
                {
                    SendPropertyChanging();
                    if ((previous != null))
                    {
                        _CostOfSalesAccount = null;
                        previous.Item_CostOfSalesAccount.Remove(this);
                    }
                    _CostOfSalesAccount = value;
                    if ((value != null))
                    {
                        value.Item_CostOfSalesAccount.Add(this);
                        // The foreign key is copied from the new account at assignment time; if
                        // that account's id changes later, this value is not updated by this
                        // class.
                        _CostOfSalesAccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _CostOfSalesAccountId = default;
                    }
                    SendPropertyChanged("CostOfSalesAccount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Collection navigation for inventoried items; like every collection getter, it loads
        /// first and then passes the set to the invoker before returning it.
        /// </summary>
        [Mapped]
        public ICollection<PFInventoriedItem> InventoriedItem
        {
            get
            {
                _LazyLoader?.Load(this, "InventoriedItem");
                
                _LoadInvoker?.Invoke(_InventoriedItem);
                return _InventoriedItem;
            }
            // Collection setters have no equality test and raise neither PropertyChanging nor
            // PropertyChanged; they only store the value, pass this item's services to it and
            // request change detection.
            set
            {
                // A replacement that is not a NotifyingHashSet, or is null, is stored as-is and
                // receives no services; a NotifyingHashSet gets InjectEntityServices(this) before
                // detection runs.
                _InventoriedItem = value;
                (value as NotifyingHashSet<PFInventoriedItem>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PFInventoryCustomListValue> InventoryCustomListValue
        {
            get
            {
                _LazyLoader?.Load(this, "InventoryCustomListValue");
                
                _LoadInvoker?.Invoke(_InventoryCustomListValue);
                return _InventoryCustomListValue;
            }
            set
            {
                _InventoryCustomListValue = value;
                (value as NotifyingHashSet<PFInventoryCustomListValue>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Inventory pools for this item; assigning a new set here does not detach the children of
        /// the previous set.
        /// </summary>
        [Mapped]
        public ICollection<PFInventoryPool> InventoryPool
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
                (value as NotifyingHashSet<PFInventoryPool>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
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
                _InventoryTransaction = value;
                (value as NotifyingHashSet<PFInventoryTransaction>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PFItemActivity> ItemActivity
        {
            get
            {
                _LazyLoader?.Load(this, "ItemActivity");
                
                _LoadInvoker?.Invoke(_ItemActivity);
                return _ItemActivity;
            }
            set
            {
                _ItemActivity = value;
                (value as NotifyingHashSet<PFItemActivity>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PFItemCustomFieldValue> ItemCustomFieldValue
        {
            get
            {
                _LazyLoader?.Load(this, "ItemCustomFieldValue");
                
                _LoadInvoker?.Invoke(_ItemCustomFieldValue);
                return _ItemCustomFieldValue;
            }
            set
            {
                _ItemCustomFieldValue = value;
                (value as NotifyingHashSet<PFItemCustomFieldValue>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// History lines for this item; the getter returns the field as it stands after loading,
        /// which may be a set a caller assigned earlier.
        /// </summary>
        [Mapped]
        public ICollection<PFItemHistoryLine> ItemHistoryLine
        {
            get
            {
                _LazyLoader?.Load(this, "ItemHistoryLine");
                
                _LoadInvoker?.Invoke(_ItemHistoryLine);
                return _ItemHistoryLine;
            }
            set
            {
                _ItemHistoryLine = value;
                (value as NotifyingHashSet<PFItemHistoryLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PFItemImage> ItemImage
        {
            get
            {
                _LazyLoader?.Load(this, "ItemImage");
                
                _LoadInvoker?.Invoke(_ItemImage);
                return _ItemImage;
            }
            set
            {
                _ItemImage = value;
                (value as NotifyingHashSet<PFItemImage>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PFItemRegister> ItemRegister
        {
            get
            {
                _LazyLoader?.Load(this, "ItemRegister");
                
                _LoadInvoker?.Invoke(_ItemRegister);
                return _ItemRegister;
            }
            set
            {
                _ItemRegister = value;
                (value as NotifyingHashSet<PFItemRegister>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PFNonFinancialInventoryEventLine> NonFinancialInventoryEventLine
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
                (value as NotifyingHashSet<PFNonFinancialInventoryEventLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Business event lines; replacing the set follows the same store, inject and detect steps
        /// as every other collection setter.
        /// </summary>
        [Mapped]
        public ICollection<PFBusinessEventLine> BusinessEventLine
        {
            get
            {
                _LazyLoader?.Load(this, "BusinessEventLine");
                
                _LoadInvoker?.Invoke(_BusinessEventLine);
                return _BusinessEventLine;
            }
            set
            {
                _BusinessEventLine = value;
                (value as NotifyingHashSet<PFBusinessEventLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PFBusinessEventLineTemplate> BusinessEventLineTemplate
        {
            get
            {
                _LazyLoader?.Load(this, "BusinessEventLineTemplate");
                
                _LoadInvoker?.Invoke(_BusinessEventLineTemplate);
                return _BusinessEventLineTemplate;
            }
            set
            {
                _BusinessEventLineTemplate = value;
                (value as NotifyingHashSet<PFBusinessEventLineTemplate>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Purchased-item rows; like the other collections, the field starts as an empty
        /// NotifyingHashSet, so it is not null unless a caller assigns null.
        /// </summary>
        [Mapped]
        public ICollection<PFPurchasedItem> PurchasedItem
        {
            get
            {
                _LazyLoader?.Load(this, "PurchasedItem");
                
                _LoadInvoker?.Invoke(_PurchasedItem);
                return _PurchasedItem;
            }
            set
            {
                _PurchasedItem = value;
                (value as NotifyingHashSet<PFPurchasedItem>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PFPurchaseOrderLine> PurchaseOrderLine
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
                (value as NotifyingHashSet<PFPurchaseOrderLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PFPurchaseOrderLineTemplate> PurchaseOrderLineTemplate
        {
            get
            {
                _LazyLoader?.Load(this, "PurchaseOrderLineTemplate");
                
                _LoadInvoker?.Invoke(_PurchaseOrderLineTemplate);
                return _PurchaseOrderLineTemplate;
            }
            set
            {
                _PurchaseOrderLineTemplate = value;
                (value as NotifyingHashSet<PFPurchaseOrderLineTemplate>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PFPurchaseQuoteLine> PurchaseQuoteLine
        {
            get
            {
                _LazyLoader?.Load(this, "PurchaseQuoteLine");
                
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

        [Mapped]
        public ICollection<PFPurchaseQuoteLineTemplate> PurchaseQuoteLineTemplate
        {
            get
            {
                _LazyLoader?.Load(this, "PurchaseQuoteLineTemplate");
                
                _LoadInvoker?.Invoke(_PurchaseQuoteLineTemplate);
                return _PurchaseQuoteLineTemplate;
            }
            set
            {
                _PurchaseQuoteLineTemplate = value;
                (value as NotifyingHashSet<PFPurchaseQuoteLineTemplate>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Sale order lines; the loader is asked for "SaleOrderLine", which must match the
        /// navigation name Entity Framework knows for this property.
        /// </summary>
        [Mapped]
        public ICollection<PFSaleOrderLine> SaleOrderLine
        {
            get
            {
                _LazyLoader?.Load(this, "SaleOrderLine");
                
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

        [Mapped]
        public ICollection<PFSaleOrderLineTemplate> SaleOrderLineTemplate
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
                (value as NotifyingHashSet<PFSaleOrderLineTemplate>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PFSaleQuoteLine> SaleQuoteLine
        {
            get
            {
                _LazyLoader?.Load(this, "SaleQuoteLine");
                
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

        [Mapped]
        public ICollection<PFSaleQuoteLineTemplate> SaleQuoteLineTemplate
        {
            get
            {
                _LazyLoader?.Load(this, "SaleQuoteLineTemplate");
                
                _LoadInvoker?.Invoke(_SaleQuoteLineTemplate);
                return _SaleQuoteLineTemplate;
            }
            set
            {
                _SaleQuoteLineTemplate = value;
                (value as NotifyingHashSet<PFSaleQuoteLineTemplate>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Sold-item rows, the last collection navigation; its attach/detach pair is at the end of
        /// the callbacks below.
        /// </summary>
        [Mapped]
        public ICollection<PFSoldItem> SoldItem
        {
            get
            {
                _LazyLoader?.Load(this, "SoldItem");
                
                _LoadInvoker?.Invoke(_SoldItem);
                return _SoldItem;
            }
            set
            {
                _SoldItem = value;
                (value as NotifyingHashSet<PFSoldItem>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Exposes the key to other entities' setters, which copy it into their foreign keys; for a
        /// new item this is 0 until the key is assigned.
        /// </summary>
        int IEntityServices.RealId => _RecordID;

        /// <summary>
        /// Marked NonSerialized on the backing field, so subscribers are not carried through binary
        /// serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanging with the shared empty-name arguments; virtual so a subclass can
        /// replace or extend the notification.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            PropertyChanging?.Invoke(this, emptyChangingEventArgs);
        }

        /// <summary>
        /// Allocates fresh arguments for each call because each carries the changed property's
        /// name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Attach callback for the InventoriedItem set: announces a pending change on this item,
        /// then points the child at it; no PropertyChanged follows on this item.
        /// </summary>
        private void attach_InventoriedItem(PFInventoriedItem entity)
        {
            SendPropertyChanging();
            entity.Item = this;
        }

        /// <summary>
        /// Detach callback: announces the change, then sets the child's Item to null, which clears
        /// its link through the child's own setter.
        /// </summary>
        private void detach_InventoriedItem(PFInventoriedItem entity)
        {
            SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_InventoryCustomListValue(PFInventoryCustomListValue entity)
        {
            SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_InventoryCustomListValue(PFInventoryCustomListValue entity)
        {
            SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_InventoryPool(PFInventoryPool entity)
        {
            SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_InventoryPool(PFInventoryPool entity)
        {
            SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_InventoryTransaction(PFInventoryTransaction entity)
        {
            SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_InventoryTransaction(PFInventoryTransaction entity)
        {
            SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_ItemActivity(PFItemActivity entity)
        {
            SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_ItemActivity(PFItemActivity entity)
        {
            SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_ItemCustomFieldValue(PFItemCustomFieldValue entity)
        {
            SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_ItemCustomFieldValue(PFItemCustomFieldValue entity)
        {
            SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_ItemHistoryLine(PFItemHistoryLine entity)
        {
            SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_ItemHistoryLine(PFItemHistoryLine entity)
        {
            SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_ItemImage(PFItemImage entity)
        {
            SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_ItemImage(PFItemImage entity)
        {
            SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_ItemRegister(PFItemRegister entity)
        {
            SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_ItemRegister(PFItemRegister entity)
        {
            SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_NonFinancialInventoryEventLine(PFNonFinancialInventoryEventLine entity)
        {
            SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_NonFinancialInventoryEventLine(PFNonFinancialInventoryEventLine entity)
        {
            SendPropertyChanging();
            entity.Item = null;
        }

        /// <summary>
        /// Each remaining attach callback has the same two steps for its child type:
        /// PropertyChanging on this item, then child.Item = this.
        /// </summary>
        private void attach_BusinessEventLine(PFBusinessEventLine entity)
        {
            SendPropertyChanging();
            entity.Item = this;
        }

        /// <summary>
        /// Each remaining detach callback mirrors its attach: PropertyChanging on this item, then
        /// child.Item = null.
        /// </summary>
        private void detach_BusinessEventLine(PFBusinessEventLine entity)
        {
            SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_BusinessEventLineTemplate(PFBusinessEventLineTemplate entity)
        {
            SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_BusinessEventLineTemplate(PFBusinessEventLineTemplate entity)
        {
            SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_PurchasedItem(PFPurchasedItem entity)
        {
            SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_PurchasedItem(PFPurchasedItem entity)
        {
            SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_PurchaseOrderLine(PFPurchaseOrderLine entity)
        {
            SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_PurchaseOrderLine(PFPurchaseOrderLine entity)
        {
            SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_PurchaseOrderLineTemplate(PFPurchaseOrderLineTemplate entity)
        {
            SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_PurchaseOrderLineTemplate(PFPurchaseOrderLineTemplate entity)
        {
            SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_PurchaseQuoteLine(PFPurchaseQuoteLine entity)
        {
            SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_PurchaseQuoteLine(PFPurchaseQuoteLine entity)
        {
            SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_PurchaseQuoteLineTemplate(PFPurchaseQuoteLineTemplate entity)
        {
            SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_PurchaseQuoteLineTemplate(PFPurchaseQuoteLineTemplate entity)
        {
            SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_SaleOrderLine(PFSaleOrderLine entity)
        {
            SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_SaleOrderLine(PFSaleOrderLine entity)
        {
            SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_SaleOrderLineTemplate(PFSaleOrderLineTemplate entity)
        {
            SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_SaleOrderLineTemplate(PFSaleOrderLineTemplate entity)
        {
            SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_SaleQuoteLine(PFSaleQuoteLine entity)
        {
            SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_SaleQuoteLine(PFSaleQuoteLine entity)
        {
            SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_SaleQuoteLineTemplate(PFSaleQuoteLineTemplate entity)
        {
            SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_SaleQuoteLineTemplate(PFSaleQuoteLineTemplate entity)
        {
            SendPropertyChanging();
            entity.Item = null;
        }

        /// <summary>
        /// Attach callback for sold items, the last collection wired in the constructor.
        /// </summary>
        private void attach_SoldItem(PFSoldItem entity)
        {
            SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_SoldItem(PFSoldItem entity)
        {
            SendPropertyChanging();
            entity.Item = null;
        }

        /// <summary>
        /// Fills only the services that are still null, so a loader or invoker passed to the
        /// constructor is kept, and each factory runs only when its service is missing; calling
        /// ClearServices first makes every service get replaced.
        /// </summary>
        void IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // The factory delegates are called only here, so a factory that is never needed is
            // never invoked.
            if (_LazyLoader is null)
            {
                _LazyLoader = lazyLoader();
            }
            if (_LoadInvoker is null)
            {
                _LoadInvoker = loadInvoker();
            }
            if (_ForceDetectChanges is null)
            {
                _ForceDetectChanges = forceDetectChanges();
            }
        }

        /// <summary>
        /// Drops all three services; afterwards getters return in-memory values without loading,
        /// and writes raise events but skip change detection.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Does nothing while no IForceDetectChanges has been set, which is the state of every item
        /// until SetServices runs.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            _ForceDetectChanges?.ForceDetectChanges();
        }

        /// <summary>
        /// Sets the key straight to 0 with no PropertyChanging, PropertyChanged or change
        /// detection, so only later reads of RecordID or RealId see the reset.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }
    }
    
}
