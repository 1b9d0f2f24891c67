/*
 * Maps one row of the EmployeePayrollCategoryRegister table: an Activity and Adjustment amount for
 * a Month, belonging to one PFEmployeePayrollCategoryRegisters parent. Value setters skip
 * unchanged input, raise PropertyChanging and then PropertyChanged, and call the injected
 * change-detection service. The two decimal setters first check that the value fits SQL
 * decimal(19,6). Setting the parent navigation moves this object between parents'
 * EmployeePayrollCategoryRegister collections and copies the parent's RecordID into
 * EmployeePayrollCategoryRegistersId. The parent's attach and detach handlers set this navigation
 * when the collection is edited from the parent's side.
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
    [Table("EmployeePayrollCategoryRegister")]
    public class PFEmployeePayrollCategoryRegister : IEFFlatPresentationEntity
    {
        /// <summary>
        /// Primary key, returned by IEntityServices.RealId.
        /// </summary>
        private int _RecordID;
        private byte[] _ChangeCtr;
        private decimal _Activity;
        private decimal _Adjustment;
        /// <summary>
        /// Plain int with no range check; any integer is accepted.
        /// </summary>
        private int _Month;
        /// <summary>
        /// Required foreign key to the parent; it is 0 while no parent is assigned through the
        /// navigation.
        /// </summary>
        private int _EmployeePayrollCategoryRegistersId;
        private PFEmployeePayrollCategoryRegisters _EmployeePayrollCategoryRegisters;

        /// <summary>
        /// The services are NonSerialized, so a deserialized copy has none until SetServices runs.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        public PFEmployeePayrollCategoryRegister()
        {
            _EmployeePayrollCategoryRegisters = null;
        }

        /// <summary>
        /// SetServices later fills only empty slots, so these two survive it; change detection
        /// stays off until SetServices supplies it.
        /// </summary>
        public PFEmployeePayrollCategoryRegister(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
                // Unchanged values return early, so no events or change detection happen.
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
        [Column("Activity")]
        public decimal Activity
        {
            get
            {
                return _Activity;
            }

            set
            {
                if (_Activity != value)
                {
                    // Only success matters; the converted value is discarded. decimal(19,6) allows
                    // 13 integral digits, so 9999999999999 passes and 10000000000000 throws. Any
                    // failure is rethrown as HuxleyDataException with OutOfRangeCheckFailed before
                    // the field or events are touched.
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.OutOfRangeCheckFailed, ex);
                    }
                    
                    SendPropertyChanging();
                    _Activity = value;
                    SendPropertyChanged(nameof(Activity));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("Adjustment")]
        public decimal Adjustment
        {
            get
            {
                return _Adjustment;
            }

            set
            {
                if (_Adjustment != value)
                {
                    // Same decimal(19,6) check as Activity; a negative adjustment passes as long
                    // as its digits fit.
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.OutOfRangeCheckFailed, ex);
                    }
                    
                    SendPropertyChanging();
                    _Adjustment = value;
                    SendPropertyChanged(nameof(Adjustment));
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
                    SendPropertyChanged(nameof(Month));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("EmployeePayrollCategoryRegistersId")]
        public int EmployeePayrollCategoryRegistersId
        {
            get
            {
                return _EmployeePayrollCategoryRegistersId;
            }

            set
            {
                // Writing the key directly leaves the EmployeePayrollCategoryRegisters navigation
                // as it is.
                if (_EmployeePayrollCategoryRegistersId != value)
                {
                    SendPropertyChanging();
                    _EmployeePayrollCategoryRegistersId = value;
                    SendPropertyChanged(nameof(EmployeePayrollCategoryRegistersId));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFEmployeePayrollCategoryRegisters EmployeePayrollCategoryRegisters
        {
            get
            {
                // Loads the parent on demand when a lazy loader is set, then hands the field to
                // the load invoker.
                _LazyLoader?.Load(this, nameof(EmployeePayrollCategoryRegisters));
                _LoadInvoker?.Invoke(_EmployeePayrollCategoryRegisters);
                return _EmployeePayrollCategoryRegisters;
            }

            set
            {
                var previousValue = _EmployeePayrollCategoryRegisters;
                if (previousValue != value)
                {
                    SendPropertyChanging();

                    if (previousValue != null)
                    {
                        // The field is nulled before Remove. If the parent's detach handler runs
                        // on removal and sets this property to null, that call finds null already
                        // stored and ends instead of recursing. The parent's collection getter may
                        // lazy-load the collection first.
                        _EmployeePayrollCategoryRegisters = null;
                        previousValue.EmployeePayrollCategoryRegister.Remove(this);
                    }

                    // Set before Add, so the parent's attach handler, assigning this same parent,
                    // sees no change.
                    _EmployeePayrollCategoryRegisters = value;

                    if (value != null)
                    {
                        value.EmployeePayrollCategoryRegister.Add(this);
                        // A parent with RecordID 7 gives key 7; a null parent gives 0 through the
                        // else branch.
                        _EmployeePayrollCategoryRegistersId = ((IEntityServices)value).RealId;
                    }
                    else { _EmployeePayrollCategoryRegistersId = 0; }

                    SendPropertyChanged(nameof(EmployeePayrollCategoryRegisters));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #region NotifyPropertyChanging

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Uses one shared argument with an empty property name, so listeners cannot tell which
        /// property is about to change.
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
        #region EntityServices

        /// <summary>
        /// Each factory is invoked only when its slot is still empty, so earlier services are kept.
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
        /// After clearing, lazy loading and change detection stop until SetServices runs again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        int IEntityServices.RealId
        {
            get { return _RecordID; }
        }

        /// <summary>
        /// Without a change-detection service this does nothing, so setters only raise events.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Zeroes the key without events or change detection; entities copying RealId afterwards
        /// get 0.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

        #endregion
    }
}
