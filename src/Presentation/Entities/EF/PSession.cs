/*
 * Maps one row of the Session table: a user key, start and end times, a machine name, and two
 * child sets, business events and business event templates. Scalar setters share one sequence:
 * return if unchanged, raise PropertyChanging, write the field, raise PropertyChanged, then run
 * injected change detection. The two time setters first reject dates outside the SQL Server
 * datetime range. The constructor creates both child sets as NotifyingHashSet instances with
 * attach and detach callbacks, which point each added or removed child's Session at this entity or
 * at null. Loading services come from the second constructor or from SetServices, and
 * ClearServices removes them.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using System;
	using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using VALNEVIK.Huxley.Utilities.Context;
    using VALNEVIK.Huxley.API;
    using Microsoft.EntityFrameworkCore.Infrastructure;

    [Serializable]
    [Table("Session")]
    public class PSession : IEFPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for RecordID and the value IEntityServices.RealId returns; ResetEntityId
        /// writes 0 here without raising events.
        /// </summary>
        private int _RecordID;

        private byte[] _ChangeCtr;

        private int _UserId;

        /// <summary>
        /// Starts at DateTime.MinValue, which is below the accepted range. The setter checks for an
        /// unchanged value before validating, so assigning DateTime.MinValue to a fresh instance
        /// returns quietly, while any other out-of-range value throws.
        /// </summary>
        private global::System.DateTime _StartTime;

        private global::System.DateTime _EndTime;

        private string _MachineName;

        /// <summary>
        /// The constructor creates both sets, so they are not null on a new instance. Their setters
        /// can later replace them with any ICollection, including null.
        /// </summary>
        private ICollection<PBusinessEvent> _BusinessEvent;

        private ICollection<PBusinessEventTemplate> _BusinessEventTemplate;
    
        #region Lazy/Eager Loading Fields

        /// <summary>
        /// The loading services are excluded from serialization, so after deserialization the
        /// navigation getters do no loading until SetServices runs.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        /// <summary>
        /// Both constructors leave this null; only SetServices fills it, so until then no setter
        /// triggers change detection.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        #endregion

        #region Constructors 
        
        /// <summary>
        /// Default constructor for PSession
        /// </summary>
        public PSession()
        {
            // Each set receives this entity and two callbacks. attach_BusinessEvent and
            // detach_BusinessEvent below point the child's Session at this entity or at null,
            // keeping both ends of the link in step.
            _BusinessEvent = new NotifyingHashSet<PBusinessEvent>(this, attach_BusinessEvent, detach_BusinessEvent);
            // Built the same way as the business event set, with its own attach and detach
            // callbacks.
            _BusinessEventTemplate = new NotifyingHashSet<PBusinessEventTemplate>(this, attach_BusinessEventTemplate, detach_BusinessEventTemplate);
        }

        /// <summary>
        /// Lazy Loader invoking constructor for PSession
        /// </summary>
        public PSession(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion

        #region Properties
        
        /// <summary>
        /// Primitive property 'RecordID' (key)
        /// </summary>
        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get { return this._RecordID; }
            set
            {
                if (this._RecordID != value)
                {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Primitive property 'ChangeCtr' (timestamp)
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get { return this._ChangeCtr; }
            set
            {
                // The comparison is by array reference, so a new array holding the same bytes
                // still raises both events.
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
        /// Primitive property 'UserId'
        /// </summary>
        [Mapped]
        [Column("UserId")]
        public int UserId
        {
            get { return this._UserId; }
            set
            {
                if (this._UserId != value)
                {
                    this.SendPropertyChanging();
                    this._UserId = value;
                    this.SendPropertyChanged("UserId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Primitive property 'StartTime'
        /// </summary>
        [Mapped]
        [Column("StartTime", TypeName = "datetime")]
        public global::System.DateTime StartTime
        {
            get { return this._StartTime; }
            set
            {
                if (this._StartTime != value)
                {
                    // Validation runs after the unchanged check and before any event. A rejected
                    // value throws HuxleyDataException, raises nothing and keeps the old time. For
                    // example, 1700-01-01 is below SqlDateTime.MinValue (1753-01-01) and throws,
                    // while 1753-01-01 itself passes.
                    if (value < global::System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > global::System.Data.SqlTypes.SqlDateTime.MaxValue.Value) { throw new HuxleyDataException(Huxley.API.ExceptionCodes.InvalidDate, "Invalid Date", value); }
                    this.SendPropertyChanging();
                    this._StartTime = value;
                    this.SendPropertyChanged("StartTime");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Primitive property 'EndTime'
        /// </summary>
        [Mapped]
        [Column("EndTime", TypeName = "datetime")]
        public global::System.DateTime EndTime
        {
            get { return this._EndTime; }
            set
            {
                if (this._EndTime != value)
                {
                    // Checked on its own against the same bounds as StartTime; this setter does
                    // not compare it with StartTime.
                    if (value < global::System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > global::System.Data.SqlTypes.SqlDateTime.MaxValue.Value) { throw new HuxleyDataException(Huxley.API.ExceptionCodes.InvalidDate, "Invalid Date", value); }
                    this.SendPropertyChanging();
                    this._EndTime = value;
                    this.SendPropertyChanged("EndTime");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Primitive property 'MachineName'
        /// </summary>
        [Mapped]
        [StringLength(50)]
        [Column("MachineName")]
        public string MachineName
        {
            get { return this._MachineName; }
            set
            {
                // String inequality compares contents, so assigning an equal string raises
                // nothing. The StringLength(50) attribute is not checked here, and longer strings
                // are stored as given.
                if (this._MachineName != value)
                {
                    this.SendPropertyChanging();
                    this._MachineName = value;
                    this.SendPropertyChanged("MachineName");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Navigation property 'BusinessEvent' (OneToMany)
        /// </summary>
        [Mapped]
        public ICollection<PBusinessEvent> BusinessEvent
        {
            get 
            {
                // The loader runs before the invoker, so the invoker sees the set as Load left it,
                // and the caller receives that same reference.
                _LazyLoader?.Load(this, "BusinessEvent");
                _LoadInvoker?.Invoke(_BusinessEvent);
                return _BusinessEvent; 
            }
            set
            {
                // Stores the value with no equality check and raises neither PropertyChanging nor
                // PropertyChanged, only change detection.
                this._BusinessEvent = value;
                // Services are injected only into NotifyingHashSet values; any other ICollection,
                // or null, is stored as it is.
                if (value is NotifyingHashSet<PBusinessEvent>)
                {
                    ((NotifyingHashSet<PBusinessEvent>) value).InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    
        /// <summary>
        /// Navigation property 'BusinessEventTemplate' (OneToMany)
        /// </summary>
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
                // Same behavior as the BusinessEvent setter: no events, and services injected only
                // into a NotifyingHashSet.
                this._BusinessEventTemplate = value;
                if (value is NotifyingHashSet<PBusinessEventTemplate>)
                {
                    ((NotifyingHashSet<PBusinessEventTemplate>) value).InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        #endregion

        #region Entity Services

        /// <summary>
        /// One shared args object with an empty property name serves every PropertyChanging raise,
        /// including those from the attach and detach callbacks.
        /// </summary>
        [NonSerialized]
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Gets the real Id value of the current entity regardless of persistence state
        /// </summary>
        int IEntityServices.RealId { get { return this._RecordID; } }

        /// <summary>
        /// Occurs when a property value is changing.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Allows EntityFramework services to be injected into the current entity
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Each factory is called only while its field is still null, so services passed to the
            // lazy-loading constructor survive this call.
            if (this._LazyLoader == null) 
            {
                this._LazyLoader = lazyLoader();
            }
            if (this._LoadInvoker == null) 
            {
                this._LoadInvoker = loadInvoker();
            }
            if (this._ForceDetectChanges == null) 
            {
                this._ForceDetectChanges = forceDetectChanges();
            }
        }

        /// <summary>
        /// Removes all EntityFramework service injections from the current entity
        /// </summary>
        void IEntityServices.ClearServices()
        {
            // With the services cleared, the getters return their fields without loading, and
            // setters skip change detection.
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }

        /// <summary>
        /// Force changes to be detected if an instance exists
        /// </summary>
        void IEntityServices.ForceDetectChanges() 
        {
            if (this._ForceDetectChanges != null) 
            {
                this._ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Resets the current entities Id value
        /// </summary>
        void IEntityServices.ResetEntityId() 
        {
            // Writes the field directly, with no events and no change detection, unlike the
            // RecordID setter.
            this._RecordID = 0;
        }

        /// <summary>
        /// Notify the PBusinessEvent that this entity has attached (called by INotifyingSet)
        /// </summary>
        private void attach_BusinessEvent(PBusinessEvent entity)
        {
            // Raises PropertyChanging before pointing the child at this session; the assignment
            // runs the child's own Session setter.
            this.SendPropertyChanging();
            entity.Session = this;
        }

        /// <summary>
        /// Notify the PBusinessEvent that this entity has detached (called by INotifyingSet)
        /// </summary>
        private void detach_BusinessEvent(PBusinessEvent entity)
        {
            this.SendPropertyChanging();
            // Clears the child's back-reference when the set removes it; only the changing event
            // is raised on this side.
            entity.Session = null;
        }

        /// <summary>
        /// Notify the PBusinessEventTemplate that this entity has attached (called by INotifyingSet)
        /// </summary>
        private void attach_BusinessEventTemplate(PBusinessEventTemplate entity)
        {
            this.SendPropertyChanging();
            // Same as attach_BusinessEvent, but for templates added to the template set.
            entity.Session = this;
        }

        /// <summary>
        /// Notify the PBusinessEventTemplate that this entity has detached (called by INotifyingSet)
        /// </summary>
        private void detach_BusinessEventTemplate(PBusinessEventTemplate entity)
        {
            this.SendPropertyChanging();
            // Clears the template's Session when the set removes it.
            entity.Session = null;
        }

        /// <summary>
        /// Raises the PropertyChanging event
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Raises the PropertyChanged event
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
            {
                // Builds a new args object on each raise, carrying the name the calling setter
                // passed.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
