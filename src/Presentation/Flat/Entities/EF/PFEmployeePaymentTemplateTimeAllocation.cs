/*
 * Maps one row of the EmployeePaymentTemplateTimeAllocation table: a paid-hours amount linked to
 * one payment template and, optionally, to a timesheet entry and an activity slip. Each setter
 * skips unchanged input. Otherwise it raises PropertyChanging, stores the value, raises
 * PropertyChanged and asks the injected change-detection service to run, so the tracking context
 * notices the edit. Assigning a navigation property also moves this object between the related
 * entities' collections and copies the related entity's RecordID into the matching foreign-key
 * field. Services arrive through the constructor or IEntityServices.SetServices, and ClearServices
 * removes them.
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
    [Table("EmployeePaymentTemplateTimeAllocation")]
    public class PFEmployeePaymentTemplateTimeAllocation : IEFFlatPresentationEntity
    {
        /// <summary>
        /// Primary key, and the value IEntityServices.RealId hands to related entities to copy as
        /// their foreign key.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Row-version value for optimistic concurrency, as marked by the Timestamp attribute on
        /// ChangeCtr.
        /// </summary>
        private byte[] _ChangeCtr;
        private decimal _HoursPaid;
        private int _EmployeePaymentTemplateId;
        /// <summary>
        /// Nullable, so an allocation may exist without a timesheet entry or activity slip;
        /// clearing either navigation sets its key back to null.
        /// </summary>
        private int? _TimeSheetId;
        private int? _ActivitySlipId;
        /// <summary>
        /// Navigation backing fields; each getter offers the lazy loader a chance to fill the field
        /// before reading it.
        /// </summary>
        private PFEmployeePaymentTemplate _EmployeePaymentTemplate;
        private PFTimesheetEntry _TimesheetEntry;
        private PFActivitySlip _ActivitySlip;

        /// <summary>
        /// The services are NonSerialized, so a deserialized copy has none until SetServices
        /// supplies them. Until then getters load nothing and edits trigger no change detection.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Leaves all three services null; they are expected later through SetServices.
        /// </summary>
        public PFEmployeePaymentTemplateTimeAllocation()
        {
            _EmployeePaymentTemplate = null;
            _TimesheetEntry = null;
            _ActivitySlip = null;
        }

        /// <summary>
        /// SetServices keeps these two because it only fills slots that are still null. No
        /// change-detection service is set here, so edits raise events only until SetServices
        /// provides one.
        /// </summary>
        public PFEmployeePaymentTemplateTimeAllocation(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
                // An unchanged value returns here, so no events fire and no change detection runs.
                if (_RecordID != value)
                {
                    // Changing is raised before the field is written and Changed after it, so
                    // listeners can read the old state first.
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
        [Column("HoursPaid")]
        public decimal HoursPaid
        {
            get
            {
                return _HoursPaid;
            }

            set
            {
                if (_HoursPaid != value)
                {
                    // The conversion result is discarded; only whether it throws matters. SQL
                    // decimal(19,6) leaves 13 digits before the point, so 9999999999999 fits and
                    // 12345678901234, with 14 integral digits, does not. On success the field
                    // stores the original decimal, not the converted one.
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        // Any failure of the check is rethrown as a HuxleyDataException with
                        // OutOfRangeCheckFailed, wrapping the cause, before any event fires or the
                        // field changes.
                        throw new HuxleyDataException(ExceptionCodes.OutOfRangeCheckFailed, ex);
                    }
                    
                    SendPropertyChanging();
                    _HoursPaid = value;
                    SendPropertyChanged(nameof(HoursPaid));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("EmployeePaymentTemplateId")]
        public int EmployeePaymentTemplateId
        {
            get
            {
                return _EmployeePaymentTemplateId;
            }

            set
            {
                if (_EmployeePaymentTemplateId != value)
                {
                    SendPropertyChanging();
                    _EmployeePaymentTemplateId = value;
                    SendPropertyChanged(nameof(EmployeePaymentTemplateId));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Setting this key directly neither loads nor clears TimesheetEntry; only the navigation
        /// setter updates both together.
        /// </summary>
        [Mapped]
        [Column("TimeSheetId")]
        public int? TimeSheetId
        {
            get
            {
                return _TimeSheetId;
            }

            set
            {
                if (_TimeSheetId != value)
                {
                    SendPropertyChanging();
                    _TimeSheetId = value;
                    SendPropertyChanged(nameof(TimeSheetId));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("ActivitySlipId")]
        public int? ActivitySlipId
        {
            get
            {
                return _ActivitySlipId;
            }

            set
            {
                if (_ActivitySlipId != value)
                {
                    SendPropertyChanging();
                    _ActivitySlipId = value;
                    SendPropertyChanged(nameof(ActivitySlipId));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFEmployeePaymentTemplate EmployeePaymentTemplate
        {
            get
            {
                // Lets the lazy loader fetch the template if needed, then passes the current value
                // to the load invoker. With neither service set, the getter just returns the
                // field.
                _LazyLoader?.Load(this, nameof(EmployeePaymentTemplate));
                _LoadInvoker?.Invoke(_EmployeePaymentTemplate);
                return _EmployeePaymentTemplate;
            }

            set
            {
                // The old template is captured so it can be taken out of its own collection after
                // the field changes.
                var previousValue = _EmployeePaymentTemplate;
                if (previousValue != value)
                {
                    SendPropertyChanging();

                    if (previousValue != null)
                    {
                        // The field is cleared before Remove. If removal calls back into this
                        // setter with null, the comparison then finds null equal to null and the
                        // call ends instead of recursing.
                        _EmployeePaymentTemplate = null;
                        previousValue.EmployeePaymentTemplateTimeAllocation.Remove(this);
                    }

                    // Set before Add for the same reason: a callback assigning this same template
                    // back finds no change.
                    _EmployeePaymentTemplate = value;

                    if (value != null)
                    {
                        value.EmployeePaymentTemplateTimeAllocation.Add(this);
                        // Written to the field directly, so no EmployeePaymentTemplateId event
                        // fires. A template with RecordID 42 gives 42, and an unsaved template
                        // with RecordID 0 gives 0. Clearing the template also gives 0, since this
                        // key is not nullable.
                        _EmployeePaymentTemplateId = ((IEntityServices)value).RealId;
                    }
                    else { _EmployeePaymentTemplateId = 0; }

                    SendPropertyChanged(nameof(EmployeePaymentTemplate));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        public PFTimesheetEntry TimesheetEntry
        {
            get
            {
                _LazyLoader?.Load(this, nameof(TimesheetEntry));
                _LoadInvoker?.Invoke(_TimesheetEntry);
                return _TimesheetEntry;
            }

            set
            {
                var previousValue = _TimesheetEntry;
                if (previousValue != value)
                {
                    SendPropertyChanging();

                    if (previousValue != null)
                    {
                        _TimesheetEntry = null;
                        previousValue.EmployeePaymentTemplateTimeAllocation.Remove(this);
                    }

                    _TimesheetEntry = value;

                    if (value != null)
                    {
                        value.EmployeePaymentTemplateTimeAllocation.Add(this);
                        // Unlike the template key, this key is nullable, so clearing the entry
                        // resets it to null rather than 0.
                        _TimeSheetId = ((IEntityServices)value).RealId;
                    }
                    else { _TimeSheetId = null; }

                    SendPropertyChanged(nameof(TimesheetEntry));
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        public PFActivitySlip ActivitySlip
        {
            get
            {
                _LazyLoader?.Load(this, nameof(ActivitySlip));
                _LoadInvoker?.Invoke(_ActivitySlip);
                return _ActivitySlip;
            }

            set
            {
                var previousValue = _ActivitySlip;
                if (previousValue != value)
                {
                    SendPropertyChanging();

                    if (previousValue != null)
                    {
                        _ActivitySlip = null;
                        previousValue.EmployeePaymentTemplateTimeAllocation.Remove(this);
                    }

                    _ActivitySlip = value;

                    if (value != null)
                    {
                        value.EmployeePaymentTemplateTimeAllocation.Add(this);
                        // Copies the slip's RecordID; the else branch resets the nullable key to
                        // null.
                        _ActivitySlipId = ((IEntityServices)value).RealId;
                    }
                    else { _ActivitySlipId = null; }

                    SendPropertyChanged(nameof(ActivitySlip));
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
        /// Every call shares one argument whose property name is empty, so listeners learn that
        /// something will change but not which property.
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

        /// <summary>
        /// Created once and shared by all instances because it carries no per-call data.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #endregion
        #region EntityServices

        /// <summary>
        /// Each factory is invoked only when its slot is empty. Services passed to the constructor,
        /// or set by an earlier call, are kept, and their factories never run.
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
        /// After this, getters no longer lazy-load and setters no longer trigger change detection
        /// until SetServices runs again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Exposes RecordID so related entities can copy it into their foreign keys without knowing
        /// this type.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return _RecordID; }
        }

        /// <summary>
        /// Does nothing without a change-detection service, so setters on a freshly constructed or
        /// cleared object only raise events.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Zeroes the key field directly, raising no events and skipping change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

        #endregion
    }
}
