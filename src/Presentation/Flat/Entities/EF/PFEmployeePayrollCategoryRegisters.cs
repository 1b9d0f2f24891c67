/*
 * Maps one row of EmployeePayrollCategoryRegisters: a yearly record tied to one employee's payroll
 * details and one payroll category. It owns a collection of PFEmployeePayrollCategoryRegister
 * entries. Scalar setters skip unchanged input, then raise PropertyChanging, write the field,
 * raise PropertyChanged and trigger change detection through the injected service. The two parent
 * navigations keep the parents' EmployeePayrollCategoryRegisters collections and this object's
 * foreign keys in step. The child collection is a NotifyingHashSet wired to attach and detach
 * handlers that point each entry's back-reference at this object or at null.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.ChangeTracking;

    [Serializable]
    [Table("EmployeePayrollCategoryRegisters")]
    public class PFEmployeePayrollCategoryRegisters : IEFFlatPresentationEntity
    {
        /// <summary>
        /// Primary key. RealId returns it, and child entries copy it as their
        /// EmployeePayrollCategoryRegistersId.
        /// </summary>
        private int _RecordID;
        private byte[] _ChangeCtr;
        /// <summary>
        /// Stored as a plain int with no check on its range.
        /// </summary>
        private int _PayrollCategoryType;
        private int _Year;
        private int _EmployeePayrollDetailsId;
        private int _PayrollCategoryId;
        private PFEmployeePayrollDetails _EmployeePayrollDetails;
        private PFPayrollCategory _PayrollCategory;
        /// <summary>
        /// Child entries; replaced wholesale only through the collection setter.
        /// </summary>
        private ICollection<PFEmployeePayrollCategoryRegister> _EmployeePayrollCategoryRegister;

        /// <summary>
        /// The services are NonSerialized, so a deserialized copy has none until SetServices
        /// supplies them.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        public PFEmployeePayrollCategoryRegisters()
        {
            _EmployeePayrollDetails = null;
            _PayrollCategory = null;
            // The set receives this object and both handlers, so entries added or removed through
            // it can have their parent reference fixed up.
            _EmployeePayrollCategoryRegister = new NotifyingHashSet<PFEmployeePayrollCategoryRegister>(this, attach_EmployeePayrollCategoryRegister, detach_EmployeePayrollCategoryRegister);
        }

        /// <summary>
        /// SetServices keeps these two because it fills only empty slots; change detection comes
        /// later.
        /// </summary>
        public PFEmployeePayrollCategoryRegisters(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }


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
                // An unchanged value returns here without events or change detection.
                if (_RecordID != value)
                {
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged(nameof(RecordID));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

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
                    SendPropertyChanged(nameof(ChangeCtr));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("PayrollCategoryType")]
        public int PayrollCategoryType
        {
            get
            {
                return _PayrollCategoryType;
            }

            set
            {
                if (_PayrollCategoryType != value)
                {
                    SendPropertyChanging();
                    _PayrollCategoryType = value;
                    SendPropertyChanged(nameof(PayrollCategoryType));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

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
                    SendPropertyChanged(nameof(Year));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("EmployeePayrollDetailsId")]
        public int EmployeePayrollDetailsId
        {
            get
            {
                return _EmployeePayrollDetailsId;
            }

            set
            {
                // Writing this key directly does not load or replace the EmployeePayrollDetails
                // navigation.
                if (_EmployeePayrollDetailsId != value)
                {
                    SendPropertyChanging();
                    _EmployeePayrollDetailsId = value;
                    SendPropertyChanged(nameof(EmployeePayrollDetailsId));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("PayrollCategoryId")]
        public int PayrollCategoryId
        {
            get
            {
                return _PayrollCategoryId;
            }

            set
            {
                if (_PayrollCategoryId != value)
                {
                    SendPropertyChanging();
                    _PayrollCategoryId = value;
                    SendPropertyChanged(nameof(PayrollCategoryId));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFEmployeePayrollDetails EmployeePayrollDetails
        {
            get
            {
                // Offers the lazy loader a chance to fetch the details, then passes the field to
                // the load invoker.
                _LazyLoader?.Load(this, nameof(EmployeePayrollDetails));
                _LoadInvoker?.Invoke(_EmployeePayrollDetails);
                return _EmployeePayrollDetails;
            }

            set
            {
                var previousValue = _EmployeePayrollDetails;
                if (previousValue != value)
                {
                    SendPropertyChanging();

                    if (previousValue != null)
                    {
                        // The field is cleared before Remove, so a callback setting this property
                        // to null finds nothing to change. The field is also set before Add, so a
                        // callback assigning the same value stops early.
                        _EmployeePayrollDetails = null;
                        previousValue.EmployeePayrollCategoryRegisters.Remove(this);
                    }

                    _EmployeePayrollDetails = value;

                    if (value != null)
                    {
                        value.EmployeePayrollCategoryRegisters.Add(this);
                        // Copies the details' RecordID; a null value sets 0, since this key is not
                        // nullable.
                        _EmployeePayrollDetailsId = ((IEntityServices)value).RealId;
                    }
                    else { _EmployeePayrollDetailsId = 0; }

                    SendPropertyChanged(nameof(EmployeePayrollDetails));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        public PFPayrollCategory PayrollCategory
        {
            get
            {
                _LazyLoader?.Load(this, nameof(PayrollCategory));
                _LoadInvoker?.Invoke(_PayrollCategory);
                return _PayrollCategory;
            }

            set
            {
                var previousValue = _PayrollCategory;
                if (previousValue != value)
                {
                    SendPropertyChanging();

                    if (previousValue != null)
                    {
                        // Same ordering as EmployeePayrollDetails: clear before Remove, assign
                        // before Add.
                        _PayrollCategory = null;
                        previousValue.EmployeePayrollCategoryRegisters.Remove(this);
                    }

                    _PayrollCategory = value;

                    if (value != null)
                    {
                        value.EmployeePayrollCategoryRegisters.Add(this);
                        // A category with RecordID 3 gives key 3; an unsaved one with RecordID 0
                        // gives 0.
                        _PayrollCategoryId = ((IEntityServices)value).RealId;
                    }
                    else { _PayrollCategoryId = 0; }

                    SendPropertyChanged(nameof(PayrollCategory));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public ICollection<PFEmployeePayrollCategoryRegister> EmployeePayrollCategoryRegister
        {
            get
            {
                // Loads the child collection on first use when a lazy loader is set. Without one,
                // the getter returns whatever set the constructor or the setter stored.
                _LazyLoader?.Load(this, nameof(EmployeePayrollCategoryRegister));
                _LoadInvoker?.Invoke(_EmployeePayrollCategoryRegister);
                return _EmployeePayrollCategoryRegister;
            }

            set
            {
                // Replacing the collection raises no property events and does not detach old
                // entries or attach new ones. A NotifyingHashSet gets this entity's services
                // injected; any other ICollection is stored as it is.
                _EmployeePayrollCategoryRegister = value;
                (value as NotifyingHashSet<PFEmployeePayrollCategoryRegister>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        #region NotifyPropertyChanging

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every call shares one argument with an empty property name, so listeners are not told
        /// which property changes.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #endregion
        #region AssociationFixup
        
        /// <summary>
        /// Runs for an entry joining the collection. It raises this object's PropertyChanging, then
        /// points the entry at this parent, whose setter also writes the entry's foreign key from
        /// this RecordID.
        /// </summary>
        private void attach_EmployeePayrollCategoryRegister(PFEmployeePayrollCategoryRegister entity)
        {
            SendPropertyChanging();
            entity.EmployeePayrollCategoryRegisters = this;
        }

        /// <summary>
        /// Runs for an entry leaving the collection. It sets the entry's parent to null, and the
        /// entry's setter then resets its foreign key to 0.
        /// </summary>
        private void detach_EmployeePayrollCategoryRegister(PFEmployeePayrollCategoryRegister entity)
        {
            SendPropertyChanging();
            entity.EmployeePayrollCategoryRegisters = null;
        }

        #endregion
        #region EntityServices

        /// <summary>
        /// Each factory runs only when its slot is still empty, so services set earlier or by the
        /// constructor are kept.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null)
            {
                _LazyLoader = lazyLoader.Invoke();
            }

            if (_LoadInvoker == null)
            {
                _LoadInvoker = loadInvoker.Invoke();
            }

            if (_ForceDetectChanges == null)
            {
                _ForceDetectChanges = forceDetectChanges.Invoke();
            }
        }

        /// <summary>
        /// After this, getters stop lazy loading and setters stop triggering change detection until
        /// SetServices runs again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Children copy this value into their foreign keys when assigned to this parent.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return _RecordID; }
        }

        /// <summary>
        /// Does nothing when no change-detection service is present.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Zeroes the key without events or change detection. Children assigned earlier keep their
        /// old foreign key, since they copied the value.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

        #endregion
    }
}
