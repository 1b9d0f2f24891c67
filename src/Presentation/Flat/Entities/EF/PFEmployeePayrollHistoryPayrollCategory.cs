/*
 * Maps one row of EmployeePayrollHistoryPayrollCategory, which links a PFEmployeePayrollHistory
 * and a PFPayrollCategory and carries an Amount and a PayrollCategoryType. Every setter that sees
 * a new value raises PropertyChanging, writes the field, raises PropertyChanged and then forces
 * change detection through the injected service. The two reference setters also keep both sides in
 * step: they move this row between the parents' collections and copy the parent's RealId into the
 * matching foreign key field. Services come from the second constructor or from SetServices, and
 * ClearServices removes them.
 */
using System;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.ComponentModel;
using VALNEVIK.Huxley.Utilities.Context;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.API;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// The service fields and both event fields are excluded from serialization, so a deserialized
    /// instance starts with no loader, no change detector and no subscribers until SetServices runs
    /// again.
    /// </summary>
    [Serializable]
    [Table("EmployeePayrollHistoryPayrollCategory")]
    public class PFEmployeePayrollHistoryPayrollCategory : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        #region Private Fields

        private int _RecordId;
        private byte[] _ChangeCtr;
        private int _PayrollCategoryType;
        private decimal _Amount;
        private int _EmployeePayrollHistoryId;
        private int _PayrollCategoryId;
        private PFEmployeePayrollHistory _EmployeePayrollHistory;
        private PFPayrollCategory _PayrollCategory;

        #endregion
        
        #region Navigation Property Storage

        #endregion

        #region Foreign Keys

        #endregion

        #region EntityServices

        /// <summary>
        /// The parameterless constructor leaves these null, and the two-argument constructor or
        /// SetServices fills them. While a service is null, the step that uses it in the getters
        /// and setters is skipped.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        #endregion

        #region Properties

        [Mapped]
        [Key]
        [Column("RecordId")]
        public int RecordId
        {
            get
            {
                return _RecordId;
            }
            set
            {
                // Assigning the same value returns early, so no events fire and no change
                // detection is forced.
                if (_RecordId != value)
                {
                    // Changing is raised before the write, so listeners can still read the old
                    // value. Changed follows with the property name, and then change detection
                    // runs.
                    SendPropertyChanging();

                    _RecordId = value;
                    SendPropertyChanged("RecordId");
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
                // byte[] is compared by reference, so a new array with the same bytes still counts
                // as a change and raises both events.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();

                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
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
                    SendPropertyChanged("PayrollCategoryType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("Amount")]
        public decimal Amount
        {
            get
            {
                return _Amount;
            }
            set
            {
                if (_Amount != value)
                {
                    // Validation runs before any event. The value must fit SQL decimal(19,6),
                    // which leaves 13 digits before the point: 1234567890123.5 passes, while
                    // 12345678901234 needs 14 and makes ConvertToPrecScale throw. That is rethrown
                    // as HuxleyDataException and the field keeps its old value. The converted
                    // result is discarded, so the value stored is the one passed in.
                    try
                    {
                        var sqlValue = new SqlDecimal(value);
                        SqlDecimal.ConvertToPrecScale(sqlValue, 19, 6);
                    }
                    catch (Exception e)
                    {
                        throw new HuxleyDataException(ExceptionCodes.DB_LLBLGEN_DATA_VALIDATION_EXCEPTION, e);
                    }
                    SendPropertyChanging();

                    _Amount = value;
                    SendPropertyChanged("Amount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("EmployeePayrollHistoryId")]
        public int EmployeePayrollHistoryId
        {
            get
            {
                return _EmployeePayrollHistoryId;
            }
            set
            {
                if (_EmployeePayrollHistoryId != value)
                {
                    SendPropertyChanging();

                    _EmployeePayrollHistoryId = value;
                    SendPropertyChanged("EmployeePayrollHistoryId");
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
                    SendPropertyChanged("PayrollCategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFEmployeePayrollHistory EmployeePayrollHistory
        {
            get
            {
                // Each read asks the lazy loader to load the reference by name, then passes the
                // current field to the load invoker, and returns what the field holds afterwards.
                // With no services it returns the field as is.
                if (_LazyLoader != null) { _LazyLoader.Load(this, "EmployeePayrollHistory"); }
                if (_LoadInvoker != null) { _LoadInvoker.Invoke(_EmployeePayrollHistory); }

                return _EmployeePayrollHistory;
            }
            set
            {
                var oldValue = _EmployeePayrollHistory;
                if (oldValue != value)
                {
                    SendPropertyChanging();

                    // The field is cleared before this row is removed from the old parent's
                    // collection, and it is set to the new parent before the row is added to that
                    // collection. If either collection calls back into this setter, the callback
                    // finds the value already in place and stops at the equality check instead of
                    // recursing.
                    if (oldValue != null)
                    {
                        _EmployeePayrollHistory = null;
                        oldValue.EmployeePayrollHistoryPayrollCategory.Remove(this);
                    }
                    _EmployeePayrollHistory = value;
                    if (value != null)
                    {
                        value.EmployeePayrollHistoryPayrollCategory.Add(this);
                        // The key is copied from the parent's RealId as it is now, so a parent
                        // whose RecordId is still 0 gives 0. The field is written directly, so no
                        // EmployeePayrollHistoryId events are raised.
                        _EmployeePayrollHistoryId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the reference sets the key back to 0 rather than keeping the
                        // old parent's id.
                        _EmployeePayrollHistoryId = default(int);
                    }

                    SendPropertyChanged("EmployeePayrollHistory");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFPayrollCategory PayrollCategory
        {
            get
            {
                if (_LazyLoader != null) { _LazyLoader.Load(this, "PayrollCategory"); }
                if (_LoadInvoker != null) { _LoadInvoker.Invoke(_PayrollCategory); }

                return _PayrollCategory;
            }
            set
            {
                // This mirrors the EmployeePayrollHistory setter. It unhooks this row from the old
                // category's collection, hooks it into the new one, and copies the category's
                // RealId into _PayrollCategoryId, or 0 when the reference is cleared.
                var oldValue = _PayrollCategory;
                if (oldValue != value)
                {
                    SendPropertyChanging();

                    if (oldValue != null)
                    {
                        _PayrollCategory = null;
                        oldValue.EmployeePayrollHistoryPayrollCategory.Remove(this);
                    }
                    _PayrollCategory = value;
                    if (value != null)
                    {
                        value.EmployeePayrollHistoryPayrollCategory.Add(this);
                        _PayrollCategoryId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _PayrollCategoryId = default(int);
                    }

                    SendPropertyChanged("PayrollCategory");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion

        #region Notify Implementation

        /// <summary>
        /// One shared instance with an empty name serves every PropertyChanging raise, so handlers
        /// cannot tell which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Constructors and Factory Methods

        public PFEmployeePayrollHistoryPayrollCategory()
        {
            _EmployeePayrollHistory = null;

            _PayrollCategory = null;

        }

        /// <summary>
        /// Supplies the loader and invoker up front. _ForceDetectChanges stays null until
        /// SetServices provides it, so until then the setters skip change detection.
        /// </summary>
        public PFEmployeePayrollHistoryPayrollCategory(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion

        #region IEntityServices Implementation

        /// <summary>
        /// Each factory is called only when its field is still null. A second call therefore keeps
        /// the services already set, including those passed to the constructor.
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
        /// Drops all three services, so getters stop loading and setters stop forcing change
        /// detection.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Zeroes the key field directly, bypassing the RecordId setter, so no events fire and no
        /// detection is forced.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordId = default(int);
        }

        /// <summary>
        /// Exposes the key without going through the property. The navigation setters read this
        /// value from a parent to fill their foreign keys.
        /// </summary>
        int IEntityServices.RealId { get { return _RecordId; } }

        #endregion
    }
}
