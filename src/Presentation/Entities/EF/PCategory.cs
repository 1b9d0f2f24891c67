/*
 * Maps a category row of the Category table to an entity that reports its own changes. Each scalar
 * setter does nothing when the value is unchanged. Otherwise it raises PropertyChanging, stores
 * the value, raises PropertyChanged and asks the injected change-detection service to run. Each
 * navigation getter first asks the lazy loader and the load invoker to fill the backing field,
 * then returns it. The collection sets are built with attach and detach handlers that set or clear
 * each child's Category back-reference. Services come from the EF constructor or SetServices and
 * are dropped by ClearServices. While they are null, loading and forced detection are skipped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Category Entity
    /// </summary>
    [Serializable]
    [Table("Category")]
    public class PCategory : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices, IPresentationTable
    {
        /// <summary>
        /// Backing field for the key. RealId reads it directly, and ResetEntityId writes it
        /// directly without raising any event.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Concurrency token bytes. The setter compares the array by reference, not by content.
        /// </summary>
        private byte[] _ChangeCtr;
        private string _CategoryName;
        private string _CategoryDescription;
        private string _CategoryNumber;
        private bool _IsInactive;
        private Guid? _UID;
        /// <summary>
        /// Starts as default(DateTime), which the setter's range check would reject. The check only
        /// runs on assignment, so that unchecked default stays until LastModified is set.
        /// </summary>
        private DateTime _LastModified;
        /// <summary>
        /// Each collection field starts as a NotifyingHashSet from the default constructor, but its
        /// property setter can later replace it with any ICollection, including null.
        /// </summary>
        private ICollection<PBankFeedRule> _BankFeedRule;
        private ICollection<PBusinessEvent> _BusinessEvent;
        private ICollection<PBusinessEventTemplate> _BusinessEventTemplate;
        private ICollection<PEmployeePaymentTemplate> _EmployeePaymentTemplate;
        private ICollection<PEmployeePayrollDetails> _EmployeePayrollDetails;
        private ICollection<PNonFinancialInventoryEvent> _NonFinancialInventoryEvent;
        private ICollection<PPurchaseOrder> _PurchaseOrder;
        private ICollection<PPurchaseOrderTemplate> _PurchaseOrderTemplate;
        private ICollection<PPurchaseQuote> _PurchaseQuote;
        private ICollection<PPurchaseQuoteTemplate> _PurchaseQuoteTemplate;
        private ICollection<PSaleOrder> _SaleOrder;
        private ICollection<PSaleOrderTemplate> _SaleOrderTemplate;
        private ICollection<PSaleQuote> _SaleQuote;
        private ICollection<PSaleQuoteTemplate> _SaleQuoteTemplate;
        private ICollection<PCategoryRegister> _CategoryRegister;
        /// <summary>
        /// The only single-valued navigation field. It starts null and stays two-way linked with
        /// the cache's Category through the CategoryCache setter.
        /// </summary>
        private PCategoryCache _CategoryCache;
        private ICollection<PCategoryBalance> _CategoryBalance;

        /// <summary>
        /// Services are not serialized. After deserialization all three are null, so getters return
        /// the fields as they are and setters skip forced detection until SetServices runs.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        /// <summary>
        /// Only SetServices assigns this field; the EF constructor leaves it null.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// One shared instance with an empty property name. Every SendPropertyChanging call passes
        /// it, so PropertyChanging listeners are not told which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        #region Construction
        
        /// <summary>
        /// Gives every collection navigation a ready set before any data is loaded, so a new
        /// entity's collection getters return non-null sets. Each set is given this entity plus the
        /// matching attach and detach handlers.
        /// </summary>
        public PCategory()
        {
            _BankFeedRule = new NotifyingHashSet<PBankFeedRule>(this, attach_BankFeedRule, detach_BankFeedRule);
            _BusinessEvent = new NotifyingHashSet<PBusinessEvent>(this, attach_BusinessEvent, detach_BusinessEvent);
            _BusinessEventTemplate = new NotifyingHashSet<PBusinessEventTemplate>(this, attach_BusinessEventTemplate, detach_BusinessEventTemplate);
            _EmployeePaymentTemplate = new NotifyingHashSet<PEmployeePaymentTemplate>(this, attach_EmployeePaymentTemplate, detach_EmployeePaymentTemplate);
            _EmployeePayrollDetails = new NotifyingHashSet<PEmployeePayrollDetails>(this, attach_EmployeePayrollDetails, detach_EmployeePayrollDetails);
            _NonFinancialInventoryEvent = new NotifyingHashSet<PNonFinancialInventoryEvent>(this, attach_NonFinancialInventoryEvent, detach_NonFinancialInventoryEvent);
            _PurchaseOrder = new NotifyingHashSet<PPurchaseOrder>(this, attach_PurchaseOrder, detach_PurchaseOrder);
            _PurchaseOrderTemplate = new NotifyingHashSet<PPurchaseOrderTemplate>(this, attach_PurchaseOrderTemplate, detach_PurchaseOrderTemplate);
            _PurchaseQuote = new NotifyingHashSet<PPurchaseQuote>(this, attach_PurchaseQuote, detach_PurchaseQuote);
            _PurchaseQuoteTemplate = new NotifyingHashSet<PPurchaseQuoteTemplate>(this, attach_PurchaseQuoteTemplate, detach_PurchaseQuoteTemplate);
            _SaleOrder = new NotifyingHashSet<PSaleOrder>(this, attach_SaleOrder, detach_SaleOrder);
            _SaleOrderTemplate = new NotifyingHashSet<PSaleOrderTemplate>(this, attach_SaleOrderTemplate, detach_SaleOrderTemplate);
            _SaleQuote = new NotifyingHashSet<PSaleQuote>(this, attach_SaleQuote, detach_SaleQuote);
            _SaleQuoteTemplate = new NotifyingHashSet<PSaleQuoteTemplate>(this, attach_SaleQuoteTemplate, detach_SaleQuoteTemplate);
            _CategoryRegister = new NotifyingHashSet<PCategoryRegister>(this, attach_CategoryRegister, detach_CategoryRegister);
            // No cache entity is linked until one is assigned through the CategoryCache setter,
            // which also sets the back-reference.
            _CategoryCache = null;
            _CategoryBalance = new NotifyingHashSet<PCategoryBalance>(this, attach_CategoryBalance, detach_CategoryBalance);
        }

        /// <summary>
        /// EF only constructor
        /// </summary>
        public PCategory(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            // this() has already run, so the collections exist before the services are stored. The
            // forced-detection service is still null here and arrives only through SetServices.
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion

        #region Properties
        
        /// <summary>
        /// Database key. Its setter follows the same order as every scalar property: compare, raise
        /// changing, store, raise changed, force detection.
        /// </summary>
        [Key]
        [Mapped]
        [Column("RecordID")]
        public int RecordID
        {
            get { return _RecordID; }
            set
            {
                // Assigning 5 when RecordID is already 5 fails this test, so no events fire and no
                // detection is forced.
                if (_RecordID != value)
                {
                   SendPropertyChanging();
                   _RecordID = value;
                   SendPropertyChanged("RecordID");
                   ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Row-version concurrency token marked with Timestamp.
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                // The != here compares array references. A new array holding the same bytes still
                // counts as a change and raises both events.
                if (_ChangeCtr != value)
                {
                   SendPropertyChanging();
                   _ChangeCtr = value;
                   SendPropertyChanged("ChangeCtr");
                   ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// StringLength(255) is only metadata; the setter itself does not check length.
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("CategoryName")]
        public string CategoryName
        {
            get { return _CategoryName; }
            set
            {
                // String != compares by content, so assigning an equal string raises nothing. Null
                // and empty are treated as different values.
                if (_CategoryName != value)
                {
                   SendPropertyChanging();
                   _CategoryName = value;
                   SendPropertyChanged("CategoryName");
                   ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("CategoryDescription")]
        public string CategoryDescription
        {
            get { return _CategoryDescription; }
            set
            {
                if (_CategoryDescription != value)
                {
                   SendPropertyChanging();
                   _CategoryDescription = value;
                   SendPropertyChanged("CategoryDescription");
                   ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("CategoryNumber")]
        public string CategoryNumber
        {
            get { return _CategoryNumber; }
            set
            {
                if (_CategoryNumber != value)
                {
                   SendPropertyChanging();
                   _CategoryNumber = value;
                   SendPropertyChanged("CategoryNumber");
                   ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("IsInactive")]
        public bool IsInactive
        {
            get { return _IsInactive; }
            set
            {
                // A plain bool comparison: only a real flip from false to true, or back, raises
                // events.
                if (_IsInactive != value)
                {
                   SendPropertyChanging();
                   _IsInactive = value;
                   SendPropertyChanged("IsInactive");
                   ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [Column("UID")]
        public Guid? UID
        {
            get { return _UID; }
            set
            {
                // Lifted Guid? comparison: null to null counts as equal, and null to any Guid
                // counts as a change.
                if (_UID != value)
                {
                   SendPropertyChanging();
                   _UID = value;
                   SendPropertyChanged("UID");
                   ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Stored with SQL datetime column type, so the setter limits values to the SqlDateTime
        /// range.
        /// </summary>
        [Mapped]
        [Column("LastModified", TypeName = "datetime")]
        public DateTime LastModified
        {
            get { return _LastModified; }
            set
            {
                if (_LastModified != value)
                {
                   // The range is checked before SendPropertyChanging. A rejected value, such as
                   // DateTime.MinValue, which lies below SqlDateTime.MinValue, throws while the
                   // field and events stay untouched.
                   if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                   {
                      throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.INVALID_DATE, "Invalid Date", value);
                   }
                   SendPropertyChanging();
                   _LastModified = value;
                   SendPropertyChanged("LastModified");
                   ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Navigation name strings passed to Load must match the property names, since they are
        /// given as literals.
        /// </summary>
        [Mapped]
        public ICollection<PBankFeedRule> BankFeedRule
        {
            get
            {
                // Both calls are null-conditional. Without services, the getter simply returns
                // whatever the backing field currently holds.
                _LazyLoader?.Load(this, "BankFeedRule");
                // The load invoker receives the backing collection itself, after the lazy loader
                // has had its chance to fill it.
                _LoadInvoker?.Invoke(_BankFeedRule);
                return _BankFeedRule;
            }
            set
            {
                // Unlike scalar setters, there is no equality test and no PropertyChanging or
                // PropertyChanged event. Detection is still forced on every assignment, even of
                // the same instance.
                _BankFeedRule = value;
                (value as NotifyingHashSet<PBankFeedRule>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Same load-then-return getter and replace-then-inject setter as BankFeedRule.
        /// </summary>
        [Mapped]
        public ICollection<PBusinessEvent> BusinessEvent
        {
            get
            {
                _LazyLoader?.Load(this, "BusinessEvent");
                _LoadInvoker?.Invoke(_BusinessEvent);
                return _BusinessEvent;
            }
            set
            {
                _BusinessEvent = value;
                (value as NotifyingHashSet<PBusinessEvent>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PBusinessEventTemplate> BusinessEventTemplate
        {
            get
            {
                _LazyLoader?.Load(this, "BusinessEventTemplate");
                _LoadInvoker?.Invoke(_BusinessEventTemplate);
                return _BusinessEventTemplate;
            }
            set
            {
                _BusinessEventTemplate = value;
                (value as NotifyingHashSet<PBusinessEventTemplate>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PEmployeePaymentTemplate> EmployeePaymentTemplate
        {
            get
            {
                _LazyLoader?.Load(this, "EmployeePaymentTemplate");
                _LoadInvoker?.Invoke(_EmployeePaymentTemplate);
                return _EmployeePaymentTemplate;
            }
            set
            {
                _EmployeePaymentTemplate = value;
                (value as NotifyingHashSet<PEmployeePaymentTemplate>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PEmployeePayrollDetails> EmployeePayrollDetails
        {
            get
            {
                _LazyLoader?.Load(this, "EmployeePayrollDetails");
                _LoadInvoker?.Invoke(_EmployeePayrollDetails);
                return _EmployeePayrollDetails;
            }
            set
            {
                _EmployeePayrollDetails = value;
                (value as NotifyingHashSet<PEmployeePayrollDetails>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PNonFinancialInventoryEvent> NonFinancialInventoryEvent
        {
            get
            {
                _LazyLoader?.Load(this, "NonFinancialInventoryEvent");
                _LoadInvoker?.Invoke(_NonFinancialInventoryEvent);
                return _NonFinancialInventoryEvent;
            }
            set
            {
                // If a plain collection type is assigned instead of a NotifyingHashSet, the
                // as-cast yields null, and nothing is injected into it.
                _NonFinancialInventoryEvent = value;
                (value as NotifyingHashSet<PNonFinancialInventoryEvent>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PPurchaseOrder> PurchaseOrder
        {
            get
            {
                _LazyLoader?.Load(this, "PurchaseOrder");
                _LoadInvoker?.Invoke(_PurchaseOrder);
                return _PurchaseOrder;
            }
            set
            {
                _PurchaseOrder = value;
                (value as NotifyingHashSet<PPurchaseOrder>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PPurchaseOrderTemplate> PurchaseOrderTemplate
        {
            get
            {
                _LazyLoader?.Load(this, "PurchaseOrderTemplate");
                _LoadInvoker?.Invoke(_PurchaseOrderTemplate);
                return _PurchaseOrderTemplate;
            }
            set
            {
                _PurchaseOrderTemplate = value;
                (value as NotifyingHashSet<PPurchaseOrderTemplate>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PPurchaseQuote> PurchaseQuote
        {
            get
            {
                _LazyLoader?.Load(this, "PurchaseQuote");
                _LoadInvoker?.Invoke(_PurchaseQuote);
                return _PurchaseQuote;
            }
            set
            {
                _PurchaseQuote = value;
                (value as NotifyingHashSet<PPurchaseQuote>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PPurchaseQuoteTemplate> PurchaseQuoteTemplate
        {
            get
            {
                _LazyLoader?.Load(this, "PurchaseQuoteTemplate");
                _LoadInvoker?.Invoke(_PurchaseQuoteTemplate);
                return _PurchaseQuoteTemplate;
            }
            set
            {
                _PurchaseQuoteTemplate = value;
                (value as NotifyingHashSet<PPurchaseQuoteTemplate>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PSaleOrder> SaleOrder
        {
            get
            {
                _LazyLoader?.Load(this, "SaleOrder");
                _LoadInvoker?.Invoke(_SaleOrder);
                return _SaleOrder;
            }
            set
            {
                // Assigning null stores null, and the getter will then return null after its load
                // calls.
                _SaleOrder = value;
                (value as NotifyingHashSet<PSaleOrder>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PSaleOrderTemplate> SaleOrderTemplate
        {
            get
            {
                _LazyLoader?.Load(this, "SaleOrderTemplate");
                _LoadInvoker?.Invoke(_SaleOrderTemplate);
                return _SaleOrderTemplate;
            }
            set
            {
                _SaleOrderTemplate = value;
                (value as NotifyingHashSet<PSaleOrderTemplate>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PSaleQuote> SaleQuote
        {
            get
            {
                _LazyLoader?.Load(this, "SaleQuote");
                _LoadInvoker?.Invoke(_SaleQuote);
                return _SaleQuote;
            }
            set
            {
                _SaleQuote = value;
                (value as NotifyingHashSet<PSaleQuote>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PSaleQuoteTemplate> SaleQuoteTemplate
        {
            get
            {
                _LazyLoader?.Load(this, "SaleQuoteTemplate");
                _LoadInvoker?.Invoke(_SaleQuoteTemplate);
                return _SaleQuoteTemplate;
            }
            set
            {
                _SaleQuoteTemplate = value;
                (value as NotifyingHashSet<PSaleQuoteTemplate>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PCategoryRegister> CategoryRegister
        {
            get
            {
                _LazyLoader?.Load(this, "CategoryRegister");
                _LoadInvoker?.Invoke(_CategoryRegister);
                return _CategoryRegister;
            }
            set
            {
                _CategoryRegister = value;
                (value as NotifyingHashSet<PCategoryRegister>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// One-to-one navigation. Unlike the collections, its setter keeps both ends linked and
        /// raises change events.
        /// </summary>
        [Mapped]
        public PCategoryCache CategoryCache
        {
            get
            {
                _LazyLoader?.Load(this, "CategoryCache");
                // Passes the single referenced entity as an object rather than a collection; it
                // may be null.
                _LoadInvoker?.Invoke((object)_CategoryCache);
                return _CategoryCache;
            }
            set
            {
                // Reference comparison is used, so only a different instance counts as a change.
                // Example: with cache A linked and B assigned, changing is raised, the field is
                // nulled, A.Category is cleared, the field becomes B and B.Category is set to
                // this.
                PCategoryCache oldValue = _CategoryCache;
                if (!ReferenceEquals(oldValue, value))
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // The field is cleared before oldValue.Category is reset. Any call back
                        // into this setter during that step sees null already stored and stops at
                        // the reference check.
                        _CategoryCache = null;
                        oldValue.Category = null;
                    }
                    // The field is stored before value.Category is set, so a call back into this
                    // setter with this same value stops at the reference check.
                    _CategoryCache = value;
                    if (value != null)
                    {
                        value.Category = this;
                    }
                    // PropertyChanged runs only after both ends are linked, so listeners see the
                    // finished state.
                    SendPropertyChanged("CategoryCache");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public ICollection<PCategoryBalance> CategoryBalance
        {
            get
            {
                _LazyLoader?.Load(this, "CategoryBalance");
                _LoadInvoker?.Invoke(_CategoryBalance);
                return _CategoryBalance;
            }
            set
            {
                _CategoryBalance = value;
                (value as NotifyingHashSet<PCategoryBalance>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        #endregion

        #region Change notification

        /// <summary>
        /// Subscribers are excluded from serialization along with the event's backing field.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Always passes the shared empty-name args, not the name of the property being changed.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                // Raised with this entity as sender so listeners can identify the source.
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates a new args object per call carrying the given property name; with no
        /// subscribers nothing is allocated.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Association handlers

        /// <summary>
        /// Handler given to the BankFeedRule set. It raises changing on this category, then points
        /// the child's Category at this entity.
        /// </summary>
        private void attach_BankFeedRule(PBankFeedRule entity)
        {
            SendPropertyChanging();
            entity.Category = this;
        }

        /// <summary>
        /// Mirror of the attach handler: raises changing, then clears the child's back-reference to
        /// null.
        /// </summary>
        private void detach_BankFeedRule(PBankFeedRule entity)
        {
            SendPropertyChanging();
            entity.Category = null;
        }

        /// <summary>
        /// Every attach and detach pair below follows the same two steps for its own child type.
        /// </summary>
        private void attach_BusinessEvent(PBusinessEvent entity)
        {
            SendPropertyChanging();
            entity.Category = this;
        }

        private void detach_BusinessEvent(PBusinessEvent entity)
        {
            SendPropertyChanging();
            entity.Category = null;
        }

        private void attach_BusinessEventTemplate(PBusinessEventTemplate entity)
        {
            SendPropertyChanging();
            entity.Category = this;
        }

        private void detach_BusinessEventTemplate(PBusinessEventTemplate entity)
        {
            SendPropertyChanging();
            entity.Category = null;
        }

        private void attach_EmployeePaymentTemplate(PEmployeePaymentTemplate entity)
        {
            SendPropertyChanging();
            entity.Category = this;
        }

        private void detach_EmployeePaymentTemplate(PEmployeePaymentTemplate entity)
        {
            SendPropertyChanging();
            entity.Category = null;
        }

        private void attach_EmployeePayrollDetails(PEmployeePayrollDetails entity)
        {
            SendPropertyChanging();
            entity.Category = this;
        }

        private void detach_EmployeePayrollDetails(PEmployeePayrollDetails entity)
        {
            SendPropertyChanging();
            entity.Category = null;
        }

        private void attach_NonFinancialInventoryEvent(PNonFinancialInventoryEvent entity)
        {
            SendPropertyChanging();
            entity.Category = this;
        }

        private void detach_NonFinancialInventoryEvent(PNonFinancialInventoryEvent entity)
        {
            SendPropertyChanging();
            entity.Category = null;
        }

        private void attach_PurchaseOrder(PPurchaseOrder entity)
        {
            SendPropertyChanging();
            entity.Category = this;
        }

        private void detach_PurchaseOrder(PPurchaseOrder entity)
        {
            SendPropertyChanging();
            entity.Category = null;
        }

        private void attach_PurchaseOrderTemplate(PPurchaseOrderTemplate entity)
        {
            SendPropertyChanging();
            entity.Category = this;
        }

        private void detach_PurchaseOrderTemplate(PPurchaseOrderTemplate entity)
        {
            SendPropertyChanging();
            entity.Category = null;
        }

        private void attach_PurchaseQuote(PPurchaseQuote entity)
        {
            SendPropertyChanging();
            entity.Category = this;
        }

        private void detach_PurchaseQuote(PPurchaseQuote entity)
        {
            SendPropertyChanging();
            entity.Category = null;
        }

        private void attach_PurchaseQuoteTemplate(PPurchaseQuoteTemplate entity)
        {
            SendPropertyChanging();
            entity.Category = this;
        }

        private void detach_PurchaseQuoteTemplate(PPurchaseQuoteTemplate entity)
        {
            SendPropertyChanging();
            entity.Category = null;
        }

        private void attach_SaleOrder(PSaleOrder entity)
        {
            SendPropertyChanging();
            entity.Category = this;
        }

        private void detach_SaleOrder(PSaleOrder entity)
        {
            SendPropertyChanging();
            entity.Category = null;
        }

        private void attach_SaleOrderTemplate(PSaleOrderTemplate entity)
        {
            SendPropertyChanging();
            entity.Category = this;
        }

        private void detach_SaleOrderTemplate(PSaleOrderTemplate entity)
        {
            SendPropertyChanging();
            entity.Category = null;
        }

        private void attach_SaleQuote(PSaleQuote entity)
        {
            SendPropertyChanging();
            entity.Category = this;
        }

        private void detach_SaleQuote(PSaleQuote entity)
        {
            SendPropertyChanging();
            entity.Category = null;
        }

        private void attach_SaleQuoteTemplate(PSaleQuoteTemplate entity)
        {
            SendPropertyChanging();
            entity.Category = this;
        }

        private void detach_SaleQuoteTemplate(PSaleQuoteTemplate entity)
        {
            SendPropertyChanging();
            entity.Category = null;
        }

        /// <summary>
        /// Register entries are linked to the category the same way as orders and quotes.
        /// </summary>
        private void attach_CategoryRegister(PCategoryRegister entity)
        {
            SendPropertyChanging();
            entity.Category = this;
        }

        private void detach_CategoryRegister(PCategoryRegister entity)
        {
            SendPropertyChanging();
            entity.Category = null;
        }

        /// <summary>
        /// Last collection handler pair, for balance entries.
        /// </summary>
        private void attach_CategoryBalance(PCategoryBalance entity)
        {
            SendPropertyChanging();
            entity.Category = this;
        }

        /// <summary>
        /// Neither attach nor detach raises PropertyChanged or forces detection itself.
        /// </summary>
        private void detach_CategoryBalance(PCategoryBalance entity)
        {
            SendPropertyChanging();
            entity.Category = null;
        }

        #endregion

        #region IEntityServices implementation

        /// <summary>
        /// Returns the key field directly, skipping the property getter; the value is the same as
        /// RecordID.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return _RecordID; }
        }

        /// <summary>
        /// Each factory is called only when its field is null. Services already set by the EF
        /// constructor, or by an earlier call, are kept. Example: after the EF constructor, only
        /// forceDetectChanges() is invoked.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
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

        /// <summary>
        /// Drops all three services. Afterwards getters return fields without loading and setters
        /// skip forced detection, and a later SetServices fills all three again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Called by every mapped setter after its change events; a no-op when no service is set.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Writes the key field directly, so no PropertyChanging or PropertyChanged event fires and
        /// detection is not forced.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }
        
        #endregion
    }
}
