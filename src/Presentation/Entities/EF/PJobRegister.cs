/*
 * Maps one row of the JobRegister table as an Entity Framework Core entity that holds, for a job,
 * an account, a year and a month, six decimal amounts: income, cost and expense, each also in a
 * 13-period form. Every mapped setter follows the same path: return early when the value is
 * unchanged, validate where the column type demands it, raise PropertyChanging, store the value,
 * raise PropertyChanged with the property name, then ask the injected change detector to run. The
 * Account and Job navigations keep both sides of their relation in step and copy the related
 * entity's key into AccountId or JobId. Loader and change-detection services arrive through the
 * constructor or SetServices, and ClearServices drops them.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities.EF{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel.DataAnnotations;
    using System.Collections.Generic;
    using Microsoft.EntityFrameworkCore;
    using System.Data.SqlTypes;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.Utilities.Context;
    using System.Security.Claims;
    using Microsoft.EntityFrameworkCore.Metadata;


    /// <summary>
    /// Serializable so instances can be copied by binary serialization; the service fields and the
    /// event handler lists are excluded, so only row data and relations travel.
    /// </summary>
    [Serializable]
    [Table("JobRegister")]
    public class PJobRegister : INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices, IEFPresentationEntity
    {    
        /// <summary>
        /// Key value, exposed again through IEntityServices.RealId, which is what navigation
        /// setters read to fill a foreign key.
        /// </summary>
        private int _RecordID;    
        /// <summary>
        /// Row version bytes; the Timestamp attribute on ChangeCtr makes EF Core treat it as a
        /// concurrency token generated by the database.
        /// </summary>
        private byte[] _ChangeCtr;    
        private int _JobId;    
        private int _AccountId;    
        private int _Year;    
        private int _Month;    
        /// <summary>
        /// The three base amounts and their 13Period counterparts all pass the same decimal(19,6)
        /// check in their setters.
        /// </summary>
        private decimal _Income;    
        private decimal _Cost;    
        private decimal _Expense;    
        private decimal _Income13Period;    
        private decimal _Cost13Period;    
        private decimal _Expense13Period;    
        private Guid? _UID;    
        /// <summary>
        /// Can only be set to values inside the SQL Server datetime range, which its setter
        /// enforces.
        /// </summary>
        private DateTime _LastModified;
        
        /// <summary>
        /// Navigation targets; their setters also maintain AccountId or JobId and the related
        /// entity's JobRegister collection.
        /// </summary>
        private PAccount _Account;        
        private PJob _Job;    
    
        /// <summary>
        /// Services are kept out of serialization, so a deserialized instance has none until
        /// SetServices supplies them; until then getters load nothing and setters trigger no change
        /// detection.
        /// </summary>
        [NonSerialized]        
        protected ILazyLoader _LazyLoader;
        
        [NonSerialized]        
        protected ILoadInvoker _LoadInvoker;
        
        [NonSerialized]        
        protected IForceDetectChanges _ForceDetectChanges;
    
        /// <summary>
        /// One shared args object with an empty property name is reused for every PropertyChanging
        /// event, so listeners learn that something is about to change but not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);    

        /// <summary>
        /// Handler lists are excluded from serialization so subscribers are not serialized along
        /// with the entity.
        /// </summary>
        [field:NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Leaves both navigations empty and every service null; nothing is loaded or detected
        /// until services are set.
        /// </summary>
        public PJobRegister()
        {
            _Account = null;            
            _Job = null;        }

        /// <summary>
        /// Takes the two loaders up front; _ForceDetectChanges stays null here and is filled only
        /// by SetServices.
        /// </summary>
        public PJobRegister(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }



        /// <summary>
        /// Table key; ResetEntityId clears it without raising events, unlike this setter.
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
                // Equal values return early, so assigning the current value raises no events and
                // triggers no change detection.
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
        /// The setter compares the byte array by reference, so a new array holding the same bytes
        /// still counts as a change and raises events.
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
        /// Setting JobId directly changes neither the Job navigation nor the job's JobRegister
        /// collection; only the Job setter keeps both sides in step.
        /// </summary>
        [Mapped]
        [Column("JobId")]
        public int JobId
        {
            get
            {
                return _JobId;
            }
            set
            {
                if (_JobId != value)
                {
                    SendPropertyChanging();
                    _JobId = value;
                    SendPropertyChanged("JobId");
                    ((IEntityServices)this).ForceDetectChanges(); 
                }
            }
        }
        
        /// <summary>
        /// As with JobId, a direct change leaves Account and its collection as they were.
        /// </summary>
        [Mapped]
        [Column("AccountId")]
        public int AccountId
        {
            get
            {
                return _AccountId;
            }
            set
            {
                if (_AccountId != value)
                {
                    SendPropertyChanging();
                    _AccountId = value;
                    SendPropertyChanged("AccountId");
                    ((IEntityServices)this).ForceDetectChanges(); 
                }
            }
        }
        
        /// <summary>
        /// Stored as given, with no range check in the setter.
        /// </summary>
        [Mapped]
        [Column("Year")]
        public int Year
        {
            get
            {
                return _Year;
            }
            set
            {
                if (_Year != value)
                {
                    SendPropertyChanging();
                    _Year = value;
                    SendPropertyChanged("Year");
                    ((IEntityServices)this).ForceDetectChanges(); 
                }
            }
        }
        
        [Mapped]
        [Column("Month")]
        public int Month
        {
            get
            {
                return _Month;
            }
            set
            {
                if (_Month != value)
                {
                    SendPropertyChanging();
                    _Month = value;
                    SendPropertyChanged("Month");
                    ((IEntityServices)this).ForceDetectChanges(); 
                }
            }
        }
        
        /// <summary>
        /// Each decimal setter validates before raising any event, so a rejected value leaves both
        /// the field and the listeners untouched.
        /// </summary>
        [Mapped]
        [Column("Income")]
        public decimal Income
        {
            get
            {
                return _Income;
            }
            set
            {
                if (_Income != value)
                {
                    try
                    {
                        // This call only tests whether the value fits, because its result is
                        // discarded and the value passed in is what gets stored. decimal(19,6)
                        // leaves 13 digits before the point, so 1234567890123.5 passes while
                        // 12345678901234.5 throws.
                        SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception ex)
                    {
                        // Any failure from the conversion is rethrown as HuxleyDataException, with
                        // the original exception inside it, before any event fires.
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HUSVSE10012_DetectModelChangeException, ex);
                    }            
                    // Changing fires before the store and Changed after it, so listeners see the
                    // old value first and the new one second.
                    SendPropertyChanging();
                    _Income = value;
                    SendPropertyChanged("Income");
                    ((IEntityServices)this).ForceDetectChanges(); 
                }
            }
        }
        
        [Mapped]
        [Column("Cost")]
        public decimal Cost
        {
            get
            {
                return _Cost;
            }
            set
            {
                if (_Cost != value)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HUSVSE10012_DetectModelChangeException, ex);
                    }            
                    SendPropertyChanging();
                    _Cost = value;
                    SendPropertyChanged("Cost");
                    ((IEntityServices)this).ForceDetectChanges(); 
                }
            }
        }
        
        [Mapped]
        [Column("Expense")]
        public decimal Expense
        {
            get
            {
                return _Expense;
            }
            set
            {
                if (_Expense != value)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HUSVSE10012_DetectModelChangeException, ex);
                    }            
                    SendPropertyChanging();
                    _Expense = value;
                    SendPropertyChanged("Expense");
                    ((IEntityServices)this).ForceDetectChanges(); 
                }
            }
        }
        
        /// <summary>
        /// The 13Period amounts follow the same decimal(19,6) rule as the base amounts.
        /// </summary>
        [Mapped]
        [Column("Income13Period")]
        public decimal Income13Period
        {
            get
            {
                return _Income13Period;
            }
            set
            {
                if (_Income13Period != value)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HUSVSE10012_DetectModelChangeException, ex);
                    }            
                    SendPropertyChanging();
                    _Income13Period = value;
                    SendPropertyChanged("Income13Period");
                    ((IEntityServices)this).ForceDetectChanges(); 
                }
            }
        }
        
        [Mapped]
        [Column("Cost13Period")]
        public decimal Cost13Period
        {
            get
            {
                return _Cost13Period;
            }
            set
            {
                if (_Cost13Period != value)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HUSVSE10012_DetectModelChangeException, ex);
                    }            
                    SendPropertyChanging();
                    _Cost13Period = value;
                    SendPropertyChanged("Cost13Period");
                    ((IEntityServices)this).ForceDetectChanges(); 
                }
            }
        }
        
        [Mapped]
        [Column("Expense13Period")]
        public decimal Expense13Period
        {
            get
            {
                return _Expense13Period;
            }
            set
            {
                if (_Expense13Period != value)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HUSVSE10012_DetectModelChangeException, ex);
                    }            
                    SendPropertyChanging();
                    _Expense13Period = value;
                    SendPropertyChanged("Expense13Period");
                    ((IEntityServices)this).ForceDetectChanges(); 
                }
            }
        }
        
        /// <summary>
        /// Nullable GUID; the lifted != treats null against null as no change, and null against a
        /// value as a change.
        /// </summary>
        [Mapped]
        [Column("UID")]
        public Guid? UID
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

        /// <summary>
        /// Mapped to SQL Server's datetime type, whose range is narrower than that of .NET
        /// DateTime.
        /// </summary>
        [Mapped]
        [Column("LastModified", TypeName = "datetime")]
        public DateTime LastModified
        {
            get
            {
                return _LastModified;
            }
            set
            {
                if (_LastModified != value)
                {
                    // Values outside SqlDateTime.MinValue..MaxValue are rejected.
                    // DateTime.MinValue, the field's default, lies below that range, so assigning
                    // it throws unless it is already the current value and the early return skips
                    // this check.
                    if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                    {
                        // The rejected value is passed along with the message.
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HUSVSE10012_DetectModelChangeException, "Invalid Date", value);
                    }
                    SendPropertyChanging();
                    _LastModified = value;
                    SendPropertyChanged("LastModified");
                    ((IEntityServices)this).ForceDetectChanges(); 
                }
            }
        }
    
        /// <summary>
        /// Many-to-one navigation to PAccount, kept paired with AccountId and with the account's
        /// JobRegister collection.
        /// </summary>
        [Mapped]
        
        public PAccount Account
        {
            get
            {
                // Each read first asks the lazy loader to load the Account navigation, then hands
                // the field to the load invoker, so the returned reference reflects whatever those
                // calls did.
                if (_LazyLoader != null) { _LazyLoader.Load(this, "Account"); }
                if (_LoadInvoker != null) { _LoadInvoker.Invoke(_Account); }
                return _Account;
            }
            set
            {
                var oldValue = _Account;
                // Reference equality decides whether anything changes, so an equal but distinct
                // PAccount still counts as a new value.
                if (!ReferenceEquals(oldValue, value))
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // The field is cleared before this row is removed from the old account's
                        // collection. If that removal calls back into this setter with null, the
                        // setter finds no change and stops instead of recursing.
                        _Account = null;
                        oldValue.JobRegister.Remove(this);
                    }
                    _Account = value;
                    if (value != null)
                    { 
                        value.JobRegister.Add(this);
                        // The foreign key is copied from the new account's RealId by writing the
                        // field directly, so no separate AccountId event fires; an unsaved account
                        // whose RecordID is 0 gives AccountId 0.
                        _AccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the navigation sets AccountId to 0, because the key is a
                        // non-nullable int.
                        _AccountId = default(int);
                    }
                    SendPropertyChanged("Account");
                    ((IEntityServices)this).ForceDetectChanges(); 
                }
            }
        }
        
        /// <summary>
        /// Works like Account, paired with JobId and with the job's JobRegister collection.
        /// </summary>
        [Mapped]
        
        public PJob Job
        {
            get
            {
                if (_LazyLoader != null) { _LazyLoader.Load(this, "Job"); }
                if (_LoadInvoker != null) { _LoadInvoker.Invoke(_Job); }
                return _Job;
            }
            set
            {
                var oldValue = _Job;
                if (!ReferenceEquals(oldValue, value))
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        _Job = null;
                        oldValue.JobRegister.Remove(this);
                    }
                    _Job = value;
                    if (value != null)
                    { 
                        value.JobRegister.Add(this);
                        // JobId follows the job's RealId; for example, assigning a job whose
                        // RecordID is 42 sets JobId to 42 without raising a JobId event.
                        _JobId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _JobId = default(int);
                    }
                    SendPropertyChanged("Job");
                    ((IEntityServices)this).ForceDetectChanges(); 
                }
            }
        }    

        /// <summary>
        /// Raised before a stored value changes; it is protected virtual so a subclass can replace
        /// how the notification is sent.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A fresh args object carrying the property name is built for each call; nothing is raised
        /// when no handler is attached.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }	
    
        /// <summary>
        /// Exposes RecordID as the key that navigation setters copy into foreign keys.
        /// </summary>
        int IEntityServices.RealId { get { return this._RecordID; } }

        /// <summary>
        /// Fills only the services that are still null and calls a factory only in that case, so
        /// repeated calls keep the first services and loaders given to the constructor are not
        /// replaced.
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
        /// Drops all three services; afterwards getters return fields without loading and setters
        /// trigger no change detection until SetServices runs again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }
    
        /// <summary>
        /// Every mapped setter ends here; when no detector is set the call does nothing.
        /// </summary>
        void IEntityServices.ForceDetectChanges() 
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Resets the key to 0 directly, bypassing the RecordID setter, so no events fire and no
        /// change detection runs.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = default(int);
        
        }
    }
    

    #pragma warning restore 1591
}
