/*
 * Defines an Entity Framework row entity with a key, a concurrency stamp, three integer and string
 * filter values, and three child collections (PayRun, PayRunCustomListValue,
 * PayRunEmployeeClassification). Every mapped scalar setter raises PropertyChanging, stores the
 * value, raises PropertyChanged and then asks the injected change-detection service to run. The
 * collection getters first let the lazy loader and the load invoker act, then return the backing
 * set. The attach and detach hooks keep each child's back-reference in step. The three services
 * are supplied by the constructor or by IEntityServices.SetServices and removed by ClearServices;
 * until then, loading and change detection do nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Services;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

#region NotifyingHashSetCode

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// ProcessPayrollEmployeeFilter class.
    /// </summary>
    /// <remarks>
    /// Maps to VALNEVIK.Huxley.Entities.ProcessPayrollEmployeeFilter Business Entity
    /// </remarks>
    [Serializable]
    [Table("ProcessPayrollEmployeeFilter")]
    public class PFProcessPayrollEmployeeFilter : IEFFlatPresentationEntity
    {
        /// <summary>
        /// Gives each collection a NotifyingHashSet bound to this entity and its attach and detach
        /// hooks, so an entity created with new never starts with a null collection.
        /// </summary>
        public PFProcessPayrollEmployeeFilter()
        {
            _PayRun = new NotifyingHashSet<PFPayRun>(this, attach_PayRun, detach_PayRun);
            _PayRunCustomListValue = new NotifyingHashSet<PFPayRunCustomListValue>(this, attach_PayRunCustomListValue, detach_PayRunCustomListValue);
            _PayRunEmployeeClassification = new NotifyingHashSet<PFPayRunEmployeeClassification>(this, attach_PayRunEmployeeClassification, detach_PayRunEmployeeClassification);
        }
		
        /// <summary>
        /// Only the loader and the invoker come from here; _ForceDetectChanges stays null until
        /// SetServices runs, so setters skip change detection until then.
        /// </summary>
        public PFProcessPayrollEmployeeFilter(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// Every mapped scalar setter follows this pattern: assigning an equal value returns early,
        /// with no events and no change-detection call.
        /// </summary>
        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get => _RecordID;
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
        /// Mapped to RWC.BpartnerEmployee.ChangeCtr
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get => _ChangeCtr;
            set
            {
                // byte[] uses reference comparison, so assigning a new array with the same bytes
                // still counts as a change and raises both events.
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
        /// Mapped to AppVersion.BpartnerEmployee.EmploymentType
        /// </summary>
        [Mapped]
        [Column("EmploymentType")]
        public int EmploymentType
        {
            get => _EmploymentType;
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

        /// <summary>
        /// Mapped to AppVersion.BpartnerEmployee.EmploymentStatus
        /// </summary>
        [Mapped]
        [Column("EmploymentStatus")]
        public int EmploymentStatus
        {
            get => _EmploymentStatus;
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
        /// Mapped to AppVersion.BpartnerEmployee.Identifiers
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("Identifiers")]
        public string Identifiers
        {
            get => _Identifiers;
            set
            {
                // String != compares contents, so null and an empty string differ;
                // StringLength(255) is only metadata here and the setter does not check length.
                if (_Identifiers != value)
                {
                    SendPropertyChanging();
                    _Identifiers = value;
                    SendPropertyChanged("Identifiers");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public ICollection<PFPayRun> PayRun
        {
            // The loader runs before the field is read because loading may fill or replace
            // _PayRun; the invoker is then handed whatever the field holds.
            get
            {
                _LazyLoader?.Load(this, "PayRun");

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_PayRun);
                }

                return _PayRun;
            }
            // There is no equality check and null is accepted; services are injected only when the
            // new value is a NotifyingHashSet, so any other ICollection is stored as is.
            set
            {
                _PayRun = value;
                (value as NotifyingHashSet<PFPayRun>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]    
        public ICollection<PFPayRunCustomListValue> PayRunCustomListValue
        {
            get
            {
                _LazyLoader?.Load(this, "PayRunCustomListValue");

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_PayRunCustomListValue);
                }

                return _PayRunCustomListValue;
            }
            set
            {
                _PayRunCustomListValue = value;
                (value as NotifyingHashSet<PFPayRunCustomListValue>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        } 

        [Mapped]
        public ICollection<PFPayRunEmployeeClassification> PayRunEmployeeClassification
        {
            get
            {
                _LazyLoader?.Load(this, "PayRunEmployeeClassification");

                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_PayRunEmployeeClassification);
                }

                return _PayRunEmployeeClassification;
            }
            set
            {
                _PayRunEmployeeClassification = value;
                (value as NotifyingHashSet<PFPayRunEmployeeClassification>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        } 

        #region PropertyChanged

        // This empty changing event args instance is used to avoid allocation
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        /// <summary>
        /// Subscribers are not serialized with the entity, so a deserialized copy starts with no
        /// listeners.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// All properties share one argument object with an empty name, so PropertyChanging
        /// listeners cannot tell which property is about to change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Unlike the changing event, this allocates a new argument object per call so that the
        /// property name reaches the listeners.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region HashSetAttach/Detach Hooks

        /// <summary>
        /// Passed to the PayRun set as its attach callback; it raises this entity's
        /// PropertyChanging and points the child back at this filter.
        /// </summary>
        private void attach_PayRun(PFPayRun entity)
        {
            SendPropertyChanging();
            entity.ProcessPayrollEmployeeFilter = this;
        }

        /// <summary>
        /// Detach callback: clears the child's back-reference, which leaves that child with no
        /// parent filter.
        /// </summary>
        private void detach_PayRun(PFPayRun entity)
        {
            SendPropertyChanging();
            entity.ProcessPayrollEmployeeFilter = null;
        }

        private void attach_PayRunCustomListValue(PFPayRunCustomListValue entity)
        {
            SendPropertyChanging();
            entity.ProcessPayrollEmployeeFilter = this;
        }

        private void detach_PayRunCustomListValue(PFPayRunCustomListValue entity)
        {
            SendPropertyChanging();
            entity.ProcessPayrollEmployeeFilter = null;
        }

        private void attach_PayRunEmployeeClassification(PFPayRunEmployeeClassification entity)
        {
            SendPropertyChanging();
            entity.ProcessPayrollEmployeeFilter = this;
        }

        private void detach_PayRunEmployeeClassification(PFPayRunEmployeeClassification entity)
        {
            SendPropertyChanging();
            entity.ProcessPayrollEmployeeFilter = null;
        }

        #endregion

        #region IEntityRelationContent (Required by the Lazy Loader)

        /// <summary>
        /// Returns the raw key, so an entity that has not been saved, or one reset by
        /// ResetEntityId, reports 0.
        /// </summary>
        int IEntityServices.RealId => _RecordID;

        /// <summary>
        /// Only fills services that are still null, so those given to the constructor are kept, and
        /// each factory is called only when its slot is empty.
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
        /// After this, the getters stop loading and ForceDetectChanges does nothing until
        /// SetServices is called again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;

            _LoadInvoker = null;

            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Does nothing while no change-detection service is set, for example straight after the
        /// two-argument constructor.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            _ForceDetectChanges?.ForceDetectChanges();
        }

        /// <summary>
        /// Writes the field directly, bypassing the setter, so no events fire and no change
        /// detection runs.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

        #endregion

        #region Private fields

        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _EmploymentType;
        private int _EmploymentStatus;
        private string _Identifiers;
        private ICollection<PFPayRun> _PayRun;
        private ICollection<PFPayRunCustomListValue> _PayRunCustomListValue;
        private ICollection<PFPayRunEmployeeClassification> _PayRunEmployeeClassification;
        
        /// <summary>
        /// The services are not serialized; after deserialization they are null until SetServices
        /// supplies them.
        /// </summary>
        [NonSerialized] 
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        #endregion
    }
}
#endregion
