/*
 * Maps one row of the ProcessPayrollEmployeeFilter table as an Entity Framework Core entity that
 * raises change events and owns three child collections. Each scalar setter ignores an equal
 * value; otherwise it raises PropertyChanging, stores the value, raises PropertyChanged and asks
 * the injected change-detection service to run. Collection getters first ask the lazy loader and
 * the load invoker to fill the field. The collections are built in the constructor with this
 * entity's attach and detach methods as callbacks. The services come from the second constructor
 * or later from IEntityServices.SetServices, and every use of them is skipped while they are null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// The events and the three service fields are excluded from serialization. A deserialized copy
    /// therefore loads nothing lazily and requests no change detection until SetServices runs
    /// again.
    /// </summary>
    [Table("ProcessPayrollEmployeeFilter")]
    [Serializable()]
    public class PProcessPayrollEmployeeFilter : IEFPresentationEntity
    {
        #region Declarations

        /// <summary>
        /// Primary key. RealId reads this field directly and ResetEntityId writes it directly, so
        /// neither goes through the property's events.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Row-version bytes that EF Core treats as a concurrency token because of the Timestamp
        /// attribute on ChangeCtr.
        /// </summary>
        private byte[] _ChangeCtr;
        private int _EmploymentType;
        private int _EmploymentStatus;
        private string _Identifiers;
        /// <summary>
        /// The three collection fields are non-null after construction and stay that way unless a
        /// caller assigns null through a setter.
        /// </summary>
        private ICollection<PPayRun> _PayRun;
        private ICollection<PPayRunCustomListValue> _PayRunCustomListValue;
        private ICollection<PPayRunEmployeeClassification> _PayRunEmployeeClassification;

        #endregion
        #region Plain Properties
        /// <summary>
        /// As in every scalar setter here, assigning the current value returns without events. A
        /// new value raises PropertyChanging with no property name, then PropertyChanged with this
        /// name, then forces change detection.
        /// </summary>
        [Column("RecordID"), Key]
        [Mapped]
        public int RecordID
        {
            get { return _RecordID; }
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
        
        [Column("ChangeCtr"), Timestamp]
        [Mapped]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                // Arrays compare by reference here, so assigning a different array with identical
                // bytes still counts as a change and raises both events.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("EmploymentType")]
        [Mapped]
        public int EmploymentType
        {
            get { return _EmploymentType; }
            set
            {
                if (_EmploymentType != value)
                {
                    SendPropertyChanging();
                    _EmploymentType = value;
                    SendPropertyChanged("EmploymentType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Column("EmploymentStatus")]
        [Mapped]
        public int EmploymentStatus
        {
            get { return _EmploymentStatus; }
            set
            {
                if (_EmploymentStatus != value)
                {
                    SendPropertyChanging();
                    _EmploymentStatus = value;
                    SendPropertyChanged("EmploymentStatus");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// StringLength declares the 255 limit to EF and validators only; the setter stores longer
        /// strings without checking.
        /// </summary>
        [Column("Identifiers"), StringLength(255)]
        [Mapped]
        public string Identifiers
        {
            get { return _Identifiers; }
            set
            {
                if (_Identifiers != value)
                {
                    SendPropertyChanging();
                    _Identifiers = value;
                    SendPropertyChanged("Identifiers");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        

        #endregion
        #region Associations
        
        [Mapped]
        public ICollection<PPayRun> PayRun
        {
            get
            {
                // EF Core's lazy loader loads the PayRun navigation unless it is already loaded.
                // With no loader, for example after ClearServices, the getter returns only what is
                // already in memory.
                _LazyLoader?.Load( this, "PayRun");
                // The load invoker then receives the collection field; this call is skipped when
                // the invoker is null.
                _LoadInvoker?.Invoke(_PayRun);
                return _PayRun;
            }
            set
            {
                // Assigning a collection neither compares values nor raises property events. Only
                // a NotifyingHashSet gets this entity's services injected; any other ICollection
                // is stored as it is.
                _PayRun = value;
                (value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PPayRun>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        [Mapped]
        public ICollection<PPayRunCustomListValue> PayRunCustomListValue
        {
            get
            {
                _LazyLoader?.Load( this, "PayRunCustomListValue");
                _LoadInvoker?.Invoke(_PayRunCustomListValue);
                return _PayRunCustomListValue;
            }
            set
            {
                _PayRunCustomListValue = value;
                (value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PPayRunCustomListValue>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        [Mapped]
        public ICollection<PPayRunEmployeeClassification> PayRunEmployeeClassification
        {
            get
            {
                _LazyLoader?.Load( this, "PayRunEmployeeClassification");
                _LoadInvoker?.Invoke(_PayRunEmployeeClassification);
                return _PayRunEmployeeClassification;
            }
            set
            {
                _PayRunEmployeeClassification = value;
                (value as VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PPayRunEmployeeClassification>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        #endregion
        #region Constructors
        
        public PProcessPayrollEmployeeFilter()
        {
            // Each set receives this entity and a pair of its attach and detach methods. Those
            // methods point a child's back-reference at this filter or clear it.
            _PayRun = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PPayRun>(this, attach_PayRun, detach_PayRun);
            _PayRunCustomListValue = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PPayRunCustomListValue>(this, attach_PayRunCustomListValue, detach_PayRunCustomListValue);
            _PayRunEmployeeClassification = new VALNEVIK.Huxley.Utilities.Context.NotifyingHashSet<PPayRunEmployeeClassification>(this, attach_PayRunEmployeeClassification, detach_PayRunEmployeeClassification);

        }
        /// <summary>
        /// Runs the parameterless constructor first so the collections exist, then stores the
        /// loader and invoker. Change detection is left for SetServices to supply.
        /// </summary>
        public PProcessPayrollEmployeeFilter( Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker ):this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        


        #endregion
        #region Object Hydration
        #region Constants



        #endregion


        #region Methods

        #endregion
        #endregion
        #region Property Changed and Changing
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
        protected virtual void SendPropertyChanging() 
        {
            if ((PropertyChanging != null)) 
            {
                // One shared args instance with an empty property name is sent for every property.
                // Listeners therefore learn that something will change, but not which property.
                PropertyChanging(this, emptyChangingEventArgs);
                }
        }
        
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void SendPropertyChanged(String propertyName) 
        {
            if (PropertyChanged != null) 
            {
                // A new args object carries the changed property's name each time.
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        
        #endregion
        #region Composite Unique Generic Helper Methods

        #endregion
        #region Children Collections Fixup
        
            /// <summary>
            /// Raises this filter's PropertyChanging, then sets the child's
            /// ProcessPayrollEmployeeFilter to this filter. The detach methods below do the same
            /// but set it to null.
            /// </summary>
            private void attach_PayRun(PPayRun entity) 
            {
                SendPropertyChanging();
                entity.ProcessPayrollEmployeeFilter = this;
            }

            private void detach_PayRun(PPayRun entity)
            {
                SendPropertyChanging();
                entity.ProcessPayrollEmployeeFilter = null;
            }
            private void attach_PayRunCustomListValue(PPayRunCustomListValue entity) 
            {
                SendPropertyChanging();
                entity.ProcessPayrollEmployeeFilter = this;
            }

            private void detach_PayRunCustomListValue(PPayRunCustomListValue entity)
            {
                SendPropertyChanging();
                entity.ProcessPayrollEmployeeFilter = null;
            }
            private void attach_PayRunEmployeeClassification(PPayRunEmployeeClassification entity) 
            {
                SendPropertyChanging();
                entity.ProcessPayrollEmployeeFilter = this;
            }

            private void detach_PayRunEmployeeClassification(PPayRunEmployeeClassification entity)
            {
                SendPropertyChanging();
                entity.ProcessPayrollEmployeeFilter = null;
            }

        #endregion

        #region IEntityServices implementations

        [NonSerialized]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        void IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // A factory is invoked only for a slot that is still null, so services given to the
            // constructor or by an earlier call are kept. After ClearServices, the next call fills
            // all three slots again.
            if (_LazyLoader == null) _LazyLoader = lazyLoader();
            if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
        }

        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Reads the field, not the property. It reports 0 until RecordID is assigned, and 0 again
        /// after ResetEntityId.
        /// </summary>
        int IEntityServices.RealId => _RecordID;

        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        void IEntityServices.ForceDetectChanges()
        {
            // Does nothing while the service is null, so setters still work on an instance that
            // has no services.
            _ForceDetectChanges?.ForceDetectChanges();
        }

        void IEntityServices.ResetEntityId()
        {
            // Writes the key field directly, so no change events fire and no change detection is
            // requested.
            _RecordID = 0;
        }

        #endregion
    }
}
