/*
 * Maps one row of the User table to an Entity Framework Core entity that raises change
 * notifications for its scalar columns and keeps thirteen related collections linked back to it.
 * Each scalar setter ignores an assignment that leaves the value unchanged and checks datetime
 * columns against the SQL Server datetime range. It then raises PropertyChanging, stores the
 * value, raises PropertyChanged with the property name and asks the injected change-detection
 * service to run. Each collection is a NotifyingHashSet built in the constructor with an attach
 * and a detach callback that set or clear the child's back-reference to this user. Three services
 * arrive through the constructor or SetServices and leave through ClearServices. While a service
 * is null, the loading or forced change detection it would do is skipped without error.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.Utilities.Context;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// Serializable allows binary serialization of the entity's state. The event delegates and the
    /// three service fields are marked non-serialized, so a deserialized copy starts with no
    /// subscribers and no services.
    /// </summary>
    [Serializable]
    [Table("User")]
    public class PFUser : IEFFlatPresentationEntity
    {
        /// <summary>
        /// Raises PropertyChanging with one shared argument object whose property name is empty.
        /// Handlers therefore learn that something on this user is about to change, but not which
        /// property. It is virtual, so a subclass can extend or intercept the notification.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, _emptyChangingEventArgs);
            }
        }
    
        /// <summary>
        /// Within this class only the scalar setters call this, and always after the backing field
        /// has been written, so a handler that reads the property sees the new value.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The field: target puts NonSerialized on the compiler-generated delegate field behind
        /// each event, which keeps subscribers out of serialized data.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Backing fields for the mapped columns. Setters write them only after the equality check,
        /// validation and PropertyChanging. ResetEntityId and RealId read or write _RecordID
        /// directly, without going through the setter.
        /// </summary>
        private int _RecordID;
        private byte[] _ChangeCtr;
        private string _UserName;
        private Nullable<System.DateTime> _UserSince;
        private bool _IsInactive;
        private bool _IsAdmin;
        private Nullable<System.DateTime> _LastAccessDate;
        private string _EmailAddress;
        private string _MydotIdentity;
        private Nullable<System.Guid> _UID;
        private bool _IsReadOnly;
        private System.DateTime _LastModified;
        private bool _IsSystem;
        private bool _IsAdvisor;
        private bool _IsSoftDeleted;
        /// <summary>
        /// Backing sets for the navigation collections. The constructor fills every one with a
        /// NotifyingHashSet, but a setter may later store any ICollection implementation, including
        /// null.
        /// </summary>
        private ICollection<PFAction> _Action;
        private ICollection<PFCustomForm> _CustomForm;
        private ICollection<PFCustomForm> _Record;
        private ICollection<PFCustomReport> _CustomReport;
        private ICollection<PFCustomReport> _CustomReport_ModifiedUser;
        private ICollection<PFJournalTransaction> _JournalTransaction;
        private ICollection<PFLoginSession> _LoginSession;
        private ICollection<PFUserAudit> _UserAudit;
        private ICollection<PFUserData> _UserData;
        private ICollection<PFUserPreferences> _UserPreferences;
        private ICollection<PFUserProperty> _UserProperty;
        private ICollection<PFUserRole> _UserRole;
        private ICollection<PFBankFeedImportInformation> _BankFeedImportInformation;

        /// <summary>
        /// Services supplied by the data layer. Any of them may be null: after the parameterless
        /// constructor, after deserialization or after ClearServices. Each use below checks for
        /// null first.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Builds each navigation collection as a NotifyingHashSet bound to this user and handed
        /// the matching attach and detach callbacks. A fresh instance therefore never has a null
        /// collection, and each set can reach code that sets or clears the child's back-reference.
        /// </summary>
        public PFUser()
        {
            _Action = new NotifyingHashSet<PFAction>(this, attach_Action, detach_Action);
            _CustomForm = new NotifyingHashSet<PFCustomForm>(this, attach_CustomForm, detach_CustomForm);
            _Record = new NotifyingHashSet<PFCustomForm>(this, attach_Record, detach_Record);
            _CustomReport = new NotifyingHashSet<PFCustomReport>(this, attach_CustomReport, detach_CustomReport);
            _CustomReport_ModifiedUser = new NotifyingHashSet<PFCustomReport>(this, attach_CustomReport_ModifiedUser, detach_CustomReport_ModifiedUser);
            _JournalTransaction = new NotifyingHashSet<PFJournalTransaction>(this, attach_JournalTransaction, detach_JournalTransaction);
            _LoginSession = new NotifyingHashSet<PFLoginSession>(this, attach_LoginSession, detach_LoginSession);
            _UserAudit = new NotifyingHashSet<PFUserAudit>(this, attach_UserAudit, detach_UserAudit);
            _UserData = new NotifyingHashSet<PFUserData>(this, attach_UserData, detach_UserData);
            _UserPreferences = new NotifyingHashSet<PFUserPreferences>(this, attach_UserPreferences, detach_UserPreferences);
            _UserProperty = new NotifyingHashSet<PFUserProperty>(this, attach_UserProperty, detach_UserProperty);
            _UserRole = new NotifyingHashSet<PFUserRole>(this, attach_UserRole, detach_UserRole);
            _BankFeedImportInformation = new NotifyingHashSet<PFBankFeedImportInformation>(this, attach_BankFeedImportInformation, detach_BankFeedImportInformation);
        }
    
        /// <summary>
        /// Chains to the parameterless constructor first, so the collections exist before the
        /// services are stored. EF Core can supply an ILazyLoader through a constructor parameter.
        /// _ForceDetectChanges is not set here and stays null until SetServices fills it.
        /// </summary>
        public PFUser(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// Primary key column. Its setter shows the order every scalar setter follows: skip if
        /// equal, raise PropertyChanging, store, raise PropertyChanged, then force change
        /// detection.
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
        /// Timestamp makes this the row-version column that EF Core uses as a concurrency token.
        /// The != below compares array references, so a new array with identical bytes still counts
        /// as a change and raises both events.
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
        /// StringLength(255) is a schema and validation attribute only; this setter stores text of
        /// any length. String != compares content, so assigning equal text does nothing.
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("UserName")]
        public string UserName
        {
            get
            {
                return _UserName;
            }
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

        /// <summary>
        /// Mapped to the SQL datetime type, whose range is narrower than DateTime's, hence the
        /// range check in the setter.
        /// </summary>
        [Mapped]
        [Column("UserSince", TypeName = "datetime")]
        public Nullable<System.DateTime> UserSince
        {
            get
            {
                return _UserSince;
            }
            set
            {
                if (_UserSince != value) 
                {
                    // Null is always accepted; only a concrete value is range checked.
                    if (value != null)
                    {
                        // The bounds are the smallest and largest values SQL Server's datetime
                        // holds. default(DateTime) falls below the minimum and DateTime.MaxValue
                        // lies above the maximum, so both throw.
                        if ((value.Value < (DateTime)SqlDateTime.MinValue) || (value.Value > (DateTime)SqlDateTime.MaxValue))
                        {
                            // The throw happens before SendPropertyChanging, so a rejected value
                            // leaves the field unchanged and raises no event.
                            throw new HuxleyDataException(ExceptionCodes._10012, "Invalid Date", value);
                        }
                    }
                    SendPropertyChanging();
                    _UserSince = value;
                    SendPropertyChanged("UserSince");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Plain flag column; like every bool setter here it notifies only when the value actually
        /// flips.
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
        public bool IsAdmin
        {
            get
            {
                return _IsAdmin;
            }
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

        /// <summary>
        /// Same nullable datetime rule as UserSince: null passes, and a value outside the
        /// SqlDateTime range throws HuxleyDataException before any event.
        /// </summary>
        [Mapped]
        [Column("LastAccessDate", TypeName = "datetime")]
        public Nullable<System.DateTime> LastAccessDate
        {
            get
            {
                return _LastAccessDate;
            }
            set
            {
                if (_LastAccessDate != value) 
                {
                    if (value != null)
                    {
                        if ((value.Value < (DateTime)SqlDateTime.MinValue) || (value.Value > (DateTime)SqlDateTime.MaxValue))
                        {
                            throw new HuxleyDataException(ExceptionCodes._10012, "Invalid Date", value);
                        }
                    }
                    SendPropertyChanging();
                    _LastAccessDate = value;
                    SendPropertyChanged("LastAccessDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same 255-length attribute and content comparison as UserName; the setter itself does not
        /// check the address format.
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("EmailAddress")]
        public string EmailAddress
        {
            get
            {
                return _EmailAddress;
            }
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
        public string MydotIdentity
        {
            get
            {
                return _MydotIdentity;
            }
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

        /// <summary>
        /// Nullable&lt;Guid&gt; != is lifted. Null against null counts as equal and null against
        /// any Guid differs, so clearing a UID that was set raises both events.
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
        public bool IsReadOnly
        {
            get
            {
                return _IsReadOnly;
            }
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
        /// Non-nullable, so there is no null escape: every assigned value is range checked, and
        /// assigning default(DateTime) throws.
        /// </summary>
        [Mapped]
        [Column("LastModified", TypeName = "datetime")]
        public System.DateTime LastModified
        {
            get
            {
                return _LastModified;
            }
            set
            {
                if (_LastModified != value) 
                {
                    if ((value < (DateTime)SqlDateTime.MinValue) || (value > (DateTime)SqlDateTime.MaxValue))
                    {
                        throw new HuxleyDataException(ExceptionCodes._10012, "Invalid Date", value);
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
        public bool IsSystem
        {
            get
            {
                return _IsSystem;
            }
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
        public bool IsAdvisor
        {
            get
            {
                return _IsAdvisor;
            }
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

        /// <summary>
        /// A plain flag column with the same notify-on-flip setter; nothing in this class acts on
        /// its value.
        /// </summary>
        [Mapped]
        [Column("IsSoftDeleted")]
        public bool IsSoftDeleted
        {
            get
            {
                return _IsSoftDeleted;
            }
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
        /// Each read first asks the lazy loader to load the navigation by the name Action, then
        /// passes the backing set to the load invoker, and only then returns it. With both services
        /// null, the set is returned as it stands. The name string must match the property name for
        /// the loader to find the navigation.
        /// </summary>
        [Mapped]
        public ICollection<PFAction> Action
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "Action");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_Action);
                }
                return _Action;
            }
            set
            {
                // This is the static object.Equals, which is null-safe and compares by reference
                // unless the collection type overrides it. The old set is told to drop its link to
                // this user before the new one is stored. Only a NotifyingHashSet value receives
                // this user; any other ICollection is stored without that link.
                if (!Equals(_Action, value))
                {
                    (_Action as NotifyingHashSet<PFAction>)?.InjectEntityServices(null);
                    _Action = value;
                    (value as NotifyingHashSet<PFAction>)?.InjectEntityServices(this);
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Forms related through their User property, as set by attach_CustomForm.
        /// </summary>
        [Mapped]
        public ICollection<PFCustomForm> CustomForm
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "CustomForm");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_CustomForm);
                }
                return _CustomForm;
            }
            set
            {
                if (!Equals(_CustomForm, value))
                {
                    (_CustomForm as NotifyingHashSet<PFCustomForm>)?.InjectEntityServices(null);
                    _CustomForm = value;
                    (value as NotifyingHashSet<PFCustomForm>)?.InjectEntityServices(this);
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Holds the same PFCustomForm type as CustomForm, but its callbacks set ModifiedByUser
        /// instead of User. That choice alone decides which relationship a form joins when it is
        /// added here.
        /// </summary>
        [Mapped]
        public ICollection<PFCustomForm> Record
        {
            get
            {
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
                if (!Equals(_Record, value))
                {
                    (_Record as NotifyingHashSet<PFCustomForm>)?.InjectEntityServices(null);
                    _Record = value;
                    (value as NotifyingHashSet<PFCustomForm>)?.InjectEntityServices(this);
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Reports related through their User property; the getter and setter follow the same
        /// pattern as Action.
        /// </summary>
        [Mapped]
        public ICollection<PFCustomReport> CustomReport
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "CustomReport");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_CustomReport);
                }
                return _CustomReport;
            }
            set
            {
                if (!Equals(_CustomReport, value))
                {
                    (_CustomReport as NotifyingHashSet<PFCustomReport>)?.InjectEntityServices(null);
                    _CustomReport = value;
                    (value as NotifyingHashSet<PFCustomReport>)?.InjectEntityServices(this);
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Second PFCustomReport collection, tied to ModifiedByUser through its callbacks, just as
        /// Record is for forms.
        /// </summary>
        [Mapped]
        public ICollection<PFCustomReport> CustomReport_ModifiedUser
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "CustomReport_ModifiedUser");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_CustomReport_ModifiedUser);
                }
                return _CustomReport_ModifiedUser;
            }
            set
            {
                if (!Equals(_CustomReport_ModifiedUser, value))
                {
                    (_CustomReport_ModifiedUser as NotifyingHashSet<PFCustomReport>)?.InjectEntityServices(null);
                    _CustomReport_ModifiedUser = value;
                    (value as NotifyingHashSet<PFCustomReport>)?.InjectEntityServices(this);
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same load-then-return getter and relink-on-replace setter as Action, linked through
        /// PFJournalTransaction.User.
        /// </summary>
        [Mapped]
        public ICollection<PFJournalTransaction> JournalTransaction
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "JournalTransaction");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_JournalTransaction);
                }
                return _JournalTransaction;
            }
            set
            {
                if (!Equals(_JournalTransaction, value))
                {
                    (_JournalTransaction as NotifyingHashSet<PFJournalTransaction>)?.InjectEntityServices(null);
                    _JournalTransaction = value;
                    (value as NotifyingHashSet<PFJournalTransaction>)?.InjectEntityServices(this);
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern as Action, linked through PFLoginSession.User.
        /// </summary>
        [Mapped]
        public ICollection<PFLoginSession> LoginSession
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "LoginSession");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_LoginSession);
                }
                return _LoginSession;
            }
            set
            {
                if (!Equals(_LoginSession, value))
                {
                    (_LoginSession as NotifyingHashSet<PFLoginSession>)?.InjectEntityServices(null);
                    _LoginSession = value;
                    (value as NotifyingHashSet<PFLoginSession>)?.InjectEntityServices(this);
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern as Action, linked through PFUserAudit.User.
        /// </summary>
        [Mapped]
        public ICollection<PFUserAudit> UserAudit
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "UserAudit");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_UserAudit);
                }
                return _UserAudit;
            }
            set
            {
                if (!Equals(_UserAudit, value))
                {
                    (_UserAudit as NotifyingHashSet<PFUserAudit>)?.InjectEntityServices(null);
                    _UserAudit = value;
                    (value as NotifyingHashSet<PFUserAudit>)?.InjectEntityServices(this);
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern as Action, linked through PFUserData.User.
        /// </summary>
        [Mapped]
        public ICollection<PFUserData> UserData
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "UserData");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_UserData);
                }
                return _UserData;
            }
            set
            {
                if (!Equals(_UserData, value))
                {
                    (_UserData as NotifyingHashSet<PFUserData>)?.InjectEntityServices(null);
                    _UserData = value;
                    (value as NotifyingHashSet<PFUserData>)?.InjectEntityServices(this);
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern as Action, linked through PFUserPreferences.User.
        /// </summary>
        [Mapped]
        public ICollection<PFUserPreferences> UserPreferences
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "UserPreferences");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_UserPreferences);
                }
                return _UserPreferences;
            }
            set
            {
                if (!Equals(_UserPreferences, value))
                {
                    (_UserPreferences as NotifyingHashSet<PFUserPreferences>)?.InjectEntityServices(null);
                    _UserPreferences = value;
                    (value as NotifyingHashSet<PFUserPreferences>)?.InjectEntityServices(this);
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern as Action, linked through PFUserProperty.User.
        /// </summary>
        [Mapped]
        public ICollection<PFUserProperty> UserProperty
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "UserProperty");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_UserProperty);
                }
                return _UserProperty;
            }
            set
            {
                if (!Equals(_UserProperty, value))
                {
                    (_UserProperty as NotifyingHashSet<PFUserProperty>)?.InjectEntityServices(null);
                    _UserProperty = value;
                    (value as NotifyingHashSet<PFUserProperty>)?.InjectEntityServices(this);
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern as Action, linked through PFUserRole.User.
        /// </summary>
        [Mapped]
        public ICollection<PFUserRole> UserRole
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "UserRole");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_UserRole);
                }
                return _UserRole;
            }
            set
            {
                if (!Equals(_UserRole, value))
                {
                    (_UserRole as NotifyingHashSet<PFUserRole>)?.InjectEntityServices(null);
                    _UserRole = value;
                    (value as NotifyingHashSet<PFUserRole>)?.InjectEntityServices(this);
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern as Action, linked through PFBankFeedImportInformation.User.
        /// </summary>
        [Mapped]
        public ICollection<PFBankFeedImportInformation> BankFeedImportInformation
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "BankFeedImportInformation");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_BankFeedImportInformation);
                }
                return _BankFeedImportInformation;
            }
            set
            {
                if (!Equals(_BankFeedImportInformation, value))
                {
                    (_BankFeedImportInformation as NotifyingHashSet<PFBankFeedImportInformation>)?.InjectEntityServices(null);
                    _BankFeedImportInformation = value;
                    (value as NotifyingHashSet<PFBankFeedImportInformation>)?.InjectEntityServices(this);
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Static, so it is built once before any instance exists and shared by every
        /// SendPropertyChanging call. Its empty property name is what handlers receive for every
        /// changing notification.
        /// </summary>
        private static PropertyChangingEventArgs _emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Callback given to the Action set. It raises PropertyChanging on this user before
        /// pointing the child's User at it, so listeners hear of the change before the graph is
        /// altered.
        /// </summary>
        private void attach_Action(PFAction entity)
        {
            SendPropertyChanging();
            entity.User = this;
        }

        /// <summary>
        /// Counterpart of attach_Action. It clears the child's User after warning listeners,
        /// leaving the child with no user reference.
        /// </summary>
        private void detach_Action(PFAction entity)
        {
            SendPropertyChanging();
            entity.User = null;
        }

        private void attach_CustomForm(PFCustomForm entity)
        {
            SendPropertyChanging();
            entity.User = this;
        }

        private void detach_CustomForm(PFCustomForm entity)
        {
            SendPropertyChanging();
            entity.User = null;
        }

        /// <summary>
        /// Sets ModifiedByUser rather than User; this is the only thing that separates Record from
        /// CustomForm.
        /// </summary>
        private void attach_Record(PFCustomForm entity)
        {
            SendPropertyChanging();
            entity.ModifiedByUser = this;
        }

        /// <summary>
        /// Clears only ModifiedByUser, so a form that also belongs to CustomForm keeps its User
        /// link.
        /// </summary>
        private void detach_Record(PFCustomForm entity)
        {
            SendPropertyChanging();
            entity.ModifiedByUser = null;
        }

        private void attach_CustomReport(PFCustomReport entity)
        {
            SendPropertyChanging();
            entity.User = this;
        }

        private void detach_CustomReport(PFCustomReport entity)
        {
            SendPropertyChanging();
            entity.User = null;
        }

        /// <summary>
        /// Like attach_Record, it uses ModifiedByUser so the report joins the modified-by
        /// relationship instead of the one CustomReport manages.
        /// </summary>
        private void attach_CustomReport_ModifiedUser(PFCustomReport entity)
        {
            SendPropertyChanging();
            entity.ModifiedByUser = this;
        }

        /// <summary>
        /// Clears only ModifiedByUser, leaving any User link to this or another user as it was.
        /// </summary>
        private void detach_CustomReport_ModifiedUser(PFCustomReport entity)
        {
            SendPropertyChanging();
            entity.ModifiedByUser = null;
        }

        /// <summary>
        /// Each remaining attach and detach pair repeats the same order for its own child type:
        /// warn listeners first, then set or clear the child's User.
        /// </summary>
        private void attach_JournalTransaction(PFJournalTransaction entity)
        {
            SendPropertyChanging();
            entity.User = this;
        }

        private void detach_JournalTransaction(PFJournalTransaction entity)
        {
            SendPropertyChanging();
            entity.User = null;
        }

        private void attach_LoginSession(PFLoginSession entity)
        {
            SendPropertyChanging();
            entity.User = this;
        }

        private void detach_LoginSession(PFLoginSession entity)
        {
            SendPropertyChanging();
            entity.User = null;
        }

        private void attach_UserAudit(PFUserAudit entity)
        {
            SendPropertyChanging();
            entity.User = this;
        }

        private void detach_UserAudit(PFUserAudit entity)
        {
            SendPropertyChanging();
            entity.User = null;
        }

        private void attach_UserData(PFUserData entity)
        {
            SendPropertyChanging();
            entity.User = this;
        }

        private void detach_UserData(PFUserData entity)
        {
            SendPropertyChanging();
            entity.User = null;
        }

        private void attach_UserPreferences(PFUserPreferences entity)
        {
            SendPropertyChanging();
            entity.User = this;
        }

        private void detach_UserPreferences(PFUserPreferences entity)
        {
            SendPropertyChanging();
            entity.User = null;
        }

        private void attach_UserProperty(PFUserProperty entity)
        {
            SendPropertyChanging();
            entity.User = this;
        }

        private void detach_UserProperty(PFUserProperty entity)
        {
            SendPropertyChanging();
            entity.User = null;
        }

        private void attach_UserRole(PFUserRole entity)
        {
            SendPropertyChanging();
            entity.User = this;
        }

        private void detach_UserRole(PFUserRole entity)
        {
            SendPropertyChanging();
            entity.User = null;
        }

        private void attach_BankFeedImportInformation(PFBankFeedImportInformation entity)
        {
            SendPropertyChanging();
            entity.User = this;
        }

        private void detach_BankFeedImportInformation(PFBankFeedImportInformation entity)
        {
            SendPropertyChanging();
            entity.User = null;
        }

        /// <summary>
        /// Fills only the services that are still null, and calls each factory only in that case.
        /// Services passed to the constructor or set earlier are kept, so a second call changes
        /// nothing. A null factory is harmless for a service that is already set, but throws for
        /// one that is still null.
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
        /// Drops all three services. Afterwards, getters return the sets without loading and
        /// setters skip forced change detection until SetServices runs again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Every scalar and collection setter ends here. Without a service, the PropertyChanging
        /// and PropertyChanged events are the only sign of a change.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Writes the field directly and bypasses the RecordID setter, so no event fires and no
        /// change detection is forced. For example, a user whose RecordID is 42 reads 0 afterwards,
        /// and no listener is told.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

        /// <summary>
        /// Reads the backing field, so it always equals RecordID without touching the services or
        /// raising anything.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return _RecordID; }
        }
    }
}
