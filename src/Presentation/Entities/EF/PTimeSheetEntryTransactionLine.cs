/*
 * Represents one row of the TimeSheetEntryTransactionLine table as an Entity Framework Core
 * entity. Each row links one timesheet entry to one transaction and carries a decimal hours-paid
 * amount. Every property setter follows the same sequence: skip if the value is unchanged, raise
 * PropertyChanging, store the value, raise PropertyChanged, then ask the attached change-detection
 * service to run. The two navigation properties keep both sides of each relation in step by moving
 * this line between the parents' collections and copying the parent's id into the matching
 * foreign-key field. The lazy-loading, load-invoking and change-detection services come from the
 * constructor or SetServices, and ClearServices removes them again.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.API;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlTypes;
    using System.Diagnostics.CodeAnalysis;
    using VALNEVIK.Huxley.Utilities.Context;
    using Microsoft.EntityFrameworkCore;
    
    
    /// <summary>
    /// The service references and event subscribers are marked NonSerialized, so a deserialized
    /// copy carries column values and navigation fields but starts with no services and no
    /// listeners until SetServices runs.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DataAnnotations.Schema.TableAttribute("TimeSheetEntryTransactionLine")]
    public class PTimeSheetEntryTransactionLine : IEFPresentationEntity, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged, IEntityServices
    {
        
        private int _RecordID;
        
        /// <summary>
        /// With the Timestamp attribute below, EF Core treats this value as a concurrency token and
        /// includes it in the WHERE clause of updates and deletes.
        /// </summary>
        private byte[] _ChangeCtr;
        
        private int _TimeSheetEntryTransactionId;
        
        private int _TimeSheetEntryId;
        
        private decimal _HoursPaid;
        
        /// <summary>
        /// Navigation backing fields are read and written directly by the setters; only the public
        /// getters trigger lazy loading.
        /// </summary>
        private PTimesheetEntry _TimesheetEntry;
        
        private PTimeSheetEntryTransaction _TimeSheetEntryTransaction;
        
        /// <summary>
        /// These three service slots are protected so derived entities can reach them; any of them
        /// may be null, and every use below checks for that first.
        /// </summary>
        [System.NonSerialized()]
        protected ILazyLoader _LazyLoader;
        
        [System.NonSerialized()]
        protected ILoadInvoker _LoadInvoker;
        
        [System.NonSerialized()]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Default Constructor for serialization.
        /// </summary>
        public PTimeSheetEntryTransactionLine()
        {
            _TimesheetEntry = null;
            _TimeSheetEntryTransaction = null;
        }
        
        /// <summary>
        /// Constructor outside serialization.
        /// </summary>
        /// <param name="lazyLoader">
        /// The lazy-loader that will load navigations. 
        /// </param>
        /// <param name="loadInvoker">
        /// The helper that invokes mapping logic after a lazy load. 
        /// </param>
        public PTimeSheetEntryTransactionLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : 
                this()
        {
            // The change-detection service is not taken here, so setters made on an instance built
            // this way trigger no forced detection until SetServices fills that slot.
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// The RecordID property maps to the 'RecordID' column in the database.
        /// </summary>
        [Mapped()]
        [System.ComponentModel.DataAnnotations.KeyAttribute()]
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("RecordID")]
        public int RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                // Assigning the current value returns early, raising no events and forcing no
                // change detection.
                if ((this._RecordID != value))
                {
                    // Changing is raised before the field is written and Changed after it, so
                    // listeners see the old value first and the new value second.
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// The ChangeCtr property maps to the 'ChangeCtr' column in the database.
        /// </summary>
        [Mapped()]
        [System.ComponentModel.DataAnnotations.TimestampAttribute()]
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get
            {
                return this._ChangeCtr;
            }
            set
            {
                // Arrays compare by reference here, so assigning a new array with identical bytes
                // still counts as a change and raises both events.
                if ((this._ChangeCtr != value))
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// The TimeSheetEntryTransactionId property maps to the 'TimeSheetEntryTransactionId' column in the database.
        /// </summary>
        [Mapped()]
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("TimeSheetEntryTransactionId")]
        public int TimeSheetEntryTransactionId
        {
            get
            {
                return this._TimeSheetEntryTransactionId;
            }
            set
            {
                if ((this._TimeSheetEntryTransactionId != value))
                {
                    this.SendPropertyChanging();
                    this._TimeSheetEntryTransactionId = value;
                    this.SendPropertyChanged("TimeSheetEntryTransactionId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// The TimeSheetEntryId property maps to the 'TimeSheetEntryId' column in the database.
        /// </summary>
        [Mapped()]
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("TimeSheetEntryId")]
        public int TimeSheetEntryId
        {
            get
            {
                return this._TimeSheetEntryId;
            }
            set
            {
                if ((this._TimeSheetEntryId != value))
                {
                    this.SendPropertyChanging();
                    this._TimeSheetEntryId = value;
                    this.SendPropertyChanged("TimeSheetEntryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// The HoursPaid property maps to the 'HoursPaid' column in the database.
        /// </summary>
        [Mapped()]
        [System.ComponentModel.DataAnnotations.Schema.ColumnAttribute("HoursPaid")]
        public decimal HoursPaid
        {
            get
            {
                return this._HoursPaid;
            }
            set
            {
                if ((this._HoursPaid != value))
                {
                    try
                    {
                        // The value is test-converted to precision 19, scale 6, which leaves 13
                        // digits before the decimal point; the converted result is discarded and
                        // the original value is what gets stored.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        // Any failure from the conversion, such as a value with 14 or more integer
                        // digits like 10000000000000, is rethrown as a HuxleyDataException with
                        // the original exception attached.
                        throw new HuxleyDataException(ExceptionCodes.ErrorInSettingProperty, ex);
                    }
                    // Validation runs before any event, so a rejected value leaves the field
                    // unchanged and notifies nobody.
                    this.SendPropertyChanging();
                    this._HoursPaid = value;
                    this.SendPropertyChanged("HoursPaid");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// The TimesheetEntry property maps to the 'TimesheetEntry' relation to the database.
        /// </summary>
        [Mapped()]
        public PTimesheetEntry TimesheetEntry
        {
            get
            {
                // Every read asks the lazy loader to load the relation; the loader decides whether
                // anything still needs fetching.
                if (this._LazyLoader != null)
                {
                    _LazyLoader.Load(this, "TimesheetEntry");
                }
                // The invoker runs after the load so it sees the loaded parent; it is handed the
                // field even when that field is still null.
                this._LoadInvoker?.Invoke(this._TimesheetEntry);
                return this._TimesheetEntry;
            }
            set
            {
                PTimesheetEntry previousValue = this._TimesheetEntry;
                // Parents compare by reference, so a different instance for the same database row
                // still counts as a change.
                if ((previousValue != value))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The field is cleared before the old parent's collection is touched, so
                        // during that removal this line no longer points at the old parent.
                        this._TimesheetEntry = null;
                        previousValue.TimeSheetEntryTransactionLine.Remove(this);
                    }
                    this._TimesheetEntry = value;
                    if ((value != null))
                    {
                        value.TimeSheetEntryTransactionLine.Add(this);
                        // The foreign key is copied from the parent's RealId by writing the field
                        // directly, so no separate TimeSheetEntryId change event is raised; only
                        // TimesheetEntry is announced.
                        this._TimeSheetEntryId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Detaching the parent sets the non-nullable key to 0, because this column
                        // cannot hold null.
                        this._TimeSheetEntryId = default(int);
                    }
                    this.SendPropertyChanged("TimesheetEntry");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// The TimeSheetEntryTransaction property maps to the 'TimeSheetEntryTransaction' relation to the database.
        /// </summary>
        [Mapped()]
        public PTimeSheetEntryTransaction TimeSheetEntryTransaction
        {
            get
            {
                if (this._LazyLoader != null)
                {
                    _LazyLoader.Load(this, "TimeSheetEntryTransaction");
                }
                this._LoadInvoker?.Invoke(this._TimeSheetEntryTransaction);
                return this._TimeSheetEntryTransaction;
            }
            set
            {
                PTimeSheetEntryTransaction previousValue = this._TimeSheetEntryTransaction;
                // Same steps as TimesheetEntry: detach from the old transaction's collection,
                // attach to the new one, then copy its RealId into TimeSheetEntryTransactionId, or
                // 0 when the transaction is cleared.
                if ((previousValue != value))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._TimeSheetEntryTransaction = null;
                        previousValue.TimeSheetEntryTransactionLine.Remove(this);
                    }
                    this._TimeSheetEntryTransaction = value;
                    if ((value != null))
                    {
                        value.TimeSheetEntryTransactionLine.Add(this);
                        this._TimeSheetEntryTransactionId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._TimeSheetEntryTransactionId = default(int);
                    }
                    this.SendPropertyChanged("TimeSheetEntryTransaction");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Returns the key field directly; the navigation setters here read this same member on a
        /// parent to fill their foreign keys.
        /// </summary>
        int IEntityServices.RealId
        {
            get
            {
                return _RecordID;
            }
        }

        /// <summary>
        /// The event backing fields are excluded from serialization, so subscribers are never
        /// serialized along with the entity.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                // One shared, preallocated argument object is passed on every change, so raising
                // Changing carries no property name and allocates nothing.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // Unlike Changing, each Changed notification allocates new arguments that carry
                // the property name.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Each slot is filled only while it is null, so services already supplied by the
            // constructor are kept and their factories are never called.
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
            // After this, getters return the backing fields without loading and setters skip
            // forced detection, until SetServices runs again.
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }
        
        void IEntityServices.ForceDetectChanges()
        {
            // With no service attached this does nothing, so setters on a detached entity only
            // raise events.
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }
        
        void IEntityServices.ResetEntityId()
        {
            // Zeroes the key without raising events or forcing detection, unlike assigning
            // RecordID through its setter.
            _RecordID = default(int);
        }

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
