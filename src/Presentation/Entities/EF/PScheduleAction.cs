/*
 * Maps one row of the ScheduleAction table as an entity that links a PSchedule to a PAction
 * through the ScheduleId and ActionId key columns. Every scalar setter runs the same steps: return
 * if the value is unchanged, raise PropertyChanging, write the field, raise PropertyChanged, then
 * ask the injected change-detection service to run. The two navigation setters also keep both ends
 * of each link in step. They remove this row from the old parent's ScheduleAction collection, add
 * it to the new parent's, and copy the new parent's RealId into the matching key field. Loading
 * services come from the second constructor or from SetServices, and ClearServices removes them.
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
    [Table("ScheduleAction")]
    public class PScheduleAction : IEFPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for RecordID and the value IEntityServices.RealId returns; ResetEntityId
        /// writes 0 here directly, raising no events.
        /// </summary>
        private int _RecordID;

        /// <summary>
        /// The setter compares array references, not contents, so assigning a new array with the
        /// same bytes still counts as a change and raises both events.
        /// </summary>
        private byte[] _ChangeCtr;

        /// <summary>
        /// The Schedule setter writes this field directly, so linking a schedule raises only
        /// Schedule events and no ScheduleId events.
        /// </summary>
        private int _ScheduleId;

        private int _ActionId;

        /// <summary>
        /// Cached parent; reading the Action property may trigger a load through the lazy loader,
        /// while reading this field never does.
        /// </summary>
        private PAction _Action;

        private PSchedule _Schedule;
    
        #region Lazy/Eager Loading Fields

        /// <summary>
        /// The loading services are left out of serialization, so a deserialized instance has none
        /// until SetServices supplies them, and the null-conditional calls that use them do nothing
        /// until then.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        /// <summary>
        /// Neither constructor sets this field; only SetServices fills it, so before that call
        /// ForceDetectChanges does nothing.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        #endregion

        #region Constructors 
        
        /// <summary>
        /// Default constructor for PScheduleAction
        /// </summary>
        public PScheduleAction()
        {
            _Action = null;
            _Schedule = null;
        }

        /// <summary>
        /// Lazy Loader invoking constructor for PScheduleAction
        /// </summary>
        public PScheduleAction(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
                // Equal values return at once, so assigning the current key raises no events and
                // triggers no change detection.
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
        /// Primitive property 'ScheduleId'
        /// </summary>
        [Mapped]
        [Column("ScheduleId")]
        public int ScheduleId
        {
            get { return this._ScheduleId; }
            set
            {
                if (this._ScheduleId != value)
                {
                    this.SendPropertyChanging();
                    this._ScheduleId = value;
                    this.SendPropertyChanged("ScheduleId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Primitive property 'ActionId'
        /// </summary>
        [Mapped]
        [Column("ActionId")]
        public int ActionId
        {
            get { return this._ActionId; }
            set
            {
                if (this._ActionId != value)
                {
                    this.SendPropertyChanging();
                    this._ActionId = value;
                    this.SendPropertyChanged("ActionId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Navigation property 'Action' (ManyToOne)
        /// </summary>
        [Mapped]
        public PAction Action
        {
            get
            {
                // The loader fills the reference first, and then the invoker receives whatever
                // value Load left in the field; reversing the two calls would hand the invoker an
                // unloaded value.
                _LazyLoader?.Load(this, "Action");
                _LoadInvoker?.Invoke(_Action);
                return _Action;
            }
            set
            {
                var previousValue = this._Action;
                if (previousValue != value)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // The field is cleared before Remove runs. If removing from the old
                        // parent's collection calls back into this setter with null, the setter
                        // finds previousValue already null and returns without repeating the work.
                        this._Action = null;
                        previousValue.ScheduleAction.Remove(this);
                    }
                
                    this._Action = value;
                    if (value != null)
                    {
                        // Adding to the new parent's collection updates the other end of the link.
                        // If that collection calls back and sets Action to this same parent, the
                        // equality check stops a second pass.
                        value.ScheduleAction.Add(this);
                        // Copies the parent's RealId, which is its current _RecordID. A new
                        // PAction whose RecordID is still 0 therefore leaves ActionId at 0.
                        this._ActionId = ((IEntityServices)value).RealId;
                    }
                    else 
                    {
                        // ActionId is a non-nullable int, so removing the link stores 0 rather
                        // than null.
                        this._ActionId = 0;
                    }
                    // Only the Action change is announced; the key field written above raises no
                    // event of its own.
                    this.SendPropertyChanged("Action");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Navigation property 'Schedule' (ManyToOne)
        /// </summary>
        [Mapped]
        public PSchedule Schedule
        {
            get
            {
                _LazyLoader?.Load(this, "Schedule");
                _LoadInvoker?.Invoke(_Schedule);
                return _Schedule;
            }
            set
            {
                var previousValue = this._Schedule;
                if (previousValue != value)
                {
                    this.SendPropertyChanging();
                    if (previousValue != null)
                    {
                        this._Schedule = null;
                        // Same order as the Action setter: clear the field, remove from the old
                        // schedule's ScheduleAction collection, then link to the new schedule.
                        previousValue.ScheduleAction.Remove(this);
                    }
                
                    this._Schedule = value;
                    if (value != null)
                    {
                        value.ScheduleAction.Add(this);
                        // Takes the schedule's current RealId; a schedule with RecordID 0 leaves
                        // ScheduleId at 0.
                        this._ScheduleId = ((IEntityServices)value).RealId;
                    }
                    else 
                    {
                        this._ScheduleId = 0;
                    }
                    this.SendPropertyChanged("Schedule");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion

        #region Entity Services

        /// <summary>
        /// All PropertyChanging raises share this one args object with an empty property name, so
        /// listeners learn that some property is about to change but not which one.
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
            // Each service is filled only while its field is null, and its factory is called only
            // in that case. Services already set, such as those from the lazy-loading constructor,
            // are kept.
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
            // After this call the navigation getters return their fields without loading, and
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
            // Unlike the RecordID setter, this writes the field with no events and no change
            // detection.
            this._RecordID = 0;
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
                // Builds a new args object on each raise, carrying the name the setter passed in.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
