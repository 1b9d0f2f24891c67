/*
 * Maps one EmployeePayrollDetailsEntitlementAccrual table row for Entity Framework Core. The row
 * holds a key, a row-version stamp, a decimal that must fit decimal(19,6), a year, and two foreign
 * keys with their navigation objects. Each scalar setter does nothing when the value is unchanged;
 * otherwise it raises PropertyChanging, stores the value, raises PropertyChanged and then forces
 * change detection. The two navigation setters also keep the related object's back-collection and
 * the matching foreign-key field in step. Loading and detection services come from the second
 * constructor or SetServices, and ClearServices drops them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;


namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// The service and event fields are NonSerialized, so a deserialized copy starts with no
    /// services and no subscribers until SetServices runs and handlers are attached again.
    /// </summary>
    [Serializable]
    [Table("EmployeePayrollDetailsEntitlementAccrual")]
    public class PFEmployeePayrollDetailsEntitlementAccrual : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        private int _RecordID;
        private byte[] _ChangeCtr;
        private decimal _CarryOver;
        private int _PayrollYear;
        private int _EmployeePayrollDetailsId;
        private int _EntitlementPayrollCategoryId;
        private PFEmployeePayrollDetails _EmployeePayrollDetails;
        private PFPayrollCategory _PayrollCategory;

        public PFEmployeePayrollDetailsEntitlementAccrual()
        {
            _EmployeePayrollDetails = null;
            _PayrollCategory = null;
        }

        /// <summary>
        /// EF Core can supply its ILazyLoader through a constructor parameter of that type. The
        /// change-detection service is not set here, so setters force no detection until
        /// SetServices fills it.
        /// </summary>
        public PFEmployeePayrollDetailsEntitlementAccrual(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        [Column("RecordID")]
        [Key]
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

        /// <summary>
        /// Timestamp makes this column the row-version concurrency token that EF Core checks when
        /// it saves this row.
        /// </summary>
        [Column("ChangeCtr")]
        [Timestamp]
        [Mapped]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                // Arrays compare by reference here, so assigning a new array with the same bytes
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

        [Column("CarryOver")]
        [Mapped]
        public decimal CarryOver
        {
            get { return _CarryOver; }
            set
            {
                if (_CarryOver != value)
                {
                    try
                    {
                        // The converted result is discarded, because the call only has to throw
                        // when the value cannot fit decimal(19,6). That type allows at most 13
                        // digits before the point, so 12345678901234 (14 digits) fails. The
                        // failure is rethrown as HuxleyDataException before any event fires or the
                        // field changes.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.HuxleyDecimalPrecisionError, ex);
                    }
                    SendPropertyChanging();
                    _CarryOver = value;
                    SendPropertyChanged("CarryOver");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Column("PayrollYear")]
        [Mapped]
        public int PayrollYear
        {
            get { return _PayrollYear; }
            set
            {
                if (_PayrollYear != value)
                {
                    SendPropertyChanging();
                    _PayrollYear = value;
                    SendPropertyChanged("PayrollYear");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Column("EmployeePayrollDetailsId")]
        [Mapped]
        public int EmployeePayrollDetailsId
        {
            get { return _EmployeePayrollDetailsId; }
            set
            {
                if (_EmployeePayrollDetailsId != value)
                {
                    SendPropertyChanging();
                    _EmployeePayrollDetailsId = value;
                    SendPropertyChanged("EmployeePayrollDetailsId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Column("EntitlementPayrollCategoryId")]
        [Mapped]
        public int EntitlementPayrollCategoryId
        {
            get { return _EntitlementPayrollCategoryId; }
            set
            {
                if (_EntitlementPayrollCategoryId != value)
                {
                    SendPropertyChanging();
                    _EntitlementPayrollCategoryId = value;
                    SendPropertyChanged("EntitlementPayrollCategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFEmployeePayrollDetails EmployeePayrollDetails
        {
            get
            {
                // Asks the lazy loader to load the navigation with this name, which must match the
                // property name, and then hands the field to the load invoker. With neither
                // service set, the getter returns whatever the field holds, which may be null.
                _LazyLoader?.Load(this, "EmployeePayrollDetails");
                _LoadInvoker?.Invoke(_EmployeePayrollDetails);
                return _EmployeePayrollDetails;
            }

            set
            {
                PFEmployeePayrollDetails oldValue = _EmployeePayrollDetails;

                // The reference check makes assigning the same object a no-op. It also ends a
                // round trip in which the parent's collection sets this property back to the same
                // value.
                if (!ReferenceEquals(oldValue, value))
                {
                    SendPropertyChanging();

                    if (oldValue != null)
                    {
                        // The field is cleared before the removal. If removing from the old
                        // parent's collection calls this setter with null, the reference check
                        // then sees no change and stops.
                        _EmployeePayrollDetails = null;
                        oldValue.EmployeePayrollDetailsEntitlementAccrual.Remove(this);
                    }

                    _EmployeePayrollDetails = value;

                    if (value != null)
                    {
                        // The field is already set before the add, so a callback from the
                        // collection that assigns this same parent returns early.
                        value.EmployeePayrollDetailsEntitlementAccrual.Add(this);
                        // Copies the parent's key into the foreign key: a parent whose RealId is
                        // 42 sets EmployeePayrollDetailsId to 42. The field is written directly,
                        // so no separate EmployeePayrollDetailsId event fires.
                        _EmployeePayrollDetailsId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Detaching the parent resets the foreign key to 0.
                        _EmployeePayrollDetailsId = default(int);
                    }

                    SendPropertyChanged("EmployeePayrollDetails");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Follows the same steps as EmployeePayrollDetails, but the key it writes is
        /// EntitlementPayrollCategoryId.
        /// </summary>
        [Mapped]
        public PFPayrollCategory PayrollCategory
        {
            get
            {
                _LazyLoader?.Load(this, "PayrollCategory");
                _LoadInvoker?.Invoke(_PayrollCategory);
                return _PayrollCategory;
            }

            set
            {
                PFPayrollCategory oldValue = _PayrollCategory;

                if (!ReferenceEquals(oldValue, value))
                {
                    SendPropertyChanging();

                    if (oldValue != null)
                    {
                        _PayrollCategory = null;
                        oldValue.EmployeePayrollDetailsEntitlementAccrual.Remove(this);
                    }

                    _PayrollCategory = value;

                    if (value != null)
                    {
                        value.EmployeePayrollDetailsEntitlementAccrual.Add(this);
                        _EntitlementPayrollCategoryId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _EntitlementPayrollCategoryId = default(int);
                    }

                    SendPropertyChanged("PayrollCategory");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The navigation setters read a related entity's key through this explicit member and copy
        /// it into their foreign keys.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return _RecordID; }
        }

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A single args instance is created once and reused by every changing event. It carries no
        /// property name, so listeners learn the name only from PropertyChanged.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Fills only the services that are still missing, since a factory runs only when its field
        /// is null. Services passed to the constructor are therefore kept, and repeat calls replace
        /// nothing.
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
        /// After this call, getters return the loaded fields without loading anything, and setters
        /// stop forcing change detection.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Does nothing when no service is set, so setters still work on instances that have no
        /// services.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Zeroes the key field directly, so no change events fire and no detection is forced.
        /// Foreign keys already copied from this key into other objects keep their old value.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = default(int);
        }
    }
}
