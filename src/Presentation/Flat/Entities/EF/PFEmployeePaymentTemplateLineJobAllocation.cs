/*
 * Represents one row of the EmployeePaymentTemplateLineJobAllocation table: an optional amount
 * tied to one template line and one job. Its setters follow the same order as the line's: skip
 * when unchanged, raise PropertyChanging, store, raise PropertyChanged, then force change
 * detection. Amount is range-checked against decimal(19,6) before any event is raised. The two
 * reference setters keep the backing field, the related entity's
 * EmployeePaymentTemplateLineJobAllocation collection and the copied foreign key in step, and the
 * line's attach and detach callbacks drive the EmployeePaymentTemplateLine setter here. It owns no
 * collection, so its constructor only clears the two navigations.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// Service fields and event backing fields are NonSerialized, so a serialized copy carries only
    /// data and relation fields.
    /// </summary>
    [System.Serializable]
    [System.ComponentModel.DataAnnotations.Schema.Table("EmployeePaymentTemplateLineJobAllocation")]
    public class PFEmployeePaymentTemplateLineJobAllocation : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        private int _RecordID;
        private byte[]? _ChangeCtr;
        private decimal? _Amount;
        /// <summary>
        /// Both keys are required ints and become 0 when their navigation is cleared.
        /// </summary>
        private int _EmployeePaymentTemplateLineId;
        private int _JobId;
        private PFEmployeePaymentTemplateLine? _EmployeePaymentTemplateLine;
        private PFJob? _Job;
        [System.NonSerialized]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader? _LazyLoader;
        [System.NonSerialized]
        protected ILoadInvoker? _LoadInvoker;
        [System.NonSerialized]
        protected IForceDetectChanges? _ForceDetectChanges;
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
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[]? ChangeCtr
        {
            get => _ChangeCtr;
            set
            {
                // Arrays are compared by reference, so a new array with equal bytes still raises
                // both events.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        [Column("Amount")]
        public decimal? Amount
        {
            get => _Amount;
            set
            {
                if (_Amount != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            // Range check only. A value needing more than 13 integer digits, such
                            // as 12345678901234, fails and is wrapped as DataTypeMismatch before
                            // any event; the stored value is never rounded.
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.DataTypeMismatch, ex);
                        }
                    }
                    SendPropertyChanging();
                    _Amount = value;
                    SendPropertyChanged("Amount");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        [Column("EmployeePaymentTemplateLineId")]
        public int EmployeePaymentTemplateLineId
        {
            get => _EmployeePaymentTemplateLineId;
            set
            {
                // Setting the key directly leaves _EmployeePaymentTemplateLine and the line's
                // collection as they were.
                if (_EmployeePaymentTemplateLineId != value)
                {
                    SendPropertyChanging();
                    _EmployeePaymentTemplateLineId = value;
                    SendPropertyChanged("EmployeePaymentTemplateLineId");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        [Column("JobId")]
        public int JobId
        {
            get => _JobId;
            set
            {
                if (_JobId != value)
                {
                    SendPropertyChanging();
                    _JobId = value;
                    SendPropertyChanged("JobId");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        public PFEmployeePaymentTemplateLine? EmployeePaymentTemplateLine
        {
            get
            {
                // Lazy-loads, then passes the field to the load invoker; without services the
                // getter just returns the field.
                _LazyLoader?.Load(this, "EmployeePaymentTemplateLine");
                _LoadInvoker?.Invoke(_EmployeePaymentTemplateLine);
                return _EmployeePaymentTemplateLine;
            }
            set
            {
                PFEmployeePaymentTemplateLine? val = _EmployeePaymentTemplateLine;
                if (!ReferenceEquals(value, val))
                {
                    SendPropertyChanging();
                    if (val != null)
                    {
                        // Cleared before the allocation leaves the old line's collection, so a
                        // detach callback that sets this property to null finds nothing to change
                        // and returns.
                        _EmployeePaymentTemplateLine = null;
                        val.EmployeePaymentTemplateLineJobAllocation.Remove(this);
                    }
                    _EmployeePaymentTemplateLine = value;
                    if (value != null)
                    {
                        // The field is already set, so when the line's attach callback assigns
                        // this same line back, the identity check returns at once. The key is then
                        // copied from the line's RecordID: 7 gives 7, and an unsaved line gives 0.
                        value.EmployeePaymentTemplateLineJobAllocation.Add(this);
                        _EmployeePaymentTemplateLineId = (value as IEntityServices).RealId;
                    }
                    else
                    {
                        _EmployeePaymentTemplateLineId = 0;
                    }
                    SendPropertyChanged("EmployeePaymentTemplateLine");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        public PFJob? Job
        {
            get
            {
                _LazyLoader?.Load(this, "Job");
                _LoadInvoker?.Invoke(_Job);
                return _Job;
            }
            set
            {
                PFJob? val = _Job;
                if (!ReferenceEquals(value, val))
                {
                    SendPropertyChanging();
                    if (val != null)
                    {
                        // Same pattern as EmployeePaymentTemplateLine, using the job's
                        // EmployeePaymentTemplateLineJobAllocation collection; a cleared job
                        // leaves JobId at 0.
                        _Job = null;
                        val.EmployeePaymentTemplateLineJobAllocation.Remove(this);
                    }
                    _Job = value;
                    if (value != null)
                    {
                        value.EmployeePaymentTemplateLineJobAllocation.Add(this);
                        _JobId = (value as IEntityServices).RealId;
                    }
                    else
                    {
                        _JobId = 0;
                    }
                    SendPropertyChanged("Job");
                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Read by related entities when they copy this allocation's key.
        /// </summary>
        int IEntityServices.RealId => _RecordID;
        public PFEmployeePaymentTemplateLineJobAllocation()
        {
            _EmployeePaymentTemplateLine = null;
            _Job = null;
        }
        /// <summary>
        /// _ForceDetectChanges stays null until SetServices fills it, so setters force no detection
        /// before then.
        /// </summary>
        public PFEmployeePaymentTemplateLineJobAllocation(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        /// <summary>
        /// One shared instance with no property name is used on every PropertyChanging call.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        [field: System.NonSerialized]
        public event PropertyChangingEventHandler? PropertyChanging;
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler? PropertyChanged;
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging.Invoke(this, emptyChangingEventArgs);
            }
        }
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        void IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader?> lazyLoader, Func<ILoadInvoker?> loadInvoker, Func<IForceDetectChanges?> forceDetectChanges)
        {
            // Each factory runs only for a slot that is still null, so services given to the
            // constructor are kept.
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
        void IEntityServices.ClearServices()
        {
            // After this, navigation getters stop lazy-loading and setters stop forcing change
            // detection.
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
        void IEntityServices.ResetEntityId()
        {
            // Resets the key with no events and no forced detection; entities that already copied
            // the old id keep it.
            _RecordID = 0;
        }
    }
}
