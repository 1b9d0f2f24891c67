/*
 * Maps one row of the Item table to an Entity Framework entity whose setters announce each change
 * and then ask an injected hook to run change detection. Scalar setters follow a fixed order:
 * compare with the old value, raise PropertyChanging, write the field, raise PropertyChanged, then
 * call ForceDetectChanges through IEntityServices. The four account references keep both ends of a
 * link in step. Each one removes this item from the old account's collection, adds it to the new
 * account's collection, and copies that account's RealId into the matching foreign-key field.
 * Child collections start as NotifyingHashSet instances that are handed private attach and detach
 * callbacks, and those callbacks set or clear each child's Item. Lazy loading, the load invoker
 * and change detection work only while their services are present; they arrive through the second
 * constructor or SetServices, and ClearServices removes them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Marked serializable, but the three service fields and both event backing fields are
    /// excluded. A deserialized copy therefore starts with no loader, no invoker, no
    /// change-detection hook and no subscribers. It behaves like an entity after ClearServices
    /// until SetServices runs again.
    /// </summary>
    [Serializable]
    [Table("Item")]
    public class PItem : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices, IPresentationTable
    {
        /// <summary>
        /// Backing field for the primary key. IEntityServices.RealId returns it, and ResetEntityId
        /// zeroes it. Apart from the RecordID setter, that reset is the only code here that writes
        /// it.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Row-version bytes held by reference, so writing into the existing array changes the
        /// stored value without passing through the setter or raising any event.
        /// </summary>
        private byte[] _ChangeCtr;
        private string _ItemNumber;
        private string _ItemName;
        private string _ItemDescription;
        private bool _IsInactive;
        private bool _UseItemDescriptionOnSalesPurchases;
        /// <summary>
        /// Nullable foreign keys, where null means no account is linked. Each one is written either
        /// by its own property setter or by the matching navigation setter below, which writes the
        /// field directly.
        /// </summary>
        private int? _ExpenseAccountId;
        private int? _IncomeAccountId;
        /// <summary>
        /// Written by the Account navigation setter, because there is no property named
        /// AssetAccount; Account and this id describe the same link.
        /// </summary>
        private int? _AssetAccountId;
        private int? _CostOfSalesAccountId;
        /// <summary>
        /// Nullable, so an item can exist without a UID. Nothing in this class generates a value
        /// for it.
        /// </summary>
        private Guid? _UID;
        private DateTime _LastModified;
        /// <summary>
        /// Reference backing fields start null. The setters read these fields directly rather than
        /// through the properties, so assigning a new account never lazy-loads the old one first.
        /// </summary>
        private PAccount _Account;
        private PAccount _CostOfSalesAccount;
        private PAccount _ExpenseAccount;
        private PAccount _IncomeAccount;
        /// <summary>
        /// The constructor fills each collection field with a NotifyingHashSet bound to this item
        /// and to a pair of callbacks. A property setter below can later replace it with any
        /// ICollection, including null.
        /// </summary>
        private ICollection<PInventoriedItem> _InventoriedItem;
        private ICollection<PInventoryCustomListValue> _InventoryCustomListValue;
        private ICollection<PInventoryPool> _InventoryPool;
        private ICollection<PInventoryTransaction> _InventoryTransaction;
        private ICollection<PItemActivity> _ItemActivity;
        private ICollection<PItemCustomFieldValue> _ItemCustomFieldValue;
        private ICollection<PItemHistoryLine> _ItemHistoryLine;
        private ICollection<PItemImage> _ItemImage;
        private ICollection<PItemRegister> _ItemRegister;
        private ICollection<PNonFinancialInventoryEventLine> _NonFinancialInventoryEventLine;
        private ICollection<PBuildItemEventLine> _BuildItemEventLine;
        private ICollection<PBuildItemEventLineTemplate> _BuildItemEventLineTemplate;
        private ICollection<PPurchasedItem> _PurchasedItem;
        private ICollection<PInventoryAdjustmentEventLine> _InventoryAdjustmentEventLine;
        private ICollection<PInventoryAdjustmentEventLineTemplate> _InventoryAdjustmentEventLineTemplate;
        private ICollection<PReceiveItemEventLine> _ReceiveItemEventLine;
        private ICollection<PReceiveItemEventLineTemplate> _ReceiveItemEventLineTemplate;
        private ICollection<PPurchaseEventItemLine> _PurchaseEventItemLine;
        private ICollection<PPurchaseEventItemLineTemplate> _PurchaseEventItemLineTemplate;
        private ICollection<PPurchaseOrderItemLine> _PurchaseOrderItemLine;
        private ICollection<PPurchaseOrderItemLineTemplate> _PurchaseOrderItemLineTemplate;
        private ICollection<PPurchaseQuoteItemLine> _PurchaseQuoteItemLine;
        private ICollection<PPurchaseQuoteItemLineTemplate> _PurchaseQuoteItemLineTemplate;
        private ICollection<PSaleEventItemLine> _SaleEventItemLine;
        private ICollection<PSaleEventItemLineTemplate> _SaleEventItemLineTemplate;
        private ICollection<PSaleOrderItemLine> _SaleOrderItemLine;
        private ICollection<PSaleOrderItemLineTemplate> _SaleOrderItemLineTemplate;
        private ICollection<PSaleQuoteItemLine> _SaleQuoteItemLine;
        private ICollection<PSaleQuoteItemLineTemplate> _SaleQuoteItemLineTemplate;
        private ICollection<PSoldItem> _SoldItem;

        /// <summary>
        /// Entity Framework Core lazy-loading service. It is non-null only after the second
        /// constructor or SetServices supplies it, and every navigation getter skips loading while
        /// it is null.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        /// <summary>
        /// Each navigation getter calls this with the backing value right after lazy loading. It is
        /// excluded from serialization like the other services.
        /// </summary>
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        /// <summary>
        /// Target that IEntityServices.ForceDetectChanges forwards to. Neither constructor sets it,
        /// so setter calls to ForceDetectChanges do nothing until SetServices fills it.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        #region Construction

        /// <summary>
        /// Builds a notifying set for every collection, so Add and Remove work on a new item before
        /// any loading takes place. Each set is given this item and the two callbacks that set or
        /// clear a child's Item.
        /// </summary>
        public PItem()
        {
            // These explicit nulls match the field defaults, so a new item has no account links.
            // Its four foreign-key ids likewise stay null until something assigns them.
            this._Account = null;
            this._CostOfSalesAccount = null;
            this._ExpenseAccount = null;
            this._IncomeAccount = null;
            // The attach and detach methods are referenced only in these constructor lines, so
            // they run only through what each NotifyingHashSet does with them. A collection
            // assigned later through a property setter carries whatever callbacks it was built
            // with, if any.
            this._InventoriedItem = new NotifyingHashSet<PInventoriedItem>(this, attach_InventoriedItem, detach_InventoriedItem);
            this._InventoryCustomListValue = new NotifyingHashSet<PInventoryCustomListValue>(this, attach_InventoryCustomListValue, detach_InventoryCustomListValue);
            this._InventoryPool = new NotifyingHashSet<PInventoryPool>(this, attach_InventoryPool, detach_InventoryPool);
            this._InventoryTransaction = new NotifyingHashSet<PInventoryTransaction>(this, attach_InventoryTransaction, detach_InventoryTransaction);
            this._ItemActivity = new NotifyingHashSet<PItemActivity>(this, attach_ItemActivity, detach_ItemActivity);
            this._ItemCustomFieldValue = new NotifyingHashSet<PItemCustomFieldValue>(this, attach_ItemCustomFieldValue, detach_ItemCustomFieldValue);
            this._ItemHistoryLine = new NotifyingHashSet<PItemHistoryLine>(this, attach_ItemHistoryLine, detach_ItemHistoryLine);
            this._ItemImage = new NotifyingHashSet<PItemImage>(this, attach_ItemImage, detach_ItemImage);
            this._ItemRegister = new NotifyingHashSet<PItemRegister>(this, attach_ItemRegister, detach_ItemRegister);
            this._NonFinancialInventoryEventLine = new NotifyingHashSet<PNonFinancialInventoryEventLine>(this, attach_NonFinancialInventoryEventLine, detach_NonFinancialInventoryEventLine);
            this._BuildItemEventLine = new NotifyingHashSet<PBuildItemEventLine>(this, attach_BuildItemEventLine, detach_BuildItemEventLine);
            this._BuildItemEventLineTemplate = new NotifyingHashSet<PBuildItemEventLineTemplate>(this, attach_BuildItemEventLineTemplate, detach_BuildItemEventLineTemplate);
            this._PurchasedItem = new NotifyingHashSet<PPurchasedItem>(this, attach_PurchasedItem, detach_PurchasedItem);
            this._InventoryAdjustmentEventLine = new NotifyingHashSet<PInventoryAdjustmentEventLine>(this, attach_InventoryAdjustmentEventLine, detach_InventoryAdjustmentEventLine);
            this._InventoryAdjustmentEventLineTemplate = new NotifyingHashSet<PInventoryAdjustmentEventLineTemplate>(this, attach_InventoryAdjustmentEventLineTemplate, detach_InventoryAdjustmentEventLineTemplate);
            this._ReceiveItemEventLine = new NotifyingHashSet<PReceiveItemEventLine>(this, attach_ReceiveItemEventLine, detach_ReceiveItemEventLine);
            this._ReceiveItemEventLineTemplate = new NotifyingHashSet<PReceiveItemEventLineTemplate>(this, attach_ReceiveItemEventLineTemplate, detach_ReceiveItemEventLineTemplate);
            this._PurchaseEventItemLine = new NotifyingHashSet<PPurchaseEventItemLine>(this, attach_PurchaseEventItemLine, detach_PurchaseEventItemLine);
            this._PurchaseEventItemLineTemplate = new NotifyingHashSet<PPurchaseEventItemLineTemplate>(this, attach_PurchaseEventItemLineTemplate, detach_PurchaseEventItemLineTemplate);
            this._PurchaseOrderItemLine = new NotifyingHashSet<PPurchaseOrderItemLine>(this, attach_PurchaseOrderItemLine, detach_PurchaseOrderItemLine);
            this._PurchaseOrderItemLineTemplate = new NotifyingHashSet<PPurchaseOrderItemLineTemplate>(this, attach_PurchaseOrderItemLineTemplate, detach_PurchaseOrderItemLineTemplate);
            this._PurchaseQuoteItemLine = new NotifyingHashSet<PPurchaseQuoteItemLine>(this, attach_PurchaseQuoteItemLine, detach_PurchaseQuoteItemLine);
            this._PurchaseQuoteItemLineTemplate = new NotifyingHashSet<PPurchaseQuoteItemLineTemplate>(this, attach_PurchaseQuoteItemLineTemplate, detach_PurchaseQuoteItemLineTemplate);
            this._SaleEventItemLine = new NotifyingHashSet<PSaleEventItemLine>(this, attach_SaleEventItemLine, detach_SaleEventItemLine);
            this._SaleEventItemLineTemplate = new NotifyingHashSet<PSaleEventItemLineTemplate>(this, attach_SaleEventItemLineTemplate, detach_SaleEventItemLineTemplate);
            this._SaleOrderItemLine = new NotifyingHashSet<PSaleOrderItemLine>(this, attach_SaleOrderItemLine, detach_SaleOrderItemLine);
            this._SaleOrderItemLineTemplate = new NotifyingHashSet<PSaleOrderItemLineTemplate>(this, attach_SaleOrderItemLineTemplate, detach_SaleOrderItemLineTemplate);
            this._SaleQuoteItemLine = new NotifyingHashSet<PSaleQuoteItemLine>(this, attach_SaleQuoteItemLine, detach_SaleQuoteItemLine);
            this._SaleQuoteItemLineTemplate = new NotifyingHashSet<PSaleQuoteItemLineTemplate>(this, attach_SaleQuoteItemLineTemplate, detach_SaleQuoteItemLineTemplate);
            this._SoldItem = new NotifyingHashSet<PSoldItem>(this, attach_SoldItem, detach_SoldItem);
        }

        /// <summary>
        /// Runs the parameterless constructor first, so the collections exist before the services
        /// are stored. It leaves the change-detection hook null. Because SetServices fills only
        /// empty slots, the loader and invoker passed here are kept when SetServices runs later.
        /// </summary>
        public PItem(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        #endregion

        #region Properties


        /// <summary>
        /// Primary key mapped to the RecordID column. A change goes through the same
        /// notify-then-detect sequence as any other column. ResetEntityId is the only other code
        /// that writes the backing field, and it skips that sequence.
        /// </summary>
        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                // Assigning the current value returns at once, with no events and no change
                // detection. For example, setting RecordID to 5 when it already holds 5 does
                // nothing.
                if (this._RecordID != value)
                {
                    // PropertyChanging fires before the write, so listeners can still read the old
                    // value. It carries an empty property name, so listeners learn only that
                    // something on this item is about to change.
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    // PropertyChanged fires after the write and carries the property name, and
                    // change detection is requested only after that, so both see the new value. If
                    // a PropertyChanged handler throws, the field is already updated but detection
                    // is not requested.
                    this.SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Row-version column marked [Timestamp], which Entity Framework treats as a concurrency
        /// token whose value the database generates.
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get
            {
                return this._ChangeCtr;
            }
            set
            {
                // Arrays compare by reference here. A new array with identical bytes counts as a
                // change and raises both events, while a write into the same array counts as none.
                if (this._ChangeCtr != value)
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// [StringLength(255)] sizes the column and feeds validation, but the setter itself accepts
        /// strings of any length and null.
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("ItemNumber")]
        public string ItemNumber
        {
            get
            {
                return this._ItemNumber;
            }
            set
            {
                // String != compares contents ordinally, so a case-only edit such as "abc" to
                // "ABC" is a change. Going from null to an empty string is also a change.
                if (this._ItemNumber != value)
                {
                    this.SendPropertyChanging();
                    this._ItemNumber = value;
                    this.SendPropertyChanged("ItemNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Carries the same 255-character attribute as ItemNumber, and the setter does not check
        /// this limit either.
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("ItemName")]
        public string ItemName
        {
            get
            {
                return this._ItemName;
            }
            set
            {
                if (this._ItemName != value)
                {
                    this.SendPropertyChanging();
                    this._ItemName = value;
                    this.SendPropertyChanged("ItemName");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Uses a larger limit of 1000 characters. As with the other strings, null is accepted and
        /// treated as different from an empty string.
        /// </summary>
        [Mapped]
        [StringLength(1000)]
        [Column("ItemDescription")]
        public string ItemDescription
        {
            get
            {
                return this._ItemDescription;
            }
            set
            {
                if (this._ItemDescription != value)
                {
                    this.SendPropertyChanging();
                    this._ItemDescription = value;
                    this.SendPropertyChanged("ItemDescription");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Non-nullable flag. A new item starts with false, which is the value the setter's guard
        /// compares against on the first assignment.
        /// </summary>
        [Mapped]
        [Column("IsInactive")]
        public bool IsInactive
        {
            get
            {
                return this._IsInactive;
            }
            set
            {
                if (this._IsInactive != value)
                {
                    this.SendPropertyChanging();
                    this._IsInactive = value;
                    this.SendPropertyChanged("IsInactive");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Stored flag with the same guard-and-notify setter as the other columns; a new item
        /// starts with false.
        /// </summary>
        [Mapped]
        [Column("UseItemDescriptionOnSalesPurchases")]
        public bool UseItemDescriptionOnSalesPurchases
        {
            get
            {
                return this._UseItemDescriptionOnSalesPurchases;
            }
            set
            {
                if (this._UseItemDescriptionOnSalesPurchases != value)
                {
                    this.SendPropertyChanging();
                    this._UseItemDescriptionOnSalesPurchases = value;
                    this.SendPropertyChanged("UseItemDescriptionOnSalesPurchases");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Assigning the id leaves the ExpenseAccount reference field as it was, so that reference
        /// still holds whichever account was loaded or linked before. The navigation setter is the
        /// path that updates both.
        /// </summary>
        [Mapped]
        [Column("ExpenseAccountId")]
        public int? ExpenseAccountId
        {
            get
            {
                return this._ExpenseAccountId;
            }
            set
            {
                // The nullable comparison treats null and 0 as different, so going from 0 to null,
                // or from null to 0, raises both events.
                if (this._ExpenseAccountId != value)
                {
                    this.SendPropertyChanging();
                    this._ExpenseAccountId = value;
                    this.SendPropertyChanged("ExpenseAccountId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Like ExpenseAccountId, this setter writes only the id and leaves IncomeAccount
        /// untouched.
        /// </summary>
        [Mapped]
        [Column("IncomeAccountId")]
        public int? IncomeAccountId
        {
            get
            {
                return this._IncomeAccountId;
            }
            set
            {
                if (this._IncomeAccountId != value)
                {
                    this.SendPropertyChanging();
                    this._IncomeAccountId = value;
                    this.SendPropertyChanged("IncomeAccountId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Pairs with the Account navigation. Assigning Account later overwrites this id with that
        /// account's RealId, or with null when Account is cleared.
        /// </summary>
        [Mapped]
        [Column("AssetAccountId")]
        public int? AssetAccountId
        {
            get
            {
                return this._AssetAccountId;
            }
            set
            {
                if (this._AssetAccountId != value)
                {
                    this.SendPropertyChanging();
                    this._AssetAccountId = value;
                    this.SendPropertyChanged("AssetAccountId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Pairs with CostOfSalesAccount, whose setter overwrites this field directly without
        /// raising a CostOfSalesAccountId event.
        /// </summary>
        [Mapped]
        [Column("CostOfSalesAccountId")]
        public int? CostOfSalesAccountId
        {
            get
            {
                return this._CostOfSalesAccountId;
            }
            set
            {
                if (this._CostOfSalesAccountId != value)
                {
                    this.SendPropertyChanging();
                    this._CostOfSalesAccountId = value;
                    this.SendPropertyChanged("CostOfSalesAccountId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Optional Guid column. Nothing in this class fills it, so a new item holds null until a
        /// caller assigns a value.
        /// </summary>
        [Mapped]
        [Column("UID")]
        public Guid? UID
        {
            get
            {
                return this._UID;
            }
            set
            {
                // Null compared with any Guid counts as a change, as do two different Guids. An
                // equal Guid does nothing.
                if (this._UID != value)
                {
                    this.SendPropertyChanging();
                    this._UID = value;
                    this.SendPropertyChanged("UID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Stored in a SQL Server datetime column, whose range is narrower than DateTime's. The
        /// setter rejects any value the column cannot hold.
        /// </summary>
        [Mapped]
        [Column("LastModified", TypeName = "datetime")]
        public DateTime LastModified
        {
            get
            {
                return this._LastModified;
            }
            set
            {
                if (this._LastModified != value)
                {
                    // The range test runs after the equality guard and before any event, so a
                    // rejected value leaves the field unchanged and listeners unaware. A new item
                    // holds DateTime.MinValue. Assigning DateTime.MinValue to that new item passes
                    // the guard as "equal" and is silently skipped, but assigning it to an item
                    // that already has a real date throws.
                    if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
                    {
                        // The exception carries the DateEncroachment code and the rejected value,
                        // so a handler can identify this particular failure.
                        throw new HuxleyDataException(ExceptionCodes.DateEncroachment, "Invalid Date", value);
                    }
                    this.SendPropertyChanging();
                    this._LastModified = value;
                    this.SendPropertyChanged("LastModified");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


        /// <summary>
        /// Asset-account link. The getter may lazy-load it. The setter edits the Item collection on
        /// PAccount and writes AssetAccountId, not a field named after this property.
        /// </summary>
        [Mapped]
        public PAccount Account
        {
            get
            {
                // The navigation name is passed as a string and must equal this property's name,
                // so renaming the property means updating the string. EF Core's loader skips a
                // navigation it has already loaded. With no loader, the getter returns whatever
                // the field holds, possibly null.
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "Account");
                // The invoker runs after loading and receives the field's current value, which is
                // null when no account is linked.
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._Account);
                return this._Account;
            }
            set
            {
                // The old value is read from the field, not the property, so no lazy load happens
                // here. If the account was never loaded, previousValue is null and no old
                // collection is edited.
                var previousValue = this._Account;
                // References compare by identity. Assigning the account already held returns with
                // no events and no collection edits.
                if (previousValue != value)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // The field is cleared before the removal from the old account's
                        // collection. Any call back into this setter with null during that removal
                        // then sees null against null and returns at once instead of recursing.
                        this._Account = null;
                        previousValue.Item.Remove(this);
                    }
                    // The new account is stored before this item is added to its collection. A
                    // call back into this setter with the same account during the Add finds the
                    // two equal and returns.
                    this._Account = value;
                    if (value != null)
                    {
                        value.Item.Add(this);
                        // The id is whatever the account's RealId returns. If it returns 42,
                        // AssetAccountId becomes 42; a RealId of 0 is stored as 0, not null. The
                        // field is written directly, so no separate AssetAccountId event fires.
                        this._AssetAccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Unlinking stores null rather than 0, which matches the nullable column.
                        this._AssetAccountId = default(int?);
                    }
                    // This single Account notification, plus the detection request after it,
                    // covers both the reference and the id written above.
                    this.SendPropertyChanged("Account");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Cost-of-sales link. It follows the same sequence as Account, using the inverse
        /// collection Item_CostOfSalesAccount and the id field CostOfSalesAccountId.
        /// </summary>
        [Mapped]
        public PAccount CostOfSalesAccount
        {
            get
            {
                // This name string must stay equal to the property name if the property is
                // renamed.
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "CostOfSalesAccount");
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._CostOfSalesAccount);
                return this._CostOfSalesAccount;
            }
            set
            {
                var previousValue = this._CostOfSalesAccount;
                if (previousValue != value)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        this._CostOfSalesAccount = null;
                        // Only the old account's cost-of-sales collection is edited. Any other
                        // collection on that account that holds this item is left alone.
                        previousValue.Item_CostOfSalesAccount.Remove(this);
                    }
                    this._CostOfSalesAccount = value;
                    if (value != null)
                    {
                        value.Item_CostOfSalesAccount.Add(this);
                        // Overwrites CostOfSalesAccountId directly, without a guard, even when it
                        // already equals the account's RealId.
                        this._CostOfSalesAccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._CostOfSalesAccountId = default(int?);
                    }
                    this.SendPropertyChanged("CostOfSalesAccount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Expense-account link, using the inverse collection Item_ExpenseAccount and the id field
        /// ExpenseAccountId.
        /// </summary>
        [Mapped]
        public PAccount ExpenseAccount
        {
            get
            {
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "ExpenseAccount");
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._ExpenseAccount);
                return this._ExpenseAccount;
            }
            set
            {
                var previousValue = this._ExpenseAccount;
                if (previousValue != value)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        this._ExpenseAccount = null;
                        // Each account link has its own inverse collection on PAccount. An item
                        // that uses one account as both its expense and its income account sits in
                        // both Item_ExpenseAccount and Item_IncomeAccount, and clearing one link
                        // removes it from only that collection.
                        previousValue.Item_ExpenseAccount.Remove(this);
                    }
                    this._ExpenseAccount = value;
                    if (value != null)
                    {
                        value.Item_ExpenseAccount.Add(this);
                        // If the account's RealId is 7, ExpenseAccountId becomes 7. This replaces
                        // any different id that was assigned earlier through the ExpenseAccountId
                        // property.
                        this._ExpenseAccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._ExpenseAccountId = default(int?);
                    }
                    this.SendPropertyChanged("ExpenseAccount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Income-account link, using the inverse collection Item_IncomeAccount and the id field
        /// IncomeAccountId.
        /// </summary>
        [Mapped]
        public PAccount IncomeAccount
        {
            get
            {
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "IncomeAccount");
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._IncomeAccount);
                return this._IncomeAccount;
            }
            set
            {
                var previousValue = this._IncomeAccount;
                if (previousValue != value)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        this._IncomeAccount = null;
                        // The field was already cleared above, so a re-entrant null assignment
                        // during this removal is a no-op.
                        previousValue.Item_IncomeAccount.Remove(this);
                    }
                    this._IncomeAccount = value;
                    if (value != null)
                    {
                        value.Item_IncomeAccount.Add(this);
                        // Written without comparing it to the old id and without an
                        // IncomeAccountId event. Listeners watching only the id will not see this
                        // change.
                        this._IncomeAccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._IncomeAccountId = default(int?);
                    }
                    this.SendPropertyChanged("IncomeAccount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Inventoried-item children. The getter loads and invokes before returning the field, so
        /// even code that only calls Add on the collection triggers a lazy load first when a loader
        /// is present.
        /// </summary>
        [Mapped]
        public ICollection<PInventoriedItem> InventoriedItem
        {
            get
            {
                // Uses the property name as a string again, so renaming the property means
                // updating this string as well.
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "InventoriedItem");
                // The invoker receives the collection as it stands after loading. That is either
                // the constructor's set or a collection assigned later through the setter.
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._InventoriedItem);
                return this._InventoriedItem;
            }
            set
            {
                // No equality guard and no change events here. Every assignment, even of the same
                // collection or of null, stores the value and requests change detection.
                this._InventoriedItem = value;
                // Only a NotifyingHashSet of the matching type gets this entity passed to
                // InjectEntityServices. A plain HashSet, a List or null is stored as it is.
                if (value is NotifyingHashSet<PInventoriedItem>) ((NotifyingHashSet<PInventoriedItem>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Same load-then-return getter and unguarded setter as InventoriedItem. Its constructor
        /// set is given the custom-list-value attach and detach callbacks.
        /// </summary>
        [Mapped]
        public ICollection<PInventoryCustomListValue> InventoryCustomListValue
        {
            get
            {
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "InventoryCustomListValue");
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._InventoryCustomListValue);
                return this._InventoryCustomListValue;
            }
            set
            {
                this._InventoryCustomListValue = value;
                if (value is NotifyingHashSet<PInventoryCustomListValue>) ((NotifyingHashSet<PInventoryCustomListValue>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Replacing the set does not run the detach callback for the children in the old set.
        /// Those children keep whatever Item they already had.
        /// </summary>
        [Mapped]
        public ICollection<PInventoryPool> InventoryPool
        {
            get
            {
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "InventoryPool");
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._InventoryPool);
                return this._InventoryPool;
            }
            set
            {
                this._InventoryPool = value;
                if (value is NotifyingHashSet<PInventoryPool>) ((NotifyingHashSet<PInventoryPool>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// If this is set to null, the getter returns null, and a caller that calls Add without
        /// checking gets a NullReferenceException.
        /// </summary>
        [Mapped]
        public ICollection<PInventoryTransaction> InventoryTransaction
        {
            get
            {
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "InventoryTransaction");
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._InventoryTransaction);
                return this._InventoryTransaction;
            }
            set
            {
                this._InventoryTransaction = value;
                if (value is NotifyingHashSet<PInventoryTransaction>) ((NotifyingHashSet<PInventoryTransaction>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Lazy loading is attempted on every read, not just the first. EF Core's loader returns
        /// without a query once the navigation is marked loaded.
        /// </summary>
        [Mapped]
        public ICollection<PItemActivity> ItemActivity
        {
            get
            {
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "ItemActivity");
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._ItemActivity);
                return this._ItemActivity;
            }
            set
            {
                this._ItemActivity = value;
                if (value is NotifyingHashSet<PItemActivity>) ((NotifyingHashSet<PItemActivity>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Custom field values for this item, following the same getter and setter pattern as the
        /// other collections.
        /// </summary>
        [Mapped]
        public ICollection<PItemCustomFieldValue> ItemCustomFieldValue
        {
            get
            {
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "ItemCustomFieldValue");
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._ItemCustomFieldValue);
                return this._ItemCustomFieldValue;
            }
            set
            {
                this._ItemCustomFieldValue = value;
                if (value is NotifyingHashSet<PItemCustomFieldValue>) ((NotifyingHashSet<PItemCustomFieldValue>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// The setter requests change detection even when nothing else changed. Assigning a large
        /// collection can therefore cost a detection pass with no new data.
        /// </summary>
        [Mapped]
        public ICollection<PItemHistoryLine> ItemHistoryLine
        {
            get
            {
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "ItemHistoryLine");
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._ItemHistoryLine);
                return this._ItemHistoryLine;
            }
            set
            {
                this._ItemHistoryLine = value;
                if (value is NotifyingHashSet<PItemHistoryLine>) ((NotifyingHashSet<PItemHistoryLine>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Image children. The same unguarded replacement rule applies: assigning a new set does
        /// not detach the images that were in the old one.
        /// </summary>
        [Mapped]
        public ICollection<PItemImage> ItemImage
        {
            get
            {
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "ItemImage");
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._ItemImage);
                return this._ItemImage;
            }
            set
            {
                this._ItemImage = value;
                if (value is NotifyingHashSet<PItemImage>) ((NotifyingHashSet<PItemImage>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Register rows, with one attach/detach pair of callbacks given only to the set built in
        /// the constructor.
        /// </summary>
        [Mapped]
        public ICollection<PItemRegister> ItemRegister
        {
            get
            {
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "ItemRegister");
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._ItemRegister);
                return this._ItemRegister;
            }
            set
            {
                this._ItemRegister = value;
                if (value is NotifyingHashSet<PItemRegister>) ((NotifyingHashSet<PItemRegister>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Non-financial inventory event lines, loaded under their own navigation name string.
        /// </summary>
        [Mapped]
        public ICollection<PNonFinancialInventoryEventLine> NonFinancialInventoryEventLine
        {
            get
            {
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "NonFinancialInventoryEventLine");
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._NonFinancialInventoryEventLine);
                return this._NonFinancialInventoryEventLine;
            }
            set
            {
                this._NonFinancialInventoryEventLine = value;
                if (value is NotifyingHashSet<PNonFinancialInventoryEventLine>) ((NotifyingHashSet<PNonFinancialInventoryEventLine>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Event lines and their Template counterparts are separate collections with separate sets.
        /// Adding a template row leaves BuildItemEventLine untouched, and the reverse is also true.
        /// </summary>
        [Mapped]
        public ICollection<PBuildItemEventLine> BuildItemEventLine
        {
            get
            {
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "BuildItemEventLine");
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._BuildItemEventLine);
                return this._BuildItemEventLine;
            }
            set
            {
                this._BuildItemEventLine = value;
                if (value is NotifyingHashSet<PBuildItemEventLine>) ((NotifyingHashSet<PBuildItemEventLine>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PBuildItemEventLineTemplate> BuildItemEventLineTemplate
        {
            get
            {
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "BuildItemEventLineTemplate");
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._BuildItemEventLineTemplate);
                return this._BuildItemEventLineTemplate;
            }
            set
            {
                this._BuildItemEventLineTemplate = value;
                if (value is NotifyingHashSet<PBuildItemEventLineTemplate>) ((NotifyingHashSet<PBuildItemEventLineTemplate>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Purchased-item children. Their attach callback points each added child's Item back at
        /// this item.
        /// </summary>
        [Mapped]
        public ICollection<PPurchasedItem> PurchasedItem
        {
            get
            {
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "PurchasedItem");
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._PurchasedItem);
                return this._PurchasedItem;
            }
            set
            {
                this._PurchasedItem = value;
                if (value is NotifyingHashSet<PPurchasedItem>) ((NotifyingHashSet<PPurchasedItem>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Adjustment lines and adjustment templates follow the same split as the build lines: two
        /// sets and two callback pairs.
        /// </summary>
        [Mapped]
        public ICollection<PInventoryAdjustmentEventLine> InventoryAdjustmentEventLine
        {
            get
            {
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "InventoryAdjustmentEventLine");
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._InventoryAdjustmentEventLine);
                return this._InventoryAdjustmentEventLine;
            }
            set
            {
                this._InventoryAdjustmentEventLine = value;
                if (value is NotifyingHashSet<PInventoryAdjustmentEventLine>) ((NotifyingHashSet<PInventoryAdjustmentEventLine>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PInventoryAdjustmentEventLineTemplate> InventoryAdjustmentEventLineTemplate
        {
            get
            {
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "InventoryAdjustmentEventLineTemplate");
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._InventoryAdjustmentEventLineTemplate);
                return this._InventoryAdjustmentEventLineTemplate;
            }
            set
            {
                this._InventoryAdjustmentEventLineTemplate = value;
                if (value is NotifyingHashSet<PInventoryAdjustmentEventLineTemplate>) ((NotifyingHashSet<PInventoryAdjustmentEventLineTemplate>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PReceiveItemEventLine> ReceiveItemEventLine
        {
            get
            {
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "ReceiveItemEventLine");
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._ReceiveItemEventLine);
                return this._ReceiveItemEventLine;
            }
            set
            {
                this._ReceiveItemEventLine = value;
                if (value is NotifyingHashSet<PReceiveItemEventLine>) ((NotifyingHashSet<PReceiveItemEventLine>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PReceiveItemEventLineTemplate> ReceiveItemEventLineTemplate
        {
            get
            {
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "ReceiveItemEventLineTemplate");
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._ReceiveItemEventLineTemplate);
                return this._ReceiveItemEventLineTemplate;
            }
            set
            {
                this._ReceiveItemEventLineTemplate = value;
                if (value is NotifyingHashSet<PReceiveItemEventLineTemplate>) ((NotifyingHashSet<PReceiveItemEventLineTemplate>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Purchase event lines are the first of three purchase groups: events, orders and quotes.
        /// Each group has its own line and template collection.
        /// </summary>
        [Mapped]
        public ICollection<PPurchaseEventItemLine> PurchaseEventItemLine
        {
            get
            {
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "PurchaseEventItemLine");
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._PurchaseEventItemLine);
                return this._PurchaseEventItemLine;
            }
            set
            {
                this._PurchaseEventItemLine = value;
                if (value is NotifyingHashSet<PPurchaseEventItemLine>) ((NotifyingHashSet<PPurchaseEventItemLine>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PPurchaseEventItemLineTemplate> PurchaseEventItemLineTemplate
        {
            get
            {
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "PurchaseEventItemLineTemplate");
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._PurchaseEventItemLineTemplate);
                return this._PurchaseEventItemLineTemplate;
            }
            set
            {
                this._PurchaseEventItemLineTemplate = value;
                if (value is NotifyingHashSet<PPurchaseEventItemLineTemplate>) ((NotifyingHashSet<PPurchaseEventItemLineTemplate>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Purchase order lines, which also have a separate template collection just below.
        /// </summary>
        [Mapped]
        public ICollection<PPurchaseOrderItemLine> PurchaseOrderItemLine
        {
            get
            {
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "PurchaseOrderItemLine");
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._PurchaseOrderItemLine);
                return this._PurchaseOrderItemLine;
            }
            set
            {
                this._PurchaseOrderItemLine = value;
                if (value is NotifyingHashSet<PPurchaseOrderItemLine>) ((NotifyingHashSet<PPurchaseOrderItemLine>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PPurchaseOrderItemLineTemplate> PurchaseOrderItemLineTemplate
        {
            get
            {
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "PurchaseOrderItemLineTemplate");
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._PurchaseOrderItemLineTemplate);
                return this._PurchaseOrderItemLineTemplate;
            }
            set
            {
                this._PurchaseOrderItemLineTemplate = value;
                if (value is NotifyingHashSet<PPurchaseOrderItemLineTemplate>) ((NotifyingHashSet<PPurchaseOrderItemLineTemplate>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PPurchaseQuoteItemLine> PurchaseQuoteItemLine
        {
            get
            {
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "PurchaseQuoteItemLine");
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._PurchaseQuoteItemLine);
                return this._PurchaseQuoteItemLine;
            }
            set
            {
                this._PurchaseQuoteItemLine = value;
                if (value is NotifyingHashSet<PPurchaseQuoteItemLine>) ((NotifyingHashSet<PPurchaseQuoteItemLine>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PPurchaseQuoteItemLineTemplate> PurchaseQuoteItemLineTemplate
        {
            get
            {
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "PurchaseQuoteItemLineTemplate");
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._PurchaseQuoteItemLineTemplate);
                return this._PurchaseQuoteItemLineTemplate;
            }
            set
            {
                this._PurchaseQuoteItemLineTemplate = value;
                if (value is NotifyingHashSet<PPurchaseQuoteItemLineTemplate>) ((NotifyingHashSet<PPurchaseQuoteItemLineTemplate>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Sale event lines mirror the purchase groups: events, orders and quotes, each with a line
        /// and a template collection.
        /// </summary>
        [Mapped]
        public ICollection<PSaleEventItemLine> SaleEventItemLine
        {
            get
            {
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "SaleEventItemLine");
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._SaleEventItemLine);
                return this._SaleEventItemLine;
            }
            set
            {
                this._SaleEventItemLine = value;
                if (value is NotifyingHashSet<PSaleEventItemLine>) ((NotifyingHashSet<PSaleEventItemLine>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PSaleEventItemLineTemplate> SaleEventItemLineTemplate
        {
            get
            {
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "SaleEventItemLineTemplate");
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._SaleEventItemLineTemplate);
                return this._SaleEventItemLineTemplate;
            }
            set
            {
                this._SaleEventItemLineTemplate = value;
                if (value is NotifyingHashSet<PSaleEventItemLineTemplate>) ((NotifyingHashSet<PSaleEventItemLineTemplate>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PSaleOrderItemLine> SaleOrderItemLine
        {
            get
            {
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "SaleOrderItemLine");
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._SaleOrderItemLine);
                return this._SaleOrderItemLine;
            }
            set
            {
                this._SaleOrderItemLine = value;
                if (value is NotifyingHashSet<PSaleOrderItemLine>) ((NotifyingHashSet<PSaleOrderItemLine>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PSaleOrderItemLineTemplate> SaleOrderItemLineTemplate
        {
            get
            {
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "SaleOrderItemLineTemplate");
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._SaleOrderItemLineTemplate);
                return this._SaleOrderItemLineTemplate;
            }
            set
            {
                this._SaleOrderItemLineTemplate = value;
                if (value is NotifyingHashSet<PSaleOrderItemLineTemplate>) ((NotifyingHashSet<PSaleOrderItemLineTemplate>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PSaleQuoteItemLine> SaleQuoteItemLine
        {
            get
            {
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "SaleQuoteItemLine");
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._SaleQuoteItemLine);
                return this._SaleQuoteItemLine;
            }
            set
            {
                this._SaleQuoteItemLine = value;
                if (value is NotifyingHashSet<PSaleQuoteItemLine>) ((NotifyingHashSet<PSaleQuoteItemLine>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PSaleQuoteItemLineTemplate> SaleQuoteItemLineTemplate
        {
            get
            {
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "SaleQuoteItemLineTemplate");
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._SaleQuoteItemLineTemplate);
                return this._SaleQuoteItemLineTemplate;
            }
            set
            {
                this._SaleQuoteItemLineTemplate = value;
                if (value is NotifyingHashSet<PSaleQuoteItemLineTemplate>) ((NotifyingHashSet<PSaleQuoteItemLineTemplate>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Last collection. Its setter contains no code that sets children's Item, so how a
        /// replaced set relates to this item depends on how that set was built and on what
        /// InjectEntityServices does with it.
        /// </summary>
        [Mapped]
        public ICollection<PSoldItem> SoldItem
        {
            get
            {
                if (this._LazyLoader != null) this._LazyLoader.Load(this, "SoldItem");
                if (this._LoadInvoker != null) this._LoadInvoker.Invoke(this._SoldItem);
                return this._SoldItem;
            }
            set
            {
                this._SoldItem = value;
                if (value is NotifyingHashSet<PSoldItem>) ((NotifyingHashSet<PSoldItem>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Explicit interface member, reachable only through an IEntityServices cast. The
        /// navigation setters read the same member on an account when they copy its id. This one
        /// returns RecordID, so it reports 0 for an item whose key has not been set.
        /// </summary>
        int IEntityServices.RealId
        {
            get
            {
                return this._RecordID;
            }
        }

        #endregion

        #region INotifyPropertyChanging

        /// <summary>
        /// [field: NonSerialized] keeps handlers out of serialized copies, so a deserialized item
        /// starts with no subscribers for either event.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// One static instance with an empty name is reused for every PropertyChanging raise.
        /// Handlers therefore cannot tell which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Virtual, so a subclass can change how the pre-change signal is sent. The null check
        /// skips the raise when no handler is attached.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates new event args on each call. The names passed in this class are literal
        /// strings, so they must be kept in step with property renames.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Runs only through the NotifyingHashSet built in the constructor. It signals a pending
        /// change on this item and then points the child at this item through the child's Item
        /// setter.
        /// </summary>
        private void attach_InventoriedItem(PInventoriedItem entity)
        {
            this.SendPropertyChanging();
            entity.Item = this;
        }

        /// <summary>
        /// Counterpart to attach: it clears the child's Item reference. The child object itself
        /// stays alive and is not removed from anything here.
        /// </summary>
        private void detach_InventoriedItem(PInventoriedItem entity)
        {
            this.SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_InventoryCustomListValue(PInventoryCustomListValue entity)
        {
            this.SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_InventoryCustomListValue(PInventoryCustomListValue entity)
        {
            this.SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_InventoryPool(PInventoryPool entity)
        {
            this.SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_InventoryPool(PInventoryPool entity)
        {
            this.SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_InventoryTransaction(PInventoryTransaction entity)
        {
            this.SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_InventoryTransaction(PInventoryTransaction entity)
        {
            this.SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_ItemActivity(PItemActivity entity)
        {
            this.SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_ItemActivity(PItemActivity entity)
        {
            this.SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_ItemCustomFieldValue(PItemCustomFieldValue entity)
        {
            this.SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_ItemCustomFieldValue(PItemCustomFieldValue entity)
        {
            this.SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_ItemHistoryLine(PItemHistoryLine entity)
        {
            this.SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_ItemHistoryLine(PItemHistoryLine entity)
        {
            this.SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_ItemImage(PItemImage entity)
        {
            this.SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_ItemImage(PItemImage entity)
        {
            this.SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_ItemRegister(PItemRegister entity)
        {
            this.SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_ItemRegister(PItemRegister entity)
        {
            this.SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_NonFinancialInventoryEventLine(PNonFinancialInventoryEventLine entity)
        {
            this.SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_NonFinancialInventoryEventLine(PNonFinancialInventoryEventLine entity)
        {
            this.SendPropertyChanging();
            entity.Item = null;
        }

        /// <summary>
        /// Build lines and their templates get separate callback pairs, one per set, although every
        /// pair performs the same two steps.
        /// </summary>
        private void attach_BuildItemEventLine(PBuildItemEventLine entity)
        {
            this.SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_BuildItemEventLine(PBuildItemEventLine entity)
        {
            this.SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_BuildItemEventLineTemplate(PBuildItemEventLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_BuildItemEventLineTemplate(PBuildItemEventLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_PurchasedItem(PPurchasedItem entity)
        {
            this.SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_PurchasedItem(PPurchasedItem entity)
        {
            this.SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_InventoryAdjustmentEventLine(PInventoryAdjustmentEventLine entity)
        {
            this.SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_InventoryAdjustmentEventLine(PInventoryAdjustmentEventLine entity)
        {
            this.SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_InventoryAdjustmentEventLineTemplate(PInventoryAdjustmentEventLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_InventoryAdjustmentEventLineTemplate(PInventoryAdjustmentEventLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_ReceiveItemEventLine(PReceiveItemEventLine entity)
        {
            this.SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_ReceiveItemEventLine(PReceiveItemEventLine entity)
        {
            this.SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_ReceiveItemEventLineTemplate(PReceiveItemEventLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_ReceiveItemEventLineTemplate(PReceiveItemEventLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.Item = null;
        }

        /// <summary>
        /// Purchase, sale and receive callbacks follow the same pattern. The only difference
        /// between them is the child type whose Item is set.
        /// </summary>
        private void attach_PurchaseEventItemLine(PPurchaseEventItemLine entity)
        {
            this.SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_PurchaseEventItemLine(PPurchaseEventItemLine entity)
        {
            this.SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_PurchaseEventItemLineTemplate(PPurchaseEventItemLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_PurchaseEventItemLineTemplate(PPurchaseEventItemLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_PurchaseOrderItemLine(PPurchaseOrderItemLine entity)
        {
            this.SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_PurchaseOrderItemLine(PPurchaseOrderItemLine entity)
        {
            this.SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_PurchaseOrderItemLineTemplate(PPurchaseOrderItemLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_PurchaseOrderItemLineTemplate(PPurchaseOrderItemLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_PurchaseQuoteItemLine(PPurchaseQuoteItemLine entity)
        {
            this.SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_PurchaseQuoteItemLine(PPurchaseQuoteItemLine entity)
        {
            this.SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_PurchaseQuoteItemLineTemplate(PPurchaseQuoteItemLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_PurchaseQuoteItemLineTemplate(PPurchaseQuoteItemLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_SaleEventItemLine(PSaleEventItemLine entity)
        {
            this.SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_SaleEventItemLine(PSaleEventItemLine entity)
        {
            this.SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_SaleEventItemLineTemplate(PSaleEventItemLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_SaleEventItemLineTemplate(PSaleEventItemLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_SaleOrderItemLine(PSaleOrderItemLine entity)
        {
            this.SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_SaleOrderItemLine(PSaleOrderItemLine entity)
        {
            this.SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_SaleOrderItemLineTemplate(PSaleOrderItemLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_SaleOrderItemLineTemplate(PSaleOrderItemLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_SaleQuoteItemLine(PSaleQuoteItemLine entity)
        {
            this.SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_SaleQuoteItemLine(PSaleQuoteItemLine entity)
        {
            this.SendPropertyChanging();
            entity.Item = null;
        }

        private void attach_SaleQuoteItemLineTemplate(PSaleQuoteItemLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_SaleQuoteItemLineTemplate(PSaleQuoteItemLineTemplate entity)
        {
            this.SendPropertyChanging();
            entity.Item = null;
        }

        /// <summary>
        /// Every attach and detach in this class raises only PropertyChanging. None of them raises
        /// PropertyChanged or requests change detection.
        /// </summary>
        private void attach_SoldItem(PSoldItem entity)
        {
            this.SendPropertyChanging();
            entity.Item = this;
        }

        private void detach_SoldItem(PSoldItem entity)
        {
            this.SendPropertyChanging();
            entity.Item = null;
        }

        #endregion

        #region IEntityServices

        /// <summary>
        /// Fills each missing service from its factory. A slot that already holds a service keeps
        /// it, and that factory is not called. Calling this twice, or after the second constructor,
        /// leaves filled slots unchanged. A null factory throws only if its slot is empty.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (this._LazyLoader == null) this._LazyLoader = lazyLoader();
            if (this._LoadInvoker == null) this._LoadInvoker = loadInvoker();
            // Setting the hook here makes every later setter call to ForceDetectChanges reach it.
            // This line and ClearServices are the only places that write this field.
            if (this._ForceDetectChanges == null) this._ForceDetectChanges = forceDetectChanges();
        }

        /// <summary>
        /// Drops all three services at once. Afterwards the getters return fields without loading,
        /// and the setters still raise events but no longer reach change detection. SetServices can
        /// fill the services again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }

        /// <summary>
        /// Every setter reaches this through the interface cast. It forwards only when a hook is
        /// set, so with no hook the call has no effect instead of throwing.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (this._ForceDetectChanges != null)
            {
                this._ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Zeroes the key directly, with no events and no change detection, so neither listeners
        /// nor the hook are told. RealId returns 0 afterwards.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = default(int);
        }

        #endregion

    }
}
