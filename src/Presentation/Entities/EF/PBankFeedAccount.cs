/*
 * Maps one row of the BankFeedAccount table and keeps its two parent links and its child set
 * consistent in memory. Scalar setters share one pattern: return on an equal value, raise
 * PropertyChanging, store, raise PropertyChanged, then request change detection; the two datetime
 * setters first reject values outside the SqlDateTime range. The Account and Bank setters move
 * this entity from the old parent's BankFeedAccount collection to the new one and copy the
 * parent's RealId into AccountId or BankId. The BankFeedEvent set is created with callbacks that
 * point each event back here, and loading and change-detection services arrive through the
 * constructor or SetServices.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlTypes;

    /// <summary>
    /// The service fields and event backing fields are NonSerialized, so a deserialized copy starts
    /// with no listeners and no services until SetServices is called.
    /// </summary>
    [System.Serializable]
    [Table("BankFeedAccount")]
    public class PBankFeedAccount : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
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
                // ResetEntityId writes the backing field directly and bypasses this check and its
                // events.
                if (this._RecordID != value)
                {
                    SendPropertyChanging();
                    this._RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private int _RecordID;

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
                // Byte arrays are compared by reference here, so a new array with identical bytes
                // still raises both events and requests change detection.
                if (this._ChangeCtr != value)
                {
                    SendPropertyChanging();
                    this._ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private byte[] _ChangeCtr;

        /// <summary>
        /// This setter only writes the id; it leaves the Account navigation as it is, while the
        /// Account setter writes the backing field directly and raises no AccountId events.
        /// </summary>
        [Mapped]
        [Column("AccountId")]
        public int? AccountId
        {
            get
            {
                return this._AccountId;
            }
            set
            {
                if (this._AccountId != value)
                {
                    SendPropertyChanging();
                    this._AccountId = value;
                    SendPropertyChanged("AccountId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private int? _AccountId;

        /// <summary>
        /// Like AccountId, setting this id does not change the Bank navigation, and the Bank setter
        /// overwrites it without raising BankId events.
        /// </summary>
        [Mapped]
        [Column("BankId")]
        public int? BankId
        {
            get
            {
                return this._BankId;
            }
            set
            {
                if (this._BankId != value)
                {
                    SendPropertyChanging();
                    this._BankId = value;
                    SendPropertyChanged("BankId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private int? _BankId;

        /// <summary>
        /// StringLength informs EF Core's column length; the setter itself stores longer strings
        /// without checking.
        /// </summary>
        [Mapped]
        [Column("TranslatorAccountId")]
        [StringLength(255)]
        public string TranslatorAccountId
        {
            get
            {
                return this._TranslatorAccountId;
            }
            set
            {
                if (this._TranslatorAccountId != value)
                {
                    SendPropertyChanging();
                    this._TranslatorAccountId = value;
                    SendPropertyChanged("TranslatorAccountId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private string _TranslatorAccountId;

        [Mapped]
        [Column("BankAccountName")]
        [StringLength(255)]
        public string BankAccountName
        {
            get
            {
                return this._BankAccountName;
            }
            set
            {
                if (this._BankAccountName != value)
                {
                    SendPropertyChanging();
                    this._BankAccountName = value;
                    SendPropertyChanged("BankAccountName");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private string _BankAccountName;

        [Mapped]
        [Column("BankNumber")]
        [StringLength(255)]
        public string BankNumber
        {
            get
            {
                return this._BankNumber;
            }
            set
            {
                if (this._BankNumber != value)
                {
                    SendPropertyChanging();
                    this._BankNumber = value;
                    SendPropertyChanged("BankNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private string _BankNumber;

        [Mapped]
        [Column("BankAccountNumber")]
        [StringLength(255)]
        public string BankAccountNumber
        {
            get
            {
                return this._BankAccountNumber;
            }
            set
            {
                if (this._BankAccountNumber != value)
                {
                    SendPropertyChanging();
                    this._BankAccountNumber = value;
                    SendPropertyChanged("BankAccountNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private string _BankAccountNumber;

        [Mapped]
        [Column("BankAccountType")]
        [StringLength(255)]
        public string BankAccountType
        {
            get
            {
                return this._BankAccountType;
            }
            set
            {
                if (this._BankAccountType != value)
                {
                    SendPropertyChanging();
                    this._BankAccountType = value;
                    SendPropertyChanged("BankAccountType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private string _BankAccountType;

        [Mapped]
        [Column("BankCurrencyCode")]
        [StringLength(255)]
        public string BankCurrencyCode
        {
            get
            {
                return this._BankCurrencyCode;
            }
            set
            {
                if (this._BankCurrencyCode != value)
                {
                    SendPropertyChanging();
                    this._BankCurrencyCode = value;
                    SendPropertyChanged("BankCurrencyCode");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private string _BankCurrencyCode;

        /// <summary>
        /// The setter does not check the length of three, so a longer code is held in memory as
        /// given.
        /// </summary>
        [Mapped]
        [Column("CountryCode")]
        [StringLength(3)]
        public string CountryCode
        {
            get
            {
                return this._CountryCode;
            }
            set
            {
                if (this._CountryCode != value)
                {
                    SendPropertyChanging();
                    this._CountryCode = value;
                    SendPropertyChanged("CountryCode");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private string _CountryCode;

        /// <summary>
        /// Null, true and false are three distinct states; moving from null to false counts as a
        /// change and raises both events.
        /// </summary>
        [Mapped]
        [Column("BankAccountFieldPartiallyHeld")]
        public bool? BankAccountFieldPartiallyHeld
        {
            get
            {
                return this._BankAccountFieldPartiallyHeld;
            }
            set
            {
                if (this._BankAccountFieldPartiallyHeld != value)
                {
                    SendPropertyChanging();
                    this._BankAccountFieldPartiallyHeld = value;
                    SendPropertyChanged("BankAccountFieldPartiallyHeld");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private bool? _BankAccountFieldPartiallyHeld;

        [Mapped]
        [Column("RegistrationStatus")]
        [StringLength(255)]
        public string RegistrationStatus
        {
            get
            {
                return this._RegistrationStatus;
            }
            set
            {
                if (this._RegistrationStatus != value)
                {
                    SendPropertyChanging();
                    this._RegistrationStatus = value;
                    SendPropertyChanged("RegistrationStatus");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private string _RegistrationStatus;

        [Mapped]
        [Column("RegistrationStatusLastUpdate", TypeName = "datetime")]
        public DateTime? RegistrationStatusLastUpdate
        {
            get
            {
                return this._RegistrationStatusLastUpdate;
            }
            set
            {
                // The range check runs only when the value differs, so an out-of-range value
                // already in the field is never rechecked, and null always passes.
                if (this._RegistrationStatusLastUpdate != value)
                {
                    // SqlDateTime spans a narrower range than DateTime; DateTime.MinValue, for
                    // example, is below SqlDateTime.MinValue and throws HuxleyDataException with
                    // InvalidDate before any event is raised or the field changes.
                    if (value.HasValue && (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue))
                        throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", new object[] { value });
                    SendPropertyChanging();
                    this._RegistrationStatusLastUpdate = value;
                    SendPropertyChanged("RegistrationStatusLastUpdate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private DateTime? _RegistrationStatusLastUpdate;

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
                // Nullable Guid comparison treats null and Guid.Empty as different values.
                if (this._UID != value)
                {
                    SendPropertyChanging();
                    this._UID = value;
                    SendPropertyChanged("UID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private Guid? _UID;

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
                // The field starts at DateTime.MinValue, which is out of range but never checked,
                // because assigning that same value returns here before the check.
                if (this._LastModified != value)
                {
                    // Any value below SqlDateTime.MinValue or above SqlDateTime.MaxValue throws,
                    // leaving the old value and raising no events.
                    if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
                        throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", new object[] { value });
                    SendPropertyChanging();
                    this._LastModified = value;
                    SendPropertyChanged("LastModified");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private DateTime _LastModified;

        [Mapped]
        [Column("IsLinkedAccountAutoCreated")]
        public bool IsLinkedAccountAutoCreated
        {
            get
            {
                return this._IsLinkedAccountAutoCreated;
            }
            set
            {
                if (this._IsLinkedAccountAutoCreated != value)
                {
                    SendPropertyChanging();
                    this._IsLinkedAccountAutoCreated = value;
                    SendPropertyChanged("IsLinkedAccountAutoCreated");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private bool _IsLinkedAccountAutoCreated;

        [Mapped]
        public PAccount Account
        {
            get
            {
                // Each read asks the lazy loader to load the Account navigation by name before the
                // field is returned.
                if (_LazyLoader != null) _LazyLoader.Load(this, "Account");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(this._Account);
                return this._Account;
            }
            set
            {
                var prev = this._Account;
                // Reference comparison ends the re-entrant calls that the parent collections can
                // make back into this setter with the same parent.
                if (!ReferenceEquals(prev, value))
                {
                    SendPropertyChanging();
                    if (prev != null)
                    {
                        // Clearing the field before Remove means any call back into this setter
                        // with null during Remove finds prev already null and returns at once.
                        this._Account = null;
                        prev.BankFeedAccount.Remove(this);
                    }
                    // Storing the new parent before Add lets a re-entrant Account = value during
                    // Add hit the ReferenceEquals check and stop.
                    this._Account = value;
                    if (value != null)
                    {
                        value.BankFeedAccount.Add(this);
                        // Copies the parent's RecordID, e.g. an account with RecordID 42 gives
                        // AccountId 42, while one whose RecordID is still 0 gives 0; no AccountId
                        // events are raised for this write.
                        this._AccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Detaching from any account also clears the foreign key, so AccountId and
                        // Account stay in step.
                        this._AccountId = null;
                    }
                    // Only the Account name is reported as changed, even though AccountId changed
                    // as well.
                    SendPropertyChanged("Account");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private PAccount _Account;

        [Mapped]
        public PBank Bank
        {
            get
            {
                // Each read asks the lazy loader to load the Bank navigation before the field is
                // returned.
                if (_LazyLoader != null) _LazyLoader.Load(this, "Bank");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(this._Bank);
                return this._Bank;
            }
            set
            {
                var prev = this._Bank;
                // Example moving from bank A to bank B: the field is cleared, this entity is
                // removed from A's set, the field becomes B, this entity is added to B's set, and
                // BankId takes B's RecordID.
                if (!ReferenceEquals(prev, value))
                {
                    SendPropertyChanging();
                    if (prev != null)
                    {
                        // If A's set calls PBank.detach_BankFeedAccount, that sets Bank to null;
                        // prev is then null, so ReferenceEquals matches and the nested call
                        // returns.
                        this._Bank = null;
                        prev.BankFeedAccount.Remove(this);
                    }
                    this._Bank = value;
                    if (value != null)
                    {
                        // If B's set calls PBank.attach_BankFeedAccount, that raises
                        // PropertyChanging on B and sets Bank to B, which already matches the
                        // field and returns.
                        value.BankFeedAccount.Add(this);
                        // BankId is written to the field directly, so no BankId events are raised
                        // and a bank with RecordID 0 gives BankId 0.
                        this._BankId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._BankId = null;
                    }
                    SendPropertyChanged("Bank");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        private PBank _Bank;

        [Mapped]
        public ICollection<PBankFeedEvent> BankFeedEvent
        {
            get
            {
                // Each read asks the lazy loader to load the BankFeedEvent navigation before the
                // collection is returned.
                if (_LazyLoader != null) _LazyLoader.Load(this, "BankFeedEvent");
                if (_LoadInvoker != null) _LoadInvoker.Invoke(this._BankFeedEvent);
                return this._BankFeedEvent;
            }
            set
            {
                // Replacing the set raises no property events; only a NotifyingHashSet gets
                // services injected, and it keeps whatever callbacks it was built with.
                this._BankFeedEvent = value;
                if (value is NotifyingHashSet<PBankFeedEvent> notifyingHashSet) notifyingHashSet.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        private ICollection<PBankFeedEvent> _BankFeedEvent;

        public PBankFeedAccount()
        {
            // Both parent links start unset, so the first assignment to Account or Bank has no old
            // parent to remove from.
            this._Account = null;
            this._Bank = null;
            // The set receives this entity plus the attach and detach callbacks that point each
            // event's BankFeedAccount here or clear it.
            this._BankFeedEvent = new NotifyingHashSet<PBankFeedEvent>(this, this.attach_BankFeedEvent, this.detach_BankFeedEvent);
        }

        /// <summary>
        /// EF Core can bind an ILazyLoader through this constructor; SetServices later leaves these
        /// two services in place because it fills only null slots.
        /// </summary>
        public PBankFeedAccount(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// Parent setters copy this value into foreign-key fields, as the Bank setter here does
        /// with PBank's RealId.
        /// </summary>
        int IEntityServices.RealId => this._RecordID;

        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Uses the shared empty-name args, so the changing event does not identify the property.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Raises PropertyChanging on this account before pointing the event's BankFeedAccount
        /// here.
        /// </summary>
        private void attach_BankFeedEvent(PBankFeedEvent entity)
        {
            this.SendPropertyChanging();
            entity.BankFeedAccount = this;
        }

        /// <summary>
        /// Raises PropertyChanging on this account before clearing the event's BankFeedAccount.
        /// </summary>
        private void detach_BankFeedEvent(PBankFeedEvent entity)
        {
            this.SendPropertyChanging();
            entity.BankFeedAccount = null;
        }

        /// <summary>
        /// Each factory is invoked only when its slot is null, so constructor-supplied services are
        /// kept.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null) _LazyLoader = lazyLoader.Invoke();
            if (_LoadInvoker == null) _LoadInvoker = loadInvoker.Invoke();
            if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges.Invoke();
        }

        /// <summary>
        /// Once cleared, getters stop loading navigations and setters' change-detection requests do
        /// nothing until SetServices runs again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// With no service set, this call does nothing, so setters work on a detached entity
        /// without failing here.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            _ForceDetectChanges?.ForceDetectChanges();
        }

        /// <summary>
        /// Writes the backing field directly, so no events are raised and no change detection is
        /// requested.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = default(int);
        }

        /// <summary>
        /// One static args instance is shared by every PBankFeedAccount, avoiding an allocation per
        /// change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
    }
}
