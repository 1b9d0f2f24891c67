/*
 * Maps one PayRunEmployeeClassification row, which links an employment classification to a
 * process-payroll employee filter through two integer keys, as an Entity Framework Core entity
 * that reports its own changes. Each setter does nothing when the value is unchanged. Otherwise it
 * raises PropertyChanging, stores the value, raises PropertyChanged with the property name, then
 * asks the injected detect-changes service to run. The two navigation properties keep both sides
 * in step: they move this row between the parents' PayRunEmployeeClassification collections and
 * copy the parent's RealId into the matching key field. Loading on demand and change detection
 * work only once services come from the constructor or SetServices, and ClearServices turns them
 * off again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.Utilities.Context;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    [Serializable]
    [Table("PayRunEmployeeClassification")]
    public class PFPayRunEmployeeClassification : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// Shared by every instance and every setter, so PropertyChanging always carries an empty
        /// property name; listeners learn that something is about to change but not which property.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private Int32 _RecordID;
        private Byte[] _ChangeCtr;
        private Int32 _EmploymentClassificationId;
        private Int32 _ProcessPayrollEmployeeFilterId;
        private PFEmploymentClassification _EmploymentClassification;
        private PFProcessPayrollEmployeeFilter _ProcessPayrollEmployeeFilter;
        
        /// <summary>
        /// The services are NonSerialized, so a deserialized instance has none of them: getters
        /// return whatever the fields hold and setters skip change detection until SetServices
        /// runs.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        #region Constructors

        /// <summary>
        /// Starts with no services and both links empty, so both key fields read 0 until set.
        /// </summary>
        public PFPayRunEmployeeClassification()
        {
            this._EmploymentClassification = null;
            this._ProcessPayrollEmployeeFilter = null;
        }

        /// <summary>
        /// Supplies the two loading services up front but not the detect-changes service, which
        /// stays null until SetServices fills it.
        /// </summary>
        public PFPayRunEmployeeClassification(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        #endregion
        
        [Mapped]
        [Key()]
        [Column("RecordID")]
        public int RecordID
        { 
            get
            {
                return _RecordID;
            }
            set
            {
                // Order matters: PropertyChanging fires while the old value is still stored,
                // PropertyChanged after the new one is in place, and change detection runs last.
                if (_RecordID != value)
                {
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [Timestamp()]
        [Column("ChangeCtr")]
        public Byte[] ChangeCtr
        { 
            get
            {
                return _ChangeCtr;
            }
            set
            {
                // Array != compares references, not contents, so assigning a fresh array with the
                // same bytes still raises both events and forces change detection.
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
        /// Writing this key does not touch EmploymentClassification; the navigation field keeps its
        /// old object until it is set or reloaded.
        /// </summary>
        [Mapped]
        [Column("EmploymentClassificationId")]
        public Int32 EmploymentClassificationId
        { 
            get
            {
                return _EmploymentClassificationId;
            }
            set
            {
                if (_EmploymentClassificationId != value)
                {
                    SendPropertyChanging();
                    _EmploymentClassificationId = value;
                    SendPropertyChanged("EmploymentClassificationId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [Column("ProcessPayrollEmployeeFilterId")]
        public Int32 ProcessPayrollEmployeeFilterId
        { 
            get
            {
                return _ProcessPayrollEmployeeFilterId;
            }
            set
            {
                if (_ProcessPayrollEmployeeFilterId != value)
                {
                    SendPropertyChanging();
                    _ProcessPayrollEmployeeFilterId = value;
                    SendPropertyChanged("ProcessPayrollEmployeeFilterId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFEmploymentClassification EmploymentClassification
        {
            get
            {
                // The lazy loader fills the field for this entity first, and then the load invoker
                // receives the current value. With neither service set, the getter just returns
                // the field, which may be null.
                _LazyLoader?.Load(this, "EmploymentClassification");
                _LoadInvoker?.Invoke(_EmploymentClassification);
                return _EmploymentClassification;
            }
            set
            {
                PFEmploymentClassification obj = this._EmploymentClassification;
                if (obj != value)
                {
                    SendPropertyChanging();
                    if (obj != null)
                    {
                        // The field is cleared before removing this row from the old parent's
                        // collection. Any callback that sets this property to null during the
                        // removal then meets an equal value at the check above and returns instead
                        // of recursing.
                        this._EmploymentClassification = null;
                        obj.PayRunEmployeeClassification.Remove(this);
                    }
                    
                    // The field is assigned before joining the new parent's collection for the
                    // same reason: a callback that sets this property back to that parent sees an
                    // equal value and stops.
                    this._EmploymentClassification = value;
                    PFEmploymentClassification newValue = value;

                    if (newValue != null)
                    {
                        newValue.PayRunEmployeeClassification.Add(this);
                        // The key comes from the parent's RealId, its RecordID. A parent with
                        // RecordID 17 sets EmploymentClassificationId to 17, and an unsaved parent
                        // with RecordID 0 leaves it at 0. The field is written directly, so no
                        // notification names the key.
                        _EmploymentClassificationId = ((IEntityServices)newValue).RealId;
                    }
                    else
                    {
                        // Detaching resets the key to 0 rather than keeping the old parent's id.
                        _EmploymentClassificationId = 0;
                    }
                    SendPropertyChanged("EmploymentClassification");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        public PFProcessPayrollEmployeeFilter ProcessPayrollEmployeeFilter
        {
            get
            {
                _LazyLoader?.Load(this, "ProcessPayrollEmployeeFilter");
                _LoadInvoker?.Invoke(_ProcessPayrollEmployeeFilter);
                return _ProcessPayrollEmployeeFilter;
            }
            set
            {
                PFProcessPayrollEmployeeFilter obj = this._ProcessPayrollEmployeeFilter;
                if (obj != value)
                {
                    SendPropertyChanging();
                    if (obj != null)
                    {
                        this._ProcessPayrollEmployeeFilter = null;
                        obj.PayRunEmployeeClassification.Remove(this);
                    }
                    
                    this._ProcessPayrollEmployeeFilter = value;
                    PFProcessPayrollEmployeeFilter newValue = value;

                    if (newValue != null)
                    {
                        newValue.PayRunEmployeeClassification.Add(this);
                        // Mirrors the classification link: a filter with RecordID 5 sets
                        // ProcessPayrollEmployeeFilterId to 5, and assigning null below resets it
                        // to 0.
                        _ProcessPayrollEmployeeFilterId = ((IEntityServices)newValue).RealId;
                    }
                    else
                    {
                        _ProcessPayrollEmployeeFilterId = 0;
                    }
                    SendPropertyChanged("ProcessPayrollEmployeeFilter");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #region INotifyPropertyChanging, INotifyPropertyChanged

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Occurs after a property value changes.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifies that a property is about to change.
        /// </summary>
        protected virtual void SendPropertyChanging() 
        {
            // Always sends the shared empty-name arguments, whichever property is changing.
            PropertyChanging?.Invoke(this, emptyChangingEventArgs); 
        }
                
        /// <summary>
        /// Notifies that a property has changed.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName) 
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
        #region IEntityServices Members
        
        /// <summary>
        /// Gets the actual ID for this entity.
        /// </summary>
        int IEntityServices.RealId
        {
            get
            {
                // Returns the raw key field, so it reads 0 when RecordID was never set or was
                // reset by ResetEntityId; related entities copy this value into their foreign
                // keys.
                return this._RecordID;
            }
        }
        
        /// <summary>
        /// Sets any services that this entity needs to load data on demand, if they are not already set. 
        /// If an entity loads on demand, these 'Load' methods must be sent to the entity before the entity is used by the application.
        /// </summary>
        /// <param name="lazyLoader">A method to return a lazyloader to load entity data on demand.</param>
        /// <param name="loadInvoker">A method to return an invoker to load relevant child collections on demand.</param>
        /// <param name="forceDetectChanges">A method to return a detect changes forcer to cause detect changes to happen on this entity.</param>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Each service is fetched only while its slot is empty, so a repeat call keeps the
            // existing services and skips their factories. A factory that returns null leaves the
            // slot open for a later call.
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
        /// Clears the services being used on this entity.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            // After this, navigation getters return the fields without loading, and setters no
            // longer trigger change detection.
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }
        
        /// <summary>
        /// Marks this entity as potentially being changed, and as such calls DetectChanges() on the context.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            // Does nothing while no detect-changes service is set, which is the state after either
            // constructor until SetServices runs.
            _ForceDetectChanges?.ForceDetectChanges();
        }
        
        void IEntityServices.ResetEntityId()
        {
            // Writes the field directly and bypasses the RecordID setter, so no events are raised
            // and no change detection is forced.
            this._RecordID = default(Int32);
        }
        
        #endregion
    }
}
