/*
 * Holds one row of the BankFeedImportInformation table as a change-notifying entity: a file name,
 * three dates, and links to a bank feed event and a user. When a value actually changes, every
 * property setter raises PropertyChanging, stores the field, raises PropertyChanged with the
 * property's name, and then asks the attached change-detection service to run. The two navigation
 * setters also keep their integer id fields in step and set the parent's BankFeedImportInformation
 * back-reference. Loading and change-detection services arrive through a constructor or the
 * IEntityServices members and may be absent, in which case those calls do nothing.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using VALNEVIK.Huxley.API;
    using System.Data.SqlTypes;
    using VALNEVIK.Huxley.Utilities.Context;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using System;

    [global::System.Serializable]
    [Table("BankFeedImportInformation")]
    public class PBankFeedImportInformation : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// Primary key backing field; IEntityServices.RealId returns it, and ResetEntityId sets it
        /// back to 0 without raising events.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// The Timestamp attribute on ChangeCtr makes EF Core treat it as a database-generated
        /// concurrency token.
        /// </summary>
        private byte[] _ChangeCtr;
        private int _BankFeedEventId;
        private string _FileName;
        private int _UserId;
        private System.DateTime _FirstTransactionDate;
        private System.DateTime _LastTransactionDate;
        private System.DateTime _ImportedDate;
        /// <summary>
        /// Navigation backing fields sit beside the plain id fields. Only the navigation setters
        /// keep the two in step; the id setters never touch these.
        /// </summary>
        private PBankFeedEvent _BankFeedEvent;
        private PUser _User;
        /// <summary>
        /// Service references are excluded from serialization, so a deserialized copy has none
        /// until SetServices supplies them.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// With no services, the navigation getters just return whatever the backing fields hold,
        /// and setters skip change detection.
        /// </summary>
        public PBankFeedImportInformation() 
        {
            _BankFeedEvent = null;
            _User = null;
        }

        /// <summary>
        /// Only the two loading services come in here; _ForceDetectChanges stays null, so
        /// change-detection requests do nothing until SetServices fills it.
        /// </summary>
        public PBankFeedImportInformation(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        
        /// <summary>
        /// Gets and Sets the RecordID field. 
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.Key]
        [Column("RecordID")]
        [Mapped]
        public int RecordID
        {
            get { return _RecordID; }
            set
            {
                // An unchanged value returns early, so no events fire and change detection isn't
                // requested.
                if(_RecordID != value)
                {
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                	((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets and Sets the ChangeCtr field. 
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.Timestamp]
        [Column("ChangeCtr")]
        [Mapped]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                // Arrays compare by reference here, so a new array with the same bytes still
                // counts as a change and raises both events.
                if(_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                	((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets and Sets the BankFeedEventId field. 
        /// </summary>
        [Column("BankFeedEventId")]
        [Mapped]
        public int BankFeedEventId
        {
            get { return _BankFeedEventId; }
            set
            {
                if(_BankFeedEventId != value)
                {
                    SendPropertyChanging();
                    _BankFeedEventId = value;
                    SendPropertyChanged("BankFeedEventId");
                	((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets and Sets the FileName field. 
        /// </summary>
        [global::System.ComponentModel.DataAnnotations.StringLength(255)]
        [Column("FileName")]
        [Mapped]
        public string FileName
        {
            // The 255-character limit is only declared by the attribute; this setter stores
            // strings of any length, and null.
            get { return _FileName; }
            set
            {
                if(_FileName != value)
                {
                    SendPropertyChanging();
                    _FileName = value;
                    SendPropertyChanged("FileName");
                	((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets and Sets the UserId field. 
        /// </summary>
        [Column("UserId")]
        [Mapped]
        public int UserId
        {
            get { return _UserId; }
            set
            {
                if(_UserId != value)
                {
                    SendPropertyChanging();
                    _UserId = value;
                    SendPropertyChanged("UserId");
                	((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets and Sets the FirstTransactionDate field. 
        /// </summary>
        [Column("FirstTransactionDate", TypeName = "datetime")]
        [Mapped]
        public System.DateTime FirstTransactionDate
        {
            get { return _FirstTransactionDate; }
            set 
            {
                if(_FirstTransactionDate != value)
                {
                    // The range check runs before any event, so a rejected value leaves the field
                    // and listeners untouched. Example: a new entity holds year 1; setting year 1
                    // again is skipped by the equality test, but setting 1 January 1700 throws
                    // because SqlDateTime.MinValue falls in 1753.
                    if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
                    }
                    SendPropertyChanging();
                    _FirstTransactionDate = value;
                    SendPropertyChanged("FirstTransactionDate");
                	((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets and Sets the LastTransactionDate field. 
        /// </summary>
        [Column("LastTransactionDate", TypeName = "datetime")]
        [Mapped]
        public System.DateTime LastTransactionDate
        {
            get { return _LastTransactionDate; }
            set 
            {
                if(_LastTransactionDate != value)
                {
                    // Same bounds as FirstTransactionDate; nothing here requires this date to be
                    // on or after the first transaction date.
                    if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
                    }
                    SendPropertyChanging();
                    _LastTransactionDate = value;
                    SendPropertyChanged("LastTransactionDate");
                	((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets and Sets the ImportedDate field. 
        /// </summary>
        [Column("ImportedDate", TypeName = "datetime")]
        [Mapped]
        public System.DateTime ImportedDate
        {
            get { return _ImportedDate; }
            set 
            {
                if(_ImportedDate != value)
                {
                    if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
                    }
                    SendPropertyChanging();
                    _ImportedDate = value;
                    SendPropertyChanged("ImportedDate");
                	((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Mapped parent field for BankFeedEvent
        /// </summary>
        [Mapped]
        public PBankFeedEvent BankFeedEvent
        {
            get
            {
                // When a lazy loader is present, EF Core loads the BankFeedEvent navigation on
                // access. The load invoker is then handed the field, which may still be null.
                _LazyLoader?.Load(this, "BankFeedEvent");
                _LoadInvoker?.Invoke(_BankFeedEvent);
                return _BankFeedEvent;
            }
            set
            {
                PBankFeedEvent oldValue = _BankFeedEvent;
                // Reassigning the same instance, or null over null, does nothing.
                if(oldValue != value)
                {
                    SendPropertyChanging();
                    // The field is cleared before the old parent's back-reference is nulled, so
                    // anything reached through that assignment already sees this entity as
                    // detached.
                    if (oldValue != null)
                    {
                        _BankFeedEvent = null;
                        oldValue.BankFeedImportInformation = null;
                    }
                    _BankFeedEvent = value;
                    if (value != null)
                    {
                        value.BankFeedImportInformation = this;
                        // The id is copied from the parent's RealId only at this moment, so a
                        // later change to the parent's key is not picked up. The field is written
                        // directly, so only a BankFeedEvent notification fires, not
                        // BankFeedEventId.
                        _BankFeedEventId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the parent sets the id to 0.
                        _BankFeedEventId = default(int);
                    }
                    SendPropertyChanged("BankFeedEvent");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Mapped parent field for User
        /// </summary>
        [Mapped]
        public PUser User
        {
            get
            {
                // Same load sequence as BankFeedEvent, for the User navigation.
                _LazyLoader?.Load(this, "User");
                _LoadInvoker?.Invoke(_User);
                return _User;
            }
            set
            {
                PUser oldValue = _User;
                if(oldValue != value)
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        _User = null;
                        oldValue.BankFeedImportInformation = null;
                    }
                    _User = value;
                    if (value != null)
                    {
                        // The user's BankFeedImportInformation is pointed at this entity, and
                        // _UserId takes the user's RealId. Setting User to null resets _UserId to
                        // 0.
                        value.BankFeedImportInformation = this;
                        _UserId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _UserId = default(int);
                    }
                    SendPropertyChanged("User");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        int IEntityServices.RealId => _RecordID;

        /// <summary>
        /// One shared instance with an empty property name serves every PropertyChanging event, so
        /// nothing is allocated per change and listeners aren't told which property is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging() 
        {
            if (PropertyChanging != null) 
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName) 
        {
            if (PropertyChanged != null) 
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Each factory is called only if its slot is empty, so constructor-supplied services are
        /// kept and repeated calls replace nothing.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null)
                _LazyLoader = lazyLoader();
            if (_LoadInvoker == null)
                _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null)
                _ForceDetectChanges = forceDetectChanges();
        }

        /// <summary>
        /// Afterwards the navigation getters stop loading and change detection does nothing until
        /// SetServices runs again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            if(_ForceDetectChanges != null)
                _ForceDetectChanges.ForceDetectChanges();
        }

        /// <summary>
        /// Zeroes the key directly, bypassing the RecordID setter, so no events fire and no change
        /// detection is requested.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = default(int);
        }
    }
}
