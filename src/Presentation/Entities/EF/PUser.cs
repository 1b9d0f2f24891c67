/*
 * Maps a row of the User table to an Entity Framework entity that tells listeners and an injected
 * change-detection service about each change made through its properties. Scalar setters skip
 * equal values, check date columns against the SQL datetime range, raise PropertyChanging, store
 * the value, raise PropertyChanged and then call ForceDetectChanges. Navigation getters first hand
 * the navigation to the lazy loader and the load invoker, then return the backing field.
 * Collection fields start as NotifyingHashSet instances wired to attach_ and detach_ callbacks
 * that set or clear each child's back reference to this user. The loader, invoker and detector
 * come from the second constructor or SetServices and are dropped by ClearServices; while one is
 * missing, the calls that use it do nothing.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlTypes;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;

    /// <summary>
    /// Serializable is paired with NonSerialized on the three service fields and both event fields,
    /// so a copy made by the formatter carries no loader, invoker, detector or subscribers until
    /// SetServices runs on it again.
    /// </summary>
    [Serializable]
    [Table("User")]
    public class PUser : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices, IPresentationTable
    {
        /// <summary>
        /// One shared instance with an empty property name is sent with every PropertyChanging, so
        /// those listeners learn that something is about to change but not what; PropertyChanged,
        /// by contrast, gets a new args object naming the property each time.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _RecordID;
        private byte[] _ChangeCtr;
        private String _UserName;
        private DateTime? _UserSince;
        private Boolean _IsInactive;
        private Boolean _IsAdmin;
        private DateTime? _LastAccessDate;
        private String _EmailAddress;
        private String _MydotIdentity;
        private Guid? _UID;
        private Boolean _IsReadOnly;
        private DateTime _LastModified;
        private Boolean _IsSystem;
        private Boolean _IsAdvisor;
        private Boolean _IsSoftDeleted;
        /// <summary>
        /// Each of these collection fields begins as a NotifyingHashSet created in the constructor
        /// and can later be replaced through its property setter.
        /// </summary>
        private ICollection<PCreateFromTemplateAction> _Action;
        private ICollection<PCustomForm> _CustomForm;
        /// <summary>
        /// Holds the same child type as _CustomForm, but its callbacks write the child's
        /// ModifiedByUser rather than User, so the two sets track different back references on
        /// PCustomForm.
        /// </summary>
        private ICollection<PCustomForm> _Record;
        private ICollection<PCustomReport> _CustomReport;
        /// <summary>
        /// Same split as _Record: these PCustomReport children are linked through ModifiedByUser,
        /// while those in _CustomReport are linked through User.
        /// </summary>
        private ICollection<PCustomReport> _CustomReport_ModifiedUser;
        private ICollection<PJournalTransaction> _JournalTransaction;
        private ICollection<PLoginSession> _LoginSession;
        private ICollection<PUserAudit> _UserAudit;
        private ICollection<PUserData> _UserData;
        private ICollection<PUserPreferences> _UserPreferences;
        private ICollection<PUserProperty> _UserProperty;
        private ICollection<PUserRole> _UserRole;
        /// <summary>
        /// One-to-one link whose other side, the object's User property, is kept in step by the
        /// BankFeedImportInformation setter.
        /// </summary>
        private PBankFeedImportInformation _BankFeedImportInformation;

        /// <summary>
        /// Null after the parameterless constructor until SetServices fills it; while null,
        /// navigation getters return their fields without loading anything.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        /// <summary>
        /// No constructor takes this service, so it is filled only by SetServices; until then
        /// ForceDetectChanges on this entity does nothing.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Builds every collection up front, giving each set this entity plus the attach and detach
        /// pair for its relationship, so getters never hand out a null collection on a new entity.
        /// </summary>
        public PUser()
        {
            _Action = new NotifyingHashSet<PCreateFromTemplateAction>(this, attach_Action, detach_Action);
            _CustomForm = new NotifyingHashSet<PCustomForm>(this, attach_CustomForm, detach_CustomForm);
            _Record = new NotifyingHashSet<PCustomForm>(this, attach_Record, detach_Record);
            _CustomReport = new NotifyingHashSet<PCustomReport>(this, attach_CustomReport, detach_CustomReport);
            _CustomReport_ModifiedUser = new NotifyingHashSet<PCustomReport>(this, attach_CustomReport_ModifiedUser, detach_CustomReport_ModifiedUser);
            _JournalTransaction = new NotifyingHashSet<PJournalTransaction>(this, attach_JournalTransaction, detach_JournalTransaction);
            _LoginSession = new NotifyingHashSet<PLoginSession>(this, attach_LoginSession, detach_LoginSession);
            _UserAudit = new NotifyingHashSet<PUserAudit>(this, attach_UserAudit, detach_UserAudit);
            _UserData = new NotifyingHashSet<PUserData>(this, attach_UserData, detach_UserData);
            _UserPreferences = new NotifyingHashSet<PUserPreferences>(this, attach_UserPreferences, detach_UserPreferences);
            _UserProperty = new NotifyingHashSet<PUserProperty>(this, attach_UserProperty, detach_UserProperty);
            _UserRole = new NotifyingHashSet<PUserRole>(this, attach_UserRole, detach_UserRole);
            // A new user has no bank feed link until one is assigned through the property, which
            // also sets the other object's User.
            _BankFeedImportInformation = null;
        }

        /// <summary>
        /// Entity Framework Core can supply ILazyLoader through a constructor parameter. Chaining
        /// to this() first means the collections exist before the services are stored. The detector
        /// is not a parameter, so it still arrives only through SetServices.
        /// </summary>
        public PUser(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// Primary key of the table. Setting it through this property raises events and forces
        /// detection like any column; ResetEntityId writes the field without either.
        /// </summary>
        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get => _RecordID;
            set
            {
                // The equality guard keeps reassigning the current value silent, with no events
                // and no forced detection. The order inside is the same in every scalar setter:
                // PropertyChanging fires while the old value is still stored, then the field
                // changes, then PropertyChanged fires, then detection is forced.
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
        /// Timestamp marks this as the row version that Entity Framework uses as a concurrency
        /// token when saving.
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get => _ChangeCtr;
            set
            {
                // Arrays are compared by reference, so assigning a different array holding the
                // same bytes still counts as a change and raises both events.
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
        /// StringLength(255) is model and validation metadata only; this setter stores strings of
        /// any length, and null.
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("UserName")]
        public String UserName
        {
            get => _UserName;
            set
            {
                if (_UserName != value)
                {
                    SendPropertyChanging();
                    _UserName = value;
                    SendPropertyChanged("UserName");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("UserSince", TypeName = "datetime")]
        public DateTime? UserSince
        {
            get => _UserSince;
            set
            {
                if (_UserSince != value)
                {
                    // Null is stored without checking. A non-null value must lie between
                    // SqlDateTime.MinValue and SqlDateTime.MaxValue, the range SQL datetime can
                    // hold; default(DateTime), year 1, is below the minimum and throws H10012
                    // carrying the rejected value. The check comes before SendPropertyChanging, so
                    // a rejected value leaves the field unchanged and raises no events.
                    if (value.HasValue)
                    {
                        if (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue)
                        {
                            throw new HuxleyDataException(ExceptionCodes.H10012_InvalidDate, "Invalid Date", value);
                        }
                    }
                    SendPropertyChanging();
                    _UserSince = value;
                    SendPropertyChanged("UserSince");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("IsInactive")]
        public Boolean IsInactive
        {
            get => _IsInactive;
            set
            {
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
        [Column("IsAdmin")]
        public Boolean IsAdmin
        {
            get => _IsAdmin;
            set
            {
                if (_IsAdmin != value)
                {
                    SendPropertyChanging();
                    _IsAdmin = value;
                    SendPropertyChanged("IsAdmin");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("LastAccessDate", TypeName = "datetime")]
        public DateTime? LastAccessDate
        {
            get => _LastAccessDate;
            set
            {
                if (_LastAccessDate != value)
                {
                    // Same range rule as UserSince: null passes unchecked, anything outside the
                    // SQL datetime range throws before any event fires.
                    if (value.HasValue)
                    {
                        if (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue)
                        {
                            throw new HuxleyDataException(ExceptionCodes.H10012_InvalidDate, "Invalid Date", value);
                        }
                    }
                    SendPropertyChanging();
                    _LastAccessDate = value;
                    SendPropertyChanged("LastAccessDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("EmailAddress")]
        public String EmailAddress
        {
            get => _EmailAddress;
            set
            {
                if (_EmailAddress != value)
                {
                    SendPropertyChanging();
                    _EmailAddress = value;
                    SendPropertyChanged("EmailAddress");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("MydotIdentity")]
        public String MydotIdentity
        {
            get => _MydotIdentity;
            set
            {
                if (_MydotIdentity != value)
                {
                    SendPropertyChanging();
                    _MydotIdentity = value;
                    SendPropertyChanged("MydotIdentity");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("UID")]
        public Guid? UID
        {
            get => _UID;
            set
            {
                if (_UID != value)
                {
                    SendPropertyChanging();
                    _UID = value;
                    SendPropertyChanged("UID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("IsReadOnly")]
        public Boolean IsReadOnly
        {
            get => _IsReadOnly;
            set
            {
                if (_IsReadOnly != value)
                {
                    SendPropertyChanging();
                    _IsReadOnly = value;
                    SendPropertyChanged("IsReadOnly");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The field starts at default(DateTime), since the constructor never assigns it, and that
        /// value lies below SqlDateTime.MinValue; it remains until a valid date is set.
        /// </summary>
        [Mapped]
        [Column("LastModified", TypeName = "datetime")]
        public DateTime LastModified
        {
            get => _LastModified;
            set
            {
                if (_LastModified != value)
                {
                    // Being non-nullable, every new value is checked, with no null case to skip; a
                    // failing value throws before events fire and leaves the stored date as it
                    // was.
                    if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
                    {
                        throw new HuxleyDataException(ExceptionCodes.H10012_InvalidDate, "Invalid Date", value);
                    }
                    SendPropertyChanging();
                    _LastModified = value;
                    SendPropertyChanged("LastModified");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("IsSystem")]
        public Boolean IsSystem
        {
            get => _IsSystem;
            set
            {
                if (_IsSystem != value)
                {
                    SendPropertyChanging();
                    _IsSystem = value;
                    SendPropertyChanged("IsSystem");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("IsAdvisor")]
        public Boolean IsAdvisor
        {
            get => _IsAdvisor;
            set
            {
                if (_IsAdvisor != value)
                {
                    SendPropertyChanging();
                    _IsAdvisor = value;
                    SendPropertyChanged("IsAdvisor");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("IsSoftDeleted")]
        public Boolean IsSoftDeleted
        {
            get => _IsSoftDeleted;
            set
            {
                if (_IsSoftDeleted != value)
                {
                    SendPropertyChanging();
                    _IsSoftDeleted = value;
                    SendPropertyChanged("IsSoftDeleted");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Navigation getters share one pattern: ask the lazy loader to load the navigation by its
        /// property name, pass the current field to the load invoker, and only then read the field,
        /// so the result reflects anything that loading assigned. With neither service present the
        /// field is returned as it is.
        /// </summary>
        [Mapped]
        public ICollection<PCreateFromTemplateAction> Action
        {
            get
            {
                _LazyLoader?.Load(this, "Action");
                _LoadInvoker?.Invoke(_Action);
                return _Action;
            }
            set
            {
                // Collection setters have no equality check and raise no property events. They
                // store the value, pass this entity to it through InjectEntityServices only when
                // it is a NotifyingHashSet, and force detection; any other ICollection, or null,
                // is stored unchanged and returned by later getters.
                _Action = value;
                (value as NotifyingHashSet<PCreateFromTemplateAction>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PCustomForm> CustomForm
        {
            get
            {
                _LazyLoader?.Load(this, "CustomForm");
                _LoadInvoker?.Invoke(_CustomForm);
                return _CustomForm;
            }
            set
            {
                _CustomForm = value;
                (value as NotifyingHashSet<PCustomForm>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PCustomForm> Record
        {
            get
            {
                // The name passed to Load is the property name, Record, although the children it
                // holds are linked through ModifiedByUser.
                _LazyLoader?.Load(this, "Record");
                _LoadInvoker?.Invoke(_Record);
                return _Record;
            }
            set
            {
                _Record = value;
                (value as NotifyingHashSet<PCustomForm>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PCustomReport> CustomReport
        {
            get
            {
                _LazyLoader?.Load(this, "CustomReport");
                _LoadInvoker?.Invoke(_CustomReport);
                return _CustomReport;
            }
            set
            {
                _CustomReport = value;
                (value as NotifyingHashSet<PCustomReport>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PCustomReport> CustomReport_ModifiedUser
        {
            get
            {
                // Loaded under its own property name, separate from CustomReport, even though both
                // hold PCustomReport.
                _LazyLoader?.Load(this, "CustomReport_ModifiedUser");
                _LoadInvoker?.Invoke(_CustomReport_ModifiedUser);
                return _CustomReport_ModifiedUser;
            }
            set
            {
                _CustomReport_ModifiedUser = value;
                (value as NotifyingHashSet<PCustomReport>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PJournalTransaction> JournalTransaction
        {
            get
            {
                _LazyLoader?.Load(this, "JournalTransaction");
                _LoadInvoker?.Invoke(_JournalTransaction);
                return _JournalTransaction;
            }
            set
            {
                _JournalTransaction = value;
                (value as NotifyingHashSet<PJournalTransaction>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PLoginSession> LoginSession
        {
            get
            {
                _LazyLoader?.Load(this, "LoginSession");
                _LoadInvoker?.Invoke(_LoginSession);
                return _LoginSession;
            }
            set
            {
                _LoginSession = value;
                (value as NotifyingHashSet<PLoginSession>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PUserAudit> UserAudit
        {
            get
            {
                _LazyLoader?.Load(this, "UserAudit");
                _LoadInvoker?.Invoke(_UserAudit);
                return _UserAudit;
            }
            set
            {
                _UserAudit = value;
                (value as NotifyingHashSet<PUserAudit>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PUserData> UserData
        {
            get
            {
                _LazyLoader?.Load(this, "UserData");
                _LoadInvoker?.Invoke(_UserData);
                return _UserData;
            }
            set
            {
                _UserData = value;
                (value as NotifyingHashSet<PUserData>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PUserPreferences> UserPreferences
        {
            get
            {
                _LazyLoader?.Load(this, "UserPreferences");
                _LoadInvoker?.Invoke(_UserPreferences);
                return _UserPreferences;
            }
            set
            {
                _UserPreferences = value;
                (value as NotifyingHashSet<PUserPreferences>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PUserProperty> UserProperty
        {
            get
            {
                _LazyLoader?.Load(this, "UserProperty");
                _LoadInvoker?.Invoke(_UserProperty);
                return _UserProperty;
            }
            set
            {
                _UserProperty = value;
                (value as NotifyingHashSet<PUserProperty>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PUserRole> UserRole
        {
            get
            {
                _LazyLoader?.Load(this, "UserRole");
                _LoadInvoker?.Invoke(_UserRole);
                return _UserRole;
            }
            set
            {
                _UserRole = value;
                (value as NotifyingHashSet<PUserRole>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public PBankFeedImportInformation BankFeedImportInformation
        {
            // The single-reference getter follows the same load-then-read order, passing the
            // current reference, possibly null, to the invoker.
            get
            {
                _LazyLoader?.Load(this, "BankFeedImportInformation");
                _LoadInvoker?.Invoke((object)_BankFeedImportInformation);
                return _BankFeedImportInformation;
            }
            set
            {
                // The old reference is kept in a local so both objects can be unlinked and
                // relinked in order. The comparison casts both sides to object, so it is by
                // reference and any equality operator the type defines is not used.
                PBankFeedImportInformation bankFeedImportInformation = _BankFeedImportInformation;
                if ((object)bankFeedImportInformation != (object)value)
                {
                    SendPropertyChanging();
                    // The field is cleared before the old object's User is set to null. If that
                    // assignment calls back into this setter with null, the call finds the values
                    // equal and returns, so unlinking does not recurse.
                    if (bankFeedImportInformation != null)
                    {
                        _BankFeedImportInformation = null;
                        bankFeedImportInformation.User = null;
                    }
                    _BankFeedImportInformation = value;
                    // The field already holds the new value before value.User is set, for the same
                    // reason: a call back with this value sees nothing to change. Example: moving
                    // from A to B sets A.User to null, stores B, then sets B.User to this user;
                    // assigning null only does the first step.
                    if (value != null)
                    {
                        value.User = this;
                    }
                    SendPropertyChanged("BankFeedImportInformation");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Reads the key straight from the field, with no loading and no events.
        /// </summary>
        int IEntityServices.RealId => _RecordID;

        /// <summary>
        /// The field: target puts NonSerialized on the event's backing field, so subscribers are
        /// never serialized with the entity.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Virtual, so a subclass can change or suppress how changes are announced; every setter
        /// and set callback goes through this method.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            PropertyChanging?.Invoke(this, emptyChangingEventArgs);
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Set callbacks share one shape: raise PropertyChanging on this user, then point the
        /// child's back reference at this user or clear it. No PropertyChanged follows, and
        /// ForceDetectChanges is not called from them.
        /// </summary>
        private void attach_Action(PAction entity)
        {
            SendPropertyChanging();
            entity.User = this;
        }

        private void detach_Action(PAction entity)
        {
            SendPropertyChanging();
            entity.User = null;
        }

        private void attach_CustomForm(PCustomForm entity)
        {
            SendPropertyChanging();
            entity.User = this;
        }

        private void detach_CustomForm(PCustomForm entity)
        {
            SendPropertyChanging();
            entity.User = null;
        }

        /// <summary>
        /// Unlike attach_CustomForm, this writes ModifiedByUser, which is what keeps Record and
        /// CustomForm apart on the same child type.
        /// </summary>
        private void attach_Record(PCustomForm entity)
        {
            SendPropertyChanging();
            entity.ModifiedByUser = this;
        }

        /// <summary>
        /// Clears only ModifiedByUser; a child that is in both Record and CustomForm keeps its User
        /// link.
        /// </summary>
        private void detach_Record(PCustomForm entity)
        {
            SendPropertyChanging();
            entity.ModifiedByUser = null;
        }

        private void attach_CustomReport(PCustomReport entity)
        {
            SendPropertyChanging();
            entity.User = this;
        }

        private void detach_CustomReport(PCustomReport entity)
        {
            SendPropertyChanging();
            entity.User = null;
        }

        /// <summary>
        /// Links through ModifiedByUser, matching attach_Record for forms, while
        /// attach_CustomReport uses User.
        /// </summary>
        private void attach_CustomReport_ModifiedUser(PCustomReport entity)
        {
            SendPropertyChanging();
            entity.ModifiedByUser = this;
        }

        private void detach_CustomReport_ModifiedUser(PCustomReport entity)
        {
            SendPropertyChanging();
            entity.ModifiedByUser = null;
        }

        private void attach_JournalTransaction(PJournalTransaction entity)
        {
            SendPropertyChanging();
            entity.User = this;
        }

        private void detach_JournalTransaction(PJournalTransaction entity)
        {
            SendPropertyChanging();
            entity.User = null;
        }

        private void attach_LoginSession(PLoginSession entity)
        {
            SendPropertyChanging();
            entity.User = this;
        }

        private void detach_LoginSession(PLoginSession entity)
        {
            SendPropertyChanging();
            entity.User = null;
        }

        private void attach_UserAudit(PUserAudit entity)
        {
            SendPropertyChanging();
            entity.User = this;
        }

        private void detach_UserAudit(PUserAudit entity)
        {
            SendPropertyChanging();
            entity.User = null;
        }

        private void attach_UserData(PUserData entity)
        {
            SendPropertyChanging();
            entity.User = this;
        }

        private void detach_UserData(PUserData entity)
        {
            SendPropertyChanging();
            entity.User = null;
        }

        private void attach_UserPreferences(PUserPreferences entity)
        {
            SendPropertyChanging();
            entity.User = this;
        }

        private void detach_UserPreferences(PUserPreferences entity)
        {
            SendPropertyChanging();
            entity.User = null;
        }

        private void attach_UserProperty(PUserProperty entity)
        {
            SendPropertyChanging();
            entity.User = this;
        }

        private void detach_UserProperty(PUserProperty entity)
        {
            SendPropertyChanging();
            entity.User = null;
        }

        private void attach_UserRole(PUserRole entity)
        {
            SendPropertyChanging();
            entity.User = this;
        }

        private void detach_UserRole(PUserRole entity)
        {
            SendPropertyChanging();
            entity.User = null;
        }

        /// <summary>
        /// Fills only slots that are still null, so services given to the constructor are kept.
        /// Each factory runs only when its slot is empty, and is not called at all for a filled
        /// slot. After ClearServices, calling this again installs a fresh set.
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
        /// Afterwards navigation getters return fields without loading and setters skip forced
        /// detection, but property events still reach subscribers.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Does nothing while no detector is set, which is the case after the parameterless
        /// constructor and after ClearServices.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            _ForceDetectChanges?.ForceDetectChanges();
        }

        /// <summary>
        /// Writes the key field directly, raising no events and not calling ForceDetectChanges,
        /// unlike the RecordID setter.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }
    }
}
