/*
 * Maps a row of the JobRegister table to an Entity Framework entity with a year and month, six
 * money amounts and foreign keys to a job and an account. Each setter returns early when the value
 * is unchanged, validates where needed, raises PropertyChanging, stores the value, raises
 * PropertyChanged and then asks the injected change detector to mark the entity dirty. The Job and
 * Account navigations keep the related entity's JobRegister collection and the matching key field
 * in step. Loader, invoker and change-detector services come from the constructor or SetServices,
 * and while they are null, lazy loading and dirty marking are skipped.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities.Context;
using VALNEVIK.Huxley.API;
using System.Data.SqlTypes;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// Only the data fields travel with serialization: the two events and the three service fields
    /// are excluded, so a deserialized instance has no subscribers and no services until
    /// SetServices is called again.
    /// </summary>
    [Serializable()]
    [Table("JobRegister")]
    public class PFJobRegister : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        #region Private Fields

        /// <summary>
        /// Primary key value, also read through IEntityServices.RealId when a related entity copies
        /// this key, and written straight to zero by ResetEntityId.
        /// </summary>
        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _Year;
        private int _Month;
        /// <summary>
        /// Each of the six decimal amounts is checked in its setter against SQL precision 19, scale
        /// 6 before it is stored.
        /// </summary>
        private decimal _Income;
        private decimal _Cost;
        private decimal _Expense;
        private decimal _Income13Period;
        private decimal _Cost13Period;
        private decimal _Expense13Period;
        private Nullable<Guid> _UID;
        private DateTime _LastModified;

        /// <summary>
        /// Foreign key fields written by their own setters and also directly by the Job and Account
        /// navigation setters, which raise no JobId or AccountId events when they do so.
        /// </summary>
        private int _JobId;
        private int _AccountId;
        #endregion
        #region Table Mapped Properties

        [Mapped()]
        [Key()]
        [Column("RecordID")]
        public int RecordID
        {
            get { return _RecordID; }
            set
            {
                // An equal value returns without events or dirty marking, so reassigning the
                // current key is a no-op.
                if (_RecordID != value)
                {
                    // Order matters for listeners: PropertyChanging fires before the field
                    // changes, PropertyChanged after, and only then is the change detector asked
                    // to mark the entity dirty.
                    this.SendPropertyChanging();
                    _RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// With the Timestamp attribute, Entity Framework treats this column as a row version used
        /// for concurrency checks.
        /// </summary>
        [Mapped()]
        [Column("ChangeCtr")]
        [Timestamp()]
        public byte[] ChangeCtr
        {
            get
            {
                return _ChangeCtr;
            }
            set
            {
                // Arrays compare by reference here, so assigning a new array with the same bytes
                // still counts as a change and raises both events.
                if (_ChangeCtr != value)
                {
                    this.SendPropertyChanging();
                    _ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// No range check applies to Year or Month; any int, including zero or a negative number,
        /// is stored.
        /// </summary>
        [Mapped()]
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
                    this.SendPropertyChanging();
                    _Year = value;
                    this.SendPropertyChanged("Year");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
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
                    this.SendPropertyChanging();
                    _Month = value;
                    this.SendPropertyChanged("Month");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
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
                        // The converted result is discarded; the call serves only to test that the
                        // value fits SQL decimal precision 19, scale 6, which leaves 13 digits
                        // before the point. For example 1234567890123.5 passes, while
                        // 12345678901234 has 14 integer digits and makes the call throw.
                        SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception exc)
                    {
                        // Any failure of the check, whatever its exception type, is rethrown as a
                        // HuxleyDataException with the original as inner exception, so callers see
                        // one error type for out-of-range amounts.
                        throw new HuxleyDataException(ExceptionCodes.SQLCouldNotCompleteTransaction, exc);
                    }

                    // Since the check runs first, a rejected amount leaves the field, the events
                    // and the dirty state untouched; an accepted value is stored as given, not in
                    // its converted form.
                    this.SendPropertyChanging();
                    _Income = value;
                    this.SendPropertyChanged("Income");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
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
                        // Same precision 19, scale 6 test as Income, with the same wrapping of
                        // failures.
                        SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception exc)
                    {
                        throw new HuxleyDataException(ExceptionCodes.SQLCouldNotCompleteTransaction, exc);
                    }

                    this.SendPropertyChanging();
                    _Cost = value;
                    this.SendPropertyChanged("Cost");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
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
                    catch (Exception exc)
                    {
                        throw new HuxleyDataException(ExceptionCodes.SQLCouldNotCompleteTransaction, exc);
                    }

                    this.SendPropertyChanging();
                    _Expense = value;
                    this.SendPropertyChanged("Expense");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The 13-period amounts follow the same validate-then-notify pattern as the plain amounts;
        /// nothing in this class links the two sets of figures.
        /// </summary>
        [Mapped()]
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
                        // A value that fails the test here leaves Income13Period unchanged and
                        // raises no events.
                        SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception exc)
                    {
                        throw new HuxleyDataException(ExceptionCodes.SQLCouldNotCompleteTransaction, exc);
                    }

                    this.SendPropertyChanging();
                    _Income13Period = value;
                    this.SendPropertyChanged("Income13Period");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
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
                    catch (Exception exc)
                    {
                        throw new HuxleyDataException(ExceptionCodes.SQLCouldNotCompleteTransaction, exc);
                    }

                    this.SendPropertyChanging();
                    _Cost13Period = value;
                    this.SendPropertyChanged("Cost13Period");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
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
                    catch (Exception exc)
                    {
                        throw new HuxleyDataException(ExceptionCodes.SQLCouldNotCompleteTransaction, exc);
                    }

                    this.SendPropertyChanging();
                    _Expense13Period = value;
                    this.SendPropertyChanged("Expense13Period");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
        [Column("UID")]
        public Nullable<Guid> UID
        {
            get
            {
                return _UID;
            }
            set
            {
                // Lifted comparison on the nullable Guid: null to null is no change, while null to
                // a value or back is.
                if (_UID != value)
                {
                    this.SendPropertyChanging();
                    _UID = value;
                    this.SendPropertyChanged("UID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// A new instance starts at DateTime.MinValue without passing the range check below, since
        /// the constructor never assigns through this property.
        /// </summary>
        [Mapped()]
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
                    // Rejects dates outside the SQL Server datetime range, 1 January 1753 to 31
                    // December 9999; for example default(DateTime), in year 1, throws before
                    // anything is changed or raised.
                    if ((value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue))
                    {
                        throw new HuxleyDataException(ExceptionCodes.SQLCouldNotCompleteTransaction, "Invalid Date", value);
                    }
                    this.SendPropertyChanging();
                    _LastModified = value;
                    this.SendPropertyChanged("LastModified");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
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
                    this.SendPropertyChanging();
                    _JobId = value;
                    this.SendPropertyChanged("JobId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped()]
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
                    this.SendPropertyChanging();
                    _AccountId = value;
                    this.SendPropertyChanged("AccountId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion
        #region Associations - to many and to one

        private PFJob _Job;
        [Mapped()]
        public PFJob Job
        {
            get
            {
                // Each read first asks the injected lazy loader, if any, to load the Job
                // navigation for this entity, then hands the current value to the load invoker, so
                // every access can trigger loading work.
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "Job");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_Job);
                return _Job;
            }
            set
            {
                // The setter keeps both sides consistent: it detaches this entity from the old
                // job's JobRegister collection, attaches it to the new one and copies the new
                // job's key into _JobId.
                var oldValue = _Job;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // The field is cleared before Remove so that, if removal calls back into
                        // this setter with null, the comparison finds no change and returns
                        // instead of recursing.
                        _Job = null;
                        oldValue.JobRegister.Remove(this);
                    }
                    _Job = value;
                    if (value != null)
                    {
                        // Because _Job already holds value when Add runs, a callback that assigns
                        // Job = value again also stops at the equality check.
                        value.JobRegister.Add(this);
            
            
                        // The key is taken from the job's RealId at assignment time and is not
                        // refreshed if that value changes later.
                        _JobId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the job sets the non-nullable key to 0 rather than null.
                        _JobId = default(int);
                    }

                    // Only a Job change event is raised; the direct write to _JobId above fires no
                    // JobId event.
                    SendPropertyChanged("Job");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private PFAccount _Account;
        [Mapped()]
        public PFAccount Account
        {
            get
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "Account");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_Account);
                return _Account;
            }
            set
            {
                // Account follows the same pattern as Job, using the account's JobRegister
                // collection and _AccountId.
                var oldValue = _Account;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        _Account = null;
                        oldValue.JobRegister.Remove(this);
                    }
                    _Account = value;
                    if (value != null)
                    {
                        value.JobRegister.Add(this);
            
            
                        _AccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _AccountId = default(int);
                    }

                    SendPropertyChanged("Account");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion
        #region Entity Lifecycle and Constructors

        /// <summary>
        /// One shared args instance with an empty name serves every PropertyChanging event, so
        /// subscribers cannot tell which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Starts with both navigations null and no services; the key fields stay 0 until they are
        /// set.
        /// </summary>
        public PFJobRegister()
        {
            _Job = null;
            _Account = null;
        }
        
        /// <summary>
        /// While this is null, navigation getters skip loading.
        /// </summary>
        [NonSerialized]
        /// lazy loader for Proxy classes
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        /// Nonstoring injected function to load POCOs if they are not already. Invoker is sent a reference to itself
        protected ILoadInvoker   _LoadInvoker;

        /// <summary>
        /// The two-argument constructor does not set this; only SetServices fills it, so until then
        /// setters do not mark the entity dirty.
        /// </summary>
        [NonSerialized]
        /// non storing injected function for marking entities as dirty
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Chains to the parameterless constructor first, then keeps the two supplied services.
        /// </summary>
        public PFJobRegister(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) :this()
        {
            _LazyLoader  = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        #endregion
        #region INotifyPropertyChanging & INotifyPropertyChanged Members

        [field: NonSerialized()]
        public event PropertyChangingEventHandler PropertyChanging;

        protected virtual void SendPropertyChanging()
        {
            // With no subscribers nothing is raised.
            if (PropertyChanging != null) 
            {
             	PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null) 
            {
             	// Unlike PropertyChanging, each PropertyChanged gets a new args object carrying
             	// the property name.
             	PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion 
	
		#region IEntityServices Members

        /// <summary>
        /// Real Pk for the entity if not relying on a new unique id field.
        /// </summary>
        int IEntityServices.RealId
        {
            get
            {
                // Returns the current RecordID; navigation setters read RealId from the related
                // entity to fill foreign keys, as Job and Account do here.
                return this.RecordID;
            }
        }

        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Each factory is called only when its slot is empty, so services given to the
            // constructor are kept and a second call changes nothing.
            if (this._LazyLoader == null)
                this._LazyLoader = lazyLoader();
            if (this._LoadInvoker == null)
                this._LoadInvoker = loadInvoker();
            if (this._ForceDetectChanges == null)
                this._ForceDetectChanges = forceDetectChanges();
        }

        void IEntityServices.ClearServices()
        {
            // After this, getters no longer load and setters no longer mark dirty, until
            // SetServices runs again.
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            // Without an injected detector this is a silent no-op.
            if (_ForceDetectChanges != null)
                _ForceDetectChanges.ForceDetectChanges();
        }

        void IEntityServices.ResetEntityId()
        {
            // Writes the field directly, so no change events fire and the entity is not marked
            // dirty.
            _RecordID = 0;
        }
        #endregion
    }
}
