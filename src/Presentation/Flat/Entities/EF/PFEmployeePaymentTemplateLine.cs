/*
 * Represents one row of the EmployeePaymentTemplateLine table as an Entity Framework Core entity.
 * Its setters act only on a real change, and then raise PropertyChanging, store the value, raise
 * PropertyChanged and ask an injected detector to force change detection. Decimal and date setters
 * reject values that do not fit the SQL column before any event is raised or anything is stored.
 * Each reference setter keeps three things in step: its backing field, the matching inverse
 * collection on the related entity, and the foreign-key field copied from that entity's RealId.
 * The job-allocation set is built with attach and detach callbacks that set or clear each
 * allocation's back-reference to this line. Lazy loading, load invoking and change forcing all go
 * through services that arrive by constructor or SetServices and are dropped by ClearServices, and
 * while those services are null these steps do nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// Marked serializable, while the service fields and the event backing fields carry
    /// NonSerialized, so a serialized copy holds data and relation fields but no loader, detector
    /// or subscribers.
    /// </summary>
    [System.Serializable]
    [System.ComponentModel.DataAnnotations.Schema.Table("EmployeePaymentTemplateLine")]
    public class PFEmployeePaymentTemplateLine : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// Primary key, returned by IEntityServices.RealId; related entities copy it into their own
        /// foreign-key fields when they are linked to this line.
        /// </summary>
        private int _RecordID;
        private byte[]? _ChangeCtr;
        private int _Type;
        private decimal? _Amount;
        private decimal? _Hours;
        private DateTime? _StartDate;
        private DateTime? _EndDate;
        private string? _Notes;
        /// <summary>
        /// Required foreign keys are plain int and hold 0 when the matching navigation is cleared;
        /// the optional ones (AccountId, ExpenseAccountId, EntitlementPayrollCategoryId) are int?
        /// and hold null instead.
        /// </summary>
        private int _EmployeePaymentTemplateId;
        private int? _AccountId;
        private int _PayrollCategoryId;
        private int? _ExpenseAccountId;
        private int? _EntitlementPayrollCategoryId;
        /// <summary>
        /// Read through the navigation getters, which may lazy-load first; the navigation setters
        /// write these fields directly.
        /// </summary>
        private PFEmployeePaymentTemplate? _EmployeePaymentTemplate;
        private PFAccount? _Account;
        private PFPayrollCategory? _PayrollCategory;
        private PFAccount? _ExpenseAccount;
        private PFPayrollCategory? _EntitlementPayrollCategory;
        private ICollection<PFEmployeePaymentTemplateLineJobAllocation>? _EmployeePaymentTemplateLineJobAllocation;
        /// <summary>
        /// Services are not serialized and are supplied per context; while they are null, the
        /// lazy-load, load-invoke and change-forcing steps are skipped.
        /// </summary>
        [System.NonSerialized]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader? _LazyLoader;
        [System.NonSerialized]
        protected ILoadInvoker? _LoadInvoker;
        [System.NonSerialized]
        protected IForceDetectChanges? _ForceDetectChanges;
        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get => _RecordID;
            set
            {
                // A same-value assignment returns at once, so no events fire and no change
                // detection is forced; every scalar setter below repeats the order Changing,
                // store, Changed, ForceDetectChanges.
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
        /// EF Core treats a [Timestamp] property as a row-version concurrency token that the
        /// database fills in.
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[]? ChangeCtr
        {
            get => _ChangeCtr;
            set
            {
                // Arrays are compared by reference, so assigning a new array with the same bytes
                // still counts as a change and raises both events.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        [Column("Type")]
        public int Type
        {
            get => _Type;
            set
            {
                if (_Type != value)
                {
                    SendPropertyChanging();
                    _Type = value;
                    SendPropertyChanged("Type");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        [Column("Amount")]
        public decimal? Amount
        {
            get => _Amount;
            set
            {
                if (_Amount != value)
                {
                    // Null skips the range check and is stored as is.
                    if (value.HasValue)
                    {
                        try
                        {
                            // Used only as a range check against a decimal(19,6) column: the
                            // converted result is discarded and the unrounded value is stored.
                            // With 6 decimal places only 13 integer digits remain, so a value such
                            // as 12345678901234 (14 digits) fails here.
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            // Any failure in the conversion is wrapped as DataTypeMismatch, and
                            // because the check runs before SendPropertyChanging, a rejected value
                            // leaves the field and listeners untouched.
                            throw new HuxleyDataException(ExceptionCodes.DataTypeMismatch, ex);
                        }
                    }
                    SendPropertyChanging();
                    _Amount = value;
                    SendPropertyChanged("Amount");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        [Column("Hours")]
        public decimal? Hours
        {
            get => _Hours;
            set
            {
                if (_Hours != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            // Same decimal(19,6) check as Amount, with the same rejection before
                            // any event is raised.
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.DataTypeMismatch, ex);
                        }
                    }
                    SendPropertyChanging();
                    _Hours = value;
                    SendPropertyChanged("Hours");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        [Column("StartDate", TypeName = "datetime")]
        public DateTime? StartDate
        {
            get => _StartDate;
            set
            {
                // This is a lifted nullable comparison, so null against null counts as equal and
                // clearing an already empty date does nothing.
                if (!(_StartDate == value))
                {
                    {
                        // A comparison with a null value is false, so null passes both checks. A
                        // non-null value outside the SQL datetime range, such as
                        // default(DateTime), is rejected with the value attached before any event
                        // fires.
                        if (value < ((DateTime)SqlDateTime.MinValue))
                        {
                            throw new HuxleyDataException(ExceptionCodes.DataTypeMismatch, "Invalid Date", new object?[1]
                                {
                                    value
                                });
                        }
                        if (value > ((DateTime)SqlDateTime.MaxValue))
                        {
                            throw new HuxleyDataException(ExceptionCodes.DataTypeMismatch, "Invalid Date", new object?[1]
                                {
                                    value
                                });
                        }
                    }
                    SendPropertyChanging();
                    _StartDate = value;
                    SendPropertyChanged("StartDate");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        [Column("EndDate", TypeName = "datetime")]
        public DateTime? EndDate
        {
            get => _EndDate;
            set
            {
                if (!(_EndDate == value))
                {
                    {
                        // Same SQL datetime range check as StartDate.
                        if (value < ((DateTime)SqlDateTime.MinValue))
                        {
                            throw new HuxleyDataException(ExceptionCodes.DataTypeMismatch, "Invalid Date", new object?[1]
                                {
                                    value
                                });
                        }
                        if (value > ((DateTime)SqlDateTime.MaxValue))
                        {
                            throw new HuxleyDataException(ExceptionCodes.DataTypeMismatch, "Invalid Date", new object?[1]
                                {
                                    value
                                });
                        }
                    }
                    SendPropertyChanging();
                    _EndDate = value;
                    SendPropertyChanged("EndDate");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        [StringLength(255)]
        [Column("Notes")]
        public string? Notes
        {
            get => _Notes;
            set
            {
                // The 255 limit is only an annotation; this setter stores longer strings without
                // checking their length.
                if (_Notes != value)
                {
                    SendPropertyChanging();
                    _Notes = value;
                    SendPropertyChanged("Notes");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        [Column("EmployeePaymentTemplateId")]
        public int EmployeePaymentTemplateId
        {
            get => _EmployeePaymentTemplateId;
            set
            {
                // Writing the id directly does not touch _EmployeePaymentTemplate or any
                // template's line collection.
                if (_EmployeePaymentTemplateId != value)
                {
                    SendPropertyChanging();
                    _EmployeePaymentTemplateId = value;
                    SendPropertyChanged("EmployeePaymentTemplateId");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        [Column("AccountId")]
        public int? AccountId
        {
            get => _AccountId;
            set
            {
                if (_AccountId != value)
                {
                    SendPropertyChanging();
                    _AccountId = value;
                    SendPropertyChanged("AccountId");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        [Column("PayrollCategoryId")]
        public int PayrollCategoryId
        {
            get => _PayrollCategoryId;
            set
            {
                if (_PayrollCategoryId != value)
                {
                    SendPropertyChanging();
                    _PayrollCategoryId = value;
                    SendPropertyChanged("PayrollCategoryId");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        [Column("ExpenseAccountId")]
        public int? ExpenseAccountId
        {
            get => _ExpenseAccountId;
            set
            {
                if (_ExpenseAccountId != value)
                {
                    SendPropertyChanging();
                    _ExpenseAccountId = value;
                    SendPropertyChanged("ExpenseAccountId");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        [Column("EntitlementPayrollCategoryId")]
        public int? EntitlementPayrollCategoryId
        {
            get => _EntitlementPayrollCategoryId;
            set
            {
                if (_EntitlementPayrollCategoryId != value)
                {
                    SendPropertyChanging();
                    _EntitlementPayrollCategoryId = value;
                    SendPropertyChanged("EntitlementPayrollCategoryId");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        public PFEmployeePaymentTemplate? EmployeePaymentTemplate
        {
            get
            {
                // Asks the lazy loader to fill the navigation, then hands the field's current
                // value to the load invoker; with neither service set, the getter just returns the
                // field.
                _LazyLoader?.Load(this, "EmployeePaymentTemplate");
                _LoadInvoker?.Invoke(_EmployeePaymentTemplate);
                return _EmployeePaymentTemplate;
            }
            set
            {
                PFEmployeePaymentTemplate? val = _EmployeePaymentTemplate;
                // Reference identity, not Equals, decides whether anything changed.
                if (!ReferenceEquals(value, val))
                {
                    SendPropertyChanging();
                    if (val != null)
                    {
                        // The field is cleared before the line is removed from the old template's
                        // collection. If that removal calls back into this setter with null, the
                        // identity check sees no change and returns instead of recursing.
                        _EmployeePaymentTemplate = null;
                        val.EmployeePaymentTemplateLine.Remove(this);
                    }
                    // Set before the line is added to the new collection for the same reason: a
                    // callback that assigns this same template finds it already in place.
                    _EmployeePaymentTemplate = value;
                    if (value != null)
                    {
                        value.EmployeePaymentTemplateLine.Add(this);
                        // Copies the template's RecordID, so 42 becomes _EmployeePaymentTemplateId
                        // 42, and an unsaved template still at 0 gives 0. The field is written
                        // directly, so no separate notification is raised for
                        // EmployeePaymentTemplateId.
                        _EmployeePaymentTemplateId = (value as IEntityServices).RealId;
                    }
                    else
                    {
                        // The required key cannot be null, so 0 marks that no template is set.
                        _EmployeePaymentTemplateId = 0;
                    }
                    SendPropertyChanged("EmployeePaymentTemplate");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        public PFAccount? Account
        {
            get
            {
                _LazyLoader?.Load(this, "Account");
                _LoadInvoker?.Invoke(_Account);
                return _Account;
            }
            set
            {
                PFAccount? val = _Account;
                if (!ReferenceEquals(value, val))
                {
                    SendPropertyChanging();
                    if (val != null)
                    {
                        _Account = null;
                        val.EmployeePaymentTemplateLine.Remove(this);
                    }
                    _Account = value;
                    if (value != null)
                    {
                        value.EmployeePaymentTemplateLine.Add(this);
                        // Same pattern as EmployeePaymentTemplate, except that the optional key
                        // becomes null rather than 0 when the account is cleared.
                        _AccountId = (value as IEntityServices).RealId;
                    }
                    else
                    {
                        _AccountId = null;
                    }
                    SendPropertyChanged("Account");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        public PFPayrollCategory? PayrollCategory
        {
            get
            {
                _LazyLoader?.Load(this, "PayrollCategory");
                _LoadInvoker?.Invoke(_PayrollCategory);
                return _PayrollCategory;
            }
            set
            {
                PFPayrollCategory? val = _PayrollCategory;
                if (!ReferenceEquals(value, val))
                {
                    SendPropertyChanging();
                    if (val != null)
                    {
                        _PayrollCategory = null;
                        val.EmployeePaymentTemplateLine.Remove(this);
                    }
                    _PayrollCategory = value;
                    if (value != null)
                    {
                        value.EmployeePaymentTemplateLine.Add(this);
                        _PayrollCategoryId = (value as IEntityServices).RealId;
                    }
                    else
                    {
                        _PayrollCategoryId = 0;
                    }
                    SendPropertyChanged("PayrollCategory");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Uses the same PFAccount type as Account but is tracked in the account's
        /// EmployeePaymentTemplateLine_Account1 collection, which keeps the two relations separate.
        /// A line that uses one account for both appears in both collections.
        /// </summary>
        [Mapped]
        public PFAccount? ExpenseAccount
        {
            get
            {
                _LazyLoader?.Load(this, "ExpenseAccount");
                _LoadInvoker?.Invoke(_ExpenseAccount);
                return _ExpenseAccount;
            }
            set
            {
                PFAccount? val = _ExpenseAccount;
                if (!ReferenceEquals(value, val))
                {
                    SendPropertyChanging();
                    if (val != null)
                    {
                        _ExpenseAccount = null;
                        val.EmployeePaymentTemplateLine_Account1.Remove(this);
                    }
                    _ExpenseAccount = value;
                    if (value != null)
                    {
                        value.EmployeePaymentTemplateLine_Account1.Add(this);
                        _ExpenseAccountId = (value as IEntityServices).RealId;
                    }
                    else
                    {
                        _ExpenseAccountId = null;
                    }
                    SendPropertyChanged("ExpenseAccount");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// A second link to PFPayrollCategory, tracked in
        /// EmployeePaymentTemplateLine_PayrollCategory1 so it stays apart from PayrollCategory; its
        /// optional key is cleared to null.
        /// </summary>
        [Mapped]
        public PFPayrollCategory? EntitlementPayrollCategory
        {
            get
            {
                _LazyLoader?.Load(this, "EntitlementPayrollCategory");
                _LoadInvoker?.Invoke(_EntitlementPayrollCategory);
                return _EntitlementPayrollCategory;
            }
            set
            {
                PFPayrollCategory? val = _EntitlementPayrollCategory;
                if (!ReferenceEquals(value, val))
                {
                    SendPropertyChanging();
                    if (val != null)
                    {
                        _EntitlementPayrollCategory = null;
                        val.EmployeePaymentTemplateLine_PayrollCategory1.Remove(this);
                    }
                    _EntitlementPayrollCategory = value;
                    if (value != null)
                    {
                        value.EmployeePaymentTemplateLine_PayrollCategory1.Add(this);
                        _EntitlementPayrollCategoryId = (value as IEntityServices).RealId;
                    }
                    else
                    {
                        _EntitlementPayrollCategoryId = null;
                    }
                    SendPropertyChanged("EntitlementPayrollCategory");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        public ICollection<PFEmployeePaymentTemplateLineJobAllocation>? EmployeePaymentTemplateLineJobAllocation
        {
            get
            {
                _LazyLoader?.Load(this, "EmployeePaymentTemplateLineJobAllocation");
                _LoadInvoker?.Invoke(_EmployeePaymentTemplateLineJobAllocation);
                return _EmployeePaymentTemplateLineJobAllocation;
            }
            set
            {
                // Replaces the set without raising PropertyChanging or PropertyChanged. Only a
                // NotifyingHashSet gets this entity's services injected; any other collection is
                // stored as given.
                _EmployeePaymentTemplateLineJobAllocation = value;
                (value as NotifyingHashSet<PFEmployeePaymentTemplateLineJobAllocation>)?.InjectEntityServices(this);
                (this as IEntityServices).ForceDetectChanges();
            }
        }
        /// <summary>
        /// Explicit interface member that related entities' setters read to copy this line's key.
        /// </summary>
        int IEntityServices.RealId => _RecordID;
        public PFEmployeePaymentTemplateLine()
        {
            _EmployeePaymentTemplate = null;
            _Account = null;
            _PayrollCategory = null;
            _ExpenseAccount = null;
            _EntitlementPayrollCategory = null;
            // The set receives this line as its owner, plus the attach and detach callbacks
            // defined below.
            _EmployeePaymentTemplateLineJobAllocation = new NotifyingHashSet<PFEmployeePaymentTemplateLineJobAllocation>(this, attach_EmployeePaymentTemplateLineJobAllocation, detach_EmployeePaymentTemplateLineJobAllocation);
        }
        /// <summary>
        /// Stores the loader and invoker. _ForceDetectChanges stays null until SetServices supplies
        /// it, so until then setters force no detection.
        /// </summary>
        public PFEmployeePaymentTemplateLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        /// <summary>
        /// One shared instance with no property name is passed on every PropertyChanging call, so
        /// listeners learn that something will change but not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        /// <summary>
        /// Event backing fields are NonSerialized so subscribers do not travel with a serialized
        /// copy.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangingEventHandler? PropertyChanging;
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler? PropertyChanged;
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging.Invoke(this, emptyChangingEventArgs);
            }
        }
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        private void attach_EmployeePaymentTemplateLineJobAllocation(PFEmployeePaymentTemplateLineJobAllocation entity)
        {
            SendPropertyChanging();
            // Assigning the back-reference runs the allocation's EmployeePaymentTemplateLine
            // setter, which also copies this line's RecordID into the allocation's
            // EmployeePaymentTemplateLineId.
            entity.EmployeePaymentTemplateLine = this;
        }
        private void detach_EmployeePaymentTemplateLineJobAllocation(PFEmployeePaymentTemplateLineJobAllocation entity)
        {
            SendPropertyChanging();
            // Clearing the back-reference makes the allocation's setter reset its
            // EmployeePaymentTemplateLineId to 0.
            entity.EmployeePaymentTemplateLine = null;
        }
        void IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader?> lazyLoader, Func<ILoadInvoker?> loadInvoker, Func<IForceDetectChanges?> forceDetectChanges)
        {
            // Each factory is called only for a slot that is still null, so services given to the
            // constructor or to an earlier call are kept.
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
            // After this, getters no longer lazy-load and setters no longer force change detection
            // until SetServices runs again.
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }
        void IEntityServices.ResetEntityId()
        {
            // Sets the key to 0 directly, with no events and no forced detection; related entities
            // that already copied the old id keep it.
            _RecordID = 0;
        }
    }
}
