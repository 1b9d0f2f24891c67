/*
 * Maps one EmployeePayrollDetailsLine table row for Entity Framework Core. The row holds a key, a
 * row-version stamp, an int Type, optional amount and hours that must fit decimal(19,6), two
 * required foreign keys and one optional job key. Each scalar setter skips unchanged values;
 * otherwise it raises PropertyChanging, stores the value, raises PropertyChanged and forces change
 * detection. The three navigation setters detach this line from the old related object's
 * EmployeePayrollDetailsLine collection and add it to the new one's. They also copy the new
 * object's key into the matching foreign-key field. Services arrive by constructor or SetServices
 * and are removed by ClearServices.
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
    /// Because the service and event fields are NonSerialized, a deserialized line neither
    /// lazy-loads nor forces detection until SetServices runs again.
    /// </summary>
    [Serializable]
    [Table("EmployeePayrollDetailsLine")]
    public class PFEmployeePayrollDetailsLine : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _Type;
        private Nullable<decimal> _Amount;
        private Nullable<decimal> _Hours;
        private int _EmployeePayrollDetailsId;
        private int _PayrollCategoryId;
        /// <summary>
        /// Nullable because the job link is optional; clearing Job sets this to null rather than 0.
        /// </summary>
        private Nullable<int> _JobId;
        private PFEmployeePayrollDetails _EmployeePayrollDetails;
        private PFPayrollCategory _PayrollCategory;
        private PFJob _Job;

        public PFEmployeePayrollDetailsLine()
        {
            _EmployeePayrollDetails = null;
            _PayrollCategory = null;
            _Job = null;
        }

        /// <summary>
        /// Only the loader and invoker are taken here. Change forcing stays off until SetServices
        /// supplies its service.
        /// </summary>
        public PFEmployeePayrollDetailsLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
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
        /// Timestamp marks this column as the row-version token that EF Core checks on save.
        /// </summary>
        [Column("ChangeCtr")]
        [Timestamp]
        [Mapped]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                // The check compares array references, not contents, so a fresh array with
                // identical bytes still raises the events.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Column("Type")]
        [Mapped]
        public int Type
        {
            get { return _Type; }
            set
            {
                if (_Type != value)
                {
                    SendPropertyChanging();
                    _Type = value;
                    SendPropertyChanged("Type");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Column("Amount")]
        [Mapped]
        public Nullable<decimal> Amount
        {
            get { return _Amount; }
            set
            {
                if (_Amount != value)
                {
                    // A null amount skips the precision check and is stored as is.
                    if (value.HasValue)
                    {
                        try
                        {
                            // Only the exception matters here, not the converted value. A value
                            // with more than 13 digits before the point, such as 10000000000000.5,
                            // cannot fit decimal(19,6). It is rethrown as HuxleyDataException, and
                            // the field and events stay untouched.
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.HuxleyDecimalPrecisionError, ex);
                        }
                    }
                    SendPropertyChanging();
                    _Amount = value;
                    SendPropertyChanged("Amount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Column("Hours")]
        [Mapped]
        public Nullable<decimal> Hours
        {
            get { return _Hours; }
            set
            {
                if (_Hours != value)
                {
                    // Hours is checked the same way as Amount: null passes through, and a non-null
                    // value must fit decimal(19,6) or the setter throws before changing anything.
                    if (value.HasValue)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.HuxleyDecimalPrecisionError, ex);
                        }
                    }
                    SendPropertyChanging();
                    _Hours = value;
                    SendPropertyChanged("Hours");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Setting a foreign key by itself leaves the loaded navigation object as it was. The
        /// navigation setters below write these key fields directly, without raising their own
        /// events.
        /// </summary>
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

        [Column("PayrollCategoryId")]
        [Mapped]
        public int PayrollCategoryId
        {
            get { return _PayrollCategoryId; }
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

        [Column("JobId")]
        [Mapped]
        public Nullable<int> JobId
        {
            get { return _JobId; }
            set
            {
                if (_JobId != value)
                {
                    SendPropertyChanging();
                    _JobId = value;
                    SendPropertyChanged("JobId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFEmployeePayrollDetails EmployeePayrollDetails
        {
            get
            {
                // Loads the navigation with this name when a lazy loader is present, then passes
                // the field to the load invoker. Without services, the getter returns the field
                // unchanged, possibly null.
                _LazyLoader?.Load(this, "EmployeePayrollDetails");
                _LoadInvoker?.Invoke(_EmployeePayrollDetails);
                return _EmployeePayrollDetails;
            }

            set
            {
                PFEmployeePayrollDetails oldValue = _EmployeePayrollDetails;

                // Reference equality makes re-assigning the same parent a no-op. This also stops a
                // collection callback that sets the parent back from looping.
                if (!ReferenceEquals(oldValue, value))
                {
                    SendPropertyChanging();

                    if (oldValue != null)
                    {
                        // The field is nulled before the removal, so a callback from the old
                        // parent's collection that assigns null here finds nothing to change.
                        _EmployeePayrollDetails = null;
                        oldValue.EmployeePayrollDetailsLine.Remove(this);
                    }

                    _EmployeePayrollDetails = value;

                    if (value != null)
                    {
                        // The field already points at the new parent, so a callback from the Add
                        // that assigns the same parent returns early.
                        value.EmployeePayrollDetailsLine.Add(this);
                        // If the new parent's RealId is 7, EmployeePayrollDetailsId becomes 7
                        // without its own change event.
                        _EmployeePayrollDetailsId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // With no parent, the required key falls back to 0.
                        _EmployeePayrollDetailsId = default(int);
                    }

                    SendPropertyChanged("EmployeePayrollDetails");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Follows the same steps as EmployeePayrollDetails, keeping PayrollCategoryId equal to the
        /// category's RealId, or 0 when the category is cleared.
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
                        oldValue.EmployeePayrollDetailsLine.Remove(this);
                    }

                    _PayrollCategory = value;

                    if (value != null)
                    {
                        value.EmployeePayrollDetailsLine.Add(this);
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

        /// <summary>
        /// The optional Job follows the same steps, but clearing it leaves JobId null.
        /// </summary>
        [Mapped]
        public PFJob Job
        {
            get
            {
                _LazyLoader?.Load(this, "Job");
                _LoadInvoker?.Invoke(_Job);
                return _Job;
            }

            set
            {
                PFJob oldValue = _Job;

                if (!ReferenceEquals(oldValue, value))
                {
                    SendPropertyChanging();

                    if (oldValue != null)
                    {
                        _Job = null;
                        oldValue.EmployeePayrollDetailsLine.Remove(this);
                    }

                    _Job = value;

                    if (value != null)
                    {
                        value.EmployeePayrollDetailsLine.Add(this);
                        // The int key converts implicitly to the nullable JobId.
                        _JobId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // default(Nullable<int>) is null, which marks that no job is linked.
                        _JobId = default(Nullable<int>);
                    }

                    SendPropertyChanged("Job");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Exposes the key so other entities' navigation setters can copy it into their foreign
        /// keys.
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
        /// One nameless args object is shared by all changing events, so only PropertyChanged tells
        /// listeners which property changed.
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
        /// Each factory is called only when its service is still null. Services given to the
        /// constructor survive, and later calls change nothing.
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
        /// Without services, getters do no loading and setters do no forced detection.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Forcing detection is optional, so this is a no-op when no service is attached.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Writes the key field directly, bypassing the setter, so no events fire and detection is
        /// not forced.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = default(int);
        }
    }
}
