/*
 * Represents one row of the ActivitySlip table as an entity class whose property setters do four
 * things in order: check the new value, raise PropertyChanging, store it, then raise
 * PropertyChanged and ask the injected change detector to rescan. Reference navigation setters
 * also keep the related entity's inverse collection and the matching foreign-key field in step.
 * The three child collections are NotifyingHashSet instances, which call back into attach/detach
 * methods that set or clear each child's ActivitySlip reference. Lazy loading, load invocation and
 * change detection come from services supplied through the two-argument constructor or SetServices
 * and dropped again by ClearServices.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.SqlTypes;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
    using Microsoft.EntityFrameworkCore.ChangeTracking;
    using VALNEVIK.Huxley.Utilities;
    using VALNEVIK.Huxley.Utilities.Context;
    using VALNEVIK.Huxley.API;


    /// <summary>
    /// The class is marked Serializable, but every service field and both events are excluded from
    /// serialization, so a deserialized copy carries only data and needs SetServices before it can
    /// lazy-load or trigger change detection.
    /// </summary>
    [Table("ActivitySlip")]
    [System.Serializable]
    public class PActivitySlip : IEFPresentationEntity
    {
        /// <summary>
        /// Primary key value, which IEntityServices.RealId also returns to other entities;
        /// ResetEntityId writes 0 here directly.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Row-version bytes; the setter compares array references, not contents.
        /// </summary>
        private byte[] _ChangeCtr;
        /// <summary>
        /// Foreign key kept in step by the Card setter, which writes 0 when Card is cleared.
        /// </summary>
        private int _ProviderCardId;
        private string _Identifier;
        private System.DateTime _Date;
        /// <summary>
        /// Nullable foreign key written by the Customer setter, which sets it to null when Customer
        /// is cleared.
        /// </summary>
        private int? _CustomerId;
        private int _ActivityId;
        /// <summary>
        /// Each decimal field below is only assigned after its setter confirms it fits SQL
        /// precision 19, scale 6.
        /// </summary>
        private decimal _UnitCount;
        private string _Notes;
        private decimal _AdjustmentCount;
        private decimal _AlreadyBilledCount;
        private decimal _Rate;
        private decimal _AdjustmentAmount;
        private decimal _AlreadyBilledAmount;
        /// <summary>
        /// Null is a valid start or end time and bypasses the date range check in the setters.
        /// </summary>
        private System.DateTime? _StartTime;
        private System.DateTime? _EndTime;
        private int? _JobId;
        private int? _HourlySalaryPayrollCategoryId;
        private string _StartStopDescription;
        private decimal _HoursPaidAmount;
        private decimal _PaidToEmployeeAmount;
        private Int32? _ElapsedTime;
        private Guid? _UID;
        private System.DateTime _LastModified;
        /// <summary>
        /// Navigation backing fields stay null until assigned or filled by the lazy loader in the
        /// getters.
        /// </summary>
        private PActivity _Activity;
        private PCard _Card;
        private PCard _Customer;
        private PJob _Job;
        private PPayrollCategory _PayrollCategory;
        /// <summary>
        /// Child collections created in the constructor as NotifyingHashSet; their setters can
        /// replace them with any ICollection.
        /// </summary>
        private ICollection<PActivitySlipTransactionLine> _ActivitySlipTransactionLine;
        private ICollection<PEmployeePaymentEventTimeAllocation> _EmployeePaymentEventTimeAllocation;
        private ICollection<PEmployeePaymentTemplateTimeAllocation> _EmployeePaymentTemplateTimeAllocation;


        #region Constructors

        /// <summary>
        /// Builds each child collection with this entity as owner and its attach/detach callbacks,
        /// so adding a child through a collection points that child's ActivitySlip back at this
        /// slip. The service fields stay null, so getters do no lazy loading and ForceDetectChanges
        /// does nothing until services are supplied.
        /// </summary>
        public PActivitySlip()
        {
             _Activity = null;
             _Card = null;
             _Customer = null;
             _Job = null;
             _PayrollCategory = null;
             // Each set receives the owner plus a pair of callbacks; the pairs are not shared
             // between collections because each child type has its own ActivitySlip property.
             _ActivitySlipTransactionLine = new NotifyingHashSet<PActivitySlipTransactionLine>(this, attach_ActivitySlipTransactionLine, detach_ActivitySlipTransactionLine);
             _EmployeePaymentEventTimeAllocation = new NotifyingHashSet<PEmployeePaymentEventTimeAllocation>(this, attach_EmployeePaymentEventTimeAllocation, detach_EmployeePaymentEventTimeAllocation);
             _EmployeePaymentTemplateTimeAllocation = new NotifyingHashSet<PEmployeePaymentTemplateTimeAllocation>(this, attach_EmployeePaymentTemplateTimeAllocation, detach_EmployeePaymentTemplateTimeAllocation);
        }


        /// <summary>
        /// Chains to the parameterless constructor first so the collections exist before the
        /// loaders are stored; _ForceDetectChanges is not set here and stays null until SetServices
        /// supplies it.
        /// </summary>
        public PActivitySlip(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }


        #endregion

        /// <summary>
        /// Key column. Setting it changes only this field and does not touch any related entity's
        /// foreign key.
        /// </summary>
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
                // Assigning the current value returns early: no events and no change-detection
                // call.
                if (_RecordID != value)
                {
                    // Changing is raised before the write so listeners still read the old value;
                    // Changed carries the property name after the write.
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Timestamp marks this as an Entity Framework concurrency token.
        /// </summary>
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
                // Because != on byte[] compares references, assigning a new array with identical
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

        /// <summary>
        /// Assigning this directly does not update or reload the Card navigation field.
        /// </summary>
        [Mapped]
        [Column("ProviderCardId")]
        public int ProviderCardId
        {
            get
            {
                return _ProviderCardId;
            }

            set
            {
                if (_ProviderCardId != value)
                {
                    SendPropertyChanging();
                    _ProviderCardId = value;
                    SendPropertyChanged("ProviderCardId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// StringLength is only an annotation here; the setter itself accepts strings of any
        /// length.
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("Identifier")]
        public string Identifier
        {
            get
            {
                return _Identifier;
            }

            set
            {
                if (_Identifier != value)
                {
                    SendPropertyChanging();
                    _Identifier = value;
                    SendPropertyChanged("Identifier");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Stored as SQL datetime, so the setter restricts values to the SqlDateTime range, which
        /// starts at 1 January 1753.
        /// </summary>
        [Mapped]
        [Column("Date", TypeName="datetime")]
        public System.DateTime Date
        {
            get
            {
                return _Date;
            }

            set
            {
                // A new instance holds default(DateTime), which is below the SQL range; assigning
                // that same default returns here before the range check runs, so it never throws.
                if (_Date != value)
                {
                    // The check comes before SendPropertyChanging, so a rejected value raises no
                    // events and leaves the field as it was.
                    if (value < (System.DateTime)SqlDateTime.MinValue || value > (System.DateTime)SqlDateTime.MaxValue)
                    {
                        throw new HuxleyDataException(ExceptionCodes.PropertyValueIsInvalid, "Invalid Date", value);
                    }

                    SendPropertyChanging();
                    _Date = value;
                    SendPropertyChanged("Date");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Nullable because a slip may have no customer; the Customer setter writes it as well.
        /// </summary>
        [Mapped]
        [Column("CustomerId")]
        public int? CustomerId
        {
            get
            {
                return _CustomerId;
            }

            set
            {
                if (_CustomerId != value)
                {
                    SendPropertyChanging();
                    _CustomerId = value;
                    SendPropertyChanged("CustomerId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Non-nullable; the Activity setter writes 0 here when the activity is cleared.
        /// </summary>
        [Mapped]
        [Column("ActivityId")]
        public int ActivityId
        {
            get
            {
                return _ActivityId;
            }

            set
            {
                if (_ActivityId != value)
                {
                    SendPropertyChanging();
                    _ActivityId = value;
                    SendPropertyChanged("ActivityId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Quantity decimal; like every decimal setter here it checks precision before raising any
        /// event.
        /// </summary>
        [Mapped]
        [Column("UnitCount")]
        public decimal UnitCount
        {
            get
            {
                return _UnitCount;
            }

            set
            {
                if (_UnitCount != value)
                {
                    //precision number validation
                    try
                    {
                        // Precision 19 with scale 6 leaves 13 digits before the decimal point, so
                        // 10,000,000,000,000 (14 digits) makes this call throw. The converted
                        // result is discarded; the stored value is the original decimal.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        // Any failure from the check is wrapped as a HuxleyDataException with
                        // PropertyValueIsInvalid, and the field is not changed.
                        throw new HuxleyDataException(ExceptionCodes.PropertyValueIsInvalid, ex);
                    }
                    SendPropertyChanging();
                    _UnitCount = value;
                    SendPropertyChanged("UnitCount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same length annotation as Identifier, and likewise not checked in the setter.
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("Notes")]
        public string Notes
        {
            get
            {
                return _Notes;
            }

            set
            {
                if (_Notes != value)
                {
                    SendPropertyChanging();
                    _Notes = value;
                    SendPropertyChanged("Notes");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Uses the same precision 19, scale 6 check as UnitCount.
        /// </summary>
        [Mapped]
        [Column("AdjustmentCount")]
        public decimal AdjustmentCount
        {
            get
            {
                return _AdjustmentCount;
            }

            set
            {
                if (_AdjustmentCount != value)
                {
                    //precision number validation
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.PropertyValueIsInvalid, ex);
                    }
                    SendPropertyChanging();
                    _AdjustmentCount = value;
                    SendPropertyChanged("AdjustmentCount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Uses the same precision check; no relation to the other count fields is enforced.
        /// </summary>
        [Mapped]
        [Column("AlreadyBilledCount")]
        public decimal AlreadyBilledCount
        {
            get
            {
                return _AlreadyBilledCount;
            }

            set
            {
                if (_AlreadyBilledCount != value)
                {
                    //precision number validation
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.PropertyValueIsInvalid, ex);
                    }
                    SendPropertyChanging();
                    _AlreadyBilledCount = value;
                    SendPropertyChanged("AlreadyBilledCount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Uses the same precision check; the setter places no sign or range limit on the rate
        /// beyond it.
        /// </summary>
        [Mapped]
        [Column("Rate")]
        public decimal Rate
        {
            get
            {
                return _Rate;
            }

            set
            {
                if (_Rate != value)
                {
                    //precision number validation
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.PropertyValueIsInvalid, ex);
                    }
                    SendPropertyChanging();
                    _Rate = value;
                    SendPropertyChanged("Rate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Uses the same precision check as the count fields.
        /// </summary>
        [Mapped]
        [Column("AdjustmentAmount")]
        public decimal AdjustmentAmount
        {
            get
            {
                return _AdjustmentAmount;
            }

            set
            {
                if (_AdjustmentAmount != value)
                {
                    //precision number validation
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.PropertyValueIsInvalid, ex);
                    }
                    SendPropertyChanging();
                    _AdjustmentAmount = value;
                    SendPropertyChanged("AdjustmentAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Uses the same precision check; nothing ties it to AdjustmentAmount or Rate in this
        /// class.
        /// </summary>
        [Mapped]
        [Column("AlreadyBilledAmount")]
        public decimal AlreadyBilledAmount
        {
            get
            {
                return _AlreadyBilledAmount;
            }

            set
            {
                if (_AlreadyBilledAmount != value)
                {
                    //precision number validation
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.PropertyValueIsInvalid, ex);
                    }
                    SendPropertyChanging();
                    _AlreadyBilledAmount = value;
                    SendPropertyChanged("AlreadyBilledAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Nullable SQL datetime; only non-null values are range-checked.
        /// </summary>
        [Mapped]
        [Column("StartTime", TypeName="datetime")]
        public System.DateTime? StartTime
        {
            get
            {
                return _StartTime;
            }

            set
            {
                if (_StartTime != value)
                {
                    // Null passes straight through; a value such as 1 January 1700 is rejected
                    // before any event is raised.
                    if(value != null && (value.Value < (System.DateTime)SqlDateTime.MinValue || value.Value > (System.DateTime)SqlDateTime.MaxValue))
                    {
                        throw new HuxleyDataException(ExceptionCodes.PropertyValueIsInvalid, "Invalid Date", value);
                    }

                    SendPropertyChanging();
                    _StartTime = value;
                    SendPropertyChanged("StartTime");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Checked the same way as StartTime; nothing here requires EndTime to follow StartTime.
        /// </summary>
        [Mapped]
        [Column("EndTime", TypeName="datetime")]
        public System.DateTime? EndTime
        {
            get
            {
                return _EndTime;
            }

            set
            {
                if (_EndTime != value)
                {
                    if(value != null && (value.Value < (System.DateTime)SqlDateTime.MinValue || value.Value > (System.DateTime)SqlDateTime.MaxValue))
                    {
                        throw new HuxleyDataException(ExceptionCodes.PropertyValueIsInvalid, "Invalid Date", value);
                    }

                    SendPropertyChanging();
                    _EndTime = value;
                    SendPropertyChanged("EndTime");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Nullable foreign key also written by the Job setter, which sets it to null when Job is
        /// cleared.
        /// </summary>
        [Mapped]
        [Column("JobId")]
        public int? JobId
        {
            get
            {
                return _JobId;
            }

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

        /// <summary>
        /// Foreign key behind the PayrollCategory navigation, which writes it even though the names
        /// differ.
        /// </summary>
        [Mapped]
        [Column("HourlySalaryPayrollCategoryId")]
        public int? HourlySalaryPayrollCategoryId
        {
            get
            {
                return _HourlySalaryPayrollCategoryId;
            }

            set
            {
                if (_HourlySalaryPayrollCategoryId != value)
                {
                    SendPropertyChanging();
                    _HourlySalaryPayrollCategoryId = value;
                    SendPropertyChanged("HourlySalaryPayrollCategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same unenforced length annotation as the other string columns.
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("StartStopDescription")]
        public string StartStopDescription
        {
            get
            {
                return _StartStopDescription;
            }

            set
            {
                if (_StartStopDescription != value)
                {
                    SendPropertyChanging();
                    _StartStopDescription = value;
                    SendPropertyChanged("StartStopDescription");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Uses the same precision 19, scale 6 check as the other decimals.
        /// </summary>
        [Mapped]
        [Column("HoursPaidAmount")]
        public decimal HoursPaidAmount
        {
            get
            {
                return _HoursPaidAmount;
            }

            set
            {
                if (_HoursPaidAmount != value)
                {
                    //precision number validation
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.PropertyValueIsInvalid, ex);
                    }
                    SendPropertyChanging();
                    _HoursPaidAmount = value;
                    SendPropertyChanged("HoursPaidAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Uses the same precision check; an out-of-range value throws before any event.
        /// </summary>
        [Mapped]
        [Column("PaidToEmployeeAmount")]
        public decimal PaidToEmployeeAmount
        {
            get
            {
                return _PaidToEmployeeAmount;
            }

            set
            {
                if (_PaidToEmployeeAmount != value)
                {
                    //precision number validation
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.PropertyValueIsInvalid, ex);
                    }
                    SendPropertyChanging();
                    _PaidToEmployeeAmount = value;
                    SendPropertyChanged("PaidToEmployeeAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Nullable integer with no range check in the setter.
        /// </summary>
        [Mapped]
        [Column("ElapsedTime")]
        public int? ElapsedTime
        {
            get
            {
                return _ElapsedTime;
            }

            set
            {
                if (_ElapsedTime != value)
                {
                    SendPropertyChanging();
                    _ElapsedTime = value;
                    SendPropertyChanged("ElapsedTime");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Nullable Guid compared by value; only a different Guid or a switch to or from null
        /// counts as a change.
        /// </summary>
        [Mapped]
        [Column("UID")]
        public System.Guid? UID
        {
            get
            {
                return _UID;
            }

            set
            {
                if (_UID != value)
                {
                    SendPropertyChanging();
                    _UID = value;
                    SendPropertyChanged("UID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same SQL datetime range rule as Date; nothing in this class sets it automatically.
        /// </summary>
        [Mapped]
        [Column("LastModified", TypeName="datetime")]
        public System.DateTime LastModified
        {
            get
            {
                return _LastModified;
            }

            set
            {
                if (_LastModified != value)
                {
                    if (value < (System.DateTime)SqlDateTime.MinValue || value > (System.DateTime)SqlDateTime.MaxValue)
                    {
                        throw new HuxleyDataException(ExceptionCodes.PropertyValueIsInvalid, "Invalid Date", value);
                    }

                    SendPropertyChanging();
                    _LastModified = value;
                    SendPropertyChanged("LastModified");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #region Navigation Properties

        /// <summary>
        /// Navigation to the activity, whose inverse collection is PActivity.ActivitySlip and whose
        /// key is held in ActivityId.
        /// </summary>
        [Mapped]
        public PActivity Activity 
        { 
            // Asks the lazy loader to load the navigation by its property name, then hands the
            // field to the load invoker before returning it; the name string must match the
            // property name.
            get
            {
                _LazyLoader?.Load(this, "Activity");
                _LoadInvoker?.Invoke(_Activity);
                return _Activity;
            }


            set
            {
                // The previous value is captured first so the slip can be removed from the old
                // activity's collection.
                var previousValue = this._Activity;
                if (!object.ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // Clearing the field before Remove means that if Remove calls back into
                        // this setter with null, the ReferenceEquals check sees null against null
                        // and returns at once.
                        this._Activity = null; // Prevents loop
                        previousValue.ActivitySlip.Remove(this);
                    }
                    // The field is set before Add, so a callback that assigns this same activity
                    // back finds it equal and stops.
                    this._Activity = value;
                    if (value != null)
                    {
                        value.ActivitySlip.Add(this);
                        // The foreign key is written to the field directly, bypassing the
                        // ActivityId setter, so the only change event raised is for "Activity".
                        _ActivityId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // ActivityId cannot be null, so clearing the activity leaves it at 0.
                        _ActivityId = 0;
                    }
                    SendPropertyChanged("Activity");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Provider-card navigation; its key lives in ProviderCardId and its inverse collection is
        /// PCard.ActivitySlip.
        /// </summary>
        [Mapped]
        public PCard Card 
        { 
            get
            {
                _LazyLoader?.Load(this, "Card");
                _LoadInvoker?.Invoke(_Card);
                return _Card;
            }


            set
            {
                var previousValue = this._Card;
                if (!object.ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // Cleared before Remove for the same reason as in the Activity setter.
                        this._Card = null; // Prevents loop
                        previousValue.ActivitySlip.Remove(this);
                    }
                    this._Card = value;
                    if (value != null)
                    {
                        value.ActivitySlip.Add(this);
                        _ProviderCardId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the card sets ProviderCardId to 0 because that column cannot be
                        // null.
                        _ProviderCardId = 0;
                    }
                    SendPropertyChanged("Card");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Also a PCard, but kept in the card's Record collection rather than ActivitySlip, so one
        /// card can hold a slip as provider and as customer in separate collections.
        /// </summary>
        [Mapped]
        public PCard Customer 
        { 
            get
            {
                _LazyLoader?.Load(this, "Customer");
                _LoadInvoker?.Invoke(_Customer);
                return _Customer;
            }


            set
            {
                var previousValue = this._Customer;
                if (!object.ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        this._Customer = null; // Prevents loop
                        // Removes from Record, not ActivitySlip; mixing the two would unlink the
                        // slip from the wrong relationship.
                        previousValue.Record.Remove(this);
                    }
                    this._Customer = value;
                    if (value != null)
                    {
                        value.Record.Add(this);
                        _CustomerId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // CustomerId is nullable, so clearing the customer stores null rather than
                        // 0.
                        _CustomerId = null;
                    }
                    SendPropertyChanged("Customer");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Job navigation with inverse collection PJob.ActivitySlip and key JobId.
        /// </summary>
        [Mapped]
        public PJob Job 
        { 
            get
            {
                _LazyLoader?.Load(this, "Job");
                _LoadInvoker?.Invoke(_Job);
                return _Job;
            }


            set
            {
                var previousValue = this._Job;
                if (!object.ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // Cleared before Remove for the same reason as in the Activity setter.
                        this._Job = null; // Prevents loop
                        previousValue.ActivitySlip.Remove(this);
                    }
                    this._Job = value;
                    if (value != null)
                    {
                        value.ActivitySlip.Add(this);
                        _JobId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // JobId is nullable, so clearing the job stores null.
                        _JobId = null;
                    }
                    SendPropertyChanged("Job");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Payroll-category navigation whose key is HourlySalaryPayrollCategoryId.
        /// </summary>
        [Mapped]
        public PPayrollCategory PayrollCategory 
        { 
            get
            {
                _LazyLoader?.Load(this, "PayrollCategory");
                _LoadInvoker?.Invoke(_PayrollCategory);
                return _PayrollCategory;
            }


            // Unlike the other reference setters, no inverse collection on the category is
            // updated.
            set
            {
                if (!object.ReferenceEquals(this._PayrollCategory, value))
                {
                    SendPropertyChanging();
                    this._PayrollCategory = value;
                    // PropertyChanged is raised before the foreign key is written, so a handler
                    // that reads HourlySalaryPayrollCategoryId at that moment still sees the old
                    // id.
                    SendPropertyChanged("PayrollCategory");
                    if (value != null)
                    {
                        _HourlySalaryPayrollCategoryId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _HourlySalaryPayrollCategoryId = null;
                    }
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Child transaction lines; the getter lazy-loads by name like the reference navigations.
        /// </summary>
        [Mapped]
        public ICollection<PActivitySlipTransactionLine> ActivitySlipTransactionLine 
        { 
            get
            {
                _LazyLoader?.Load(this, "ActivitySlipTransactionLine");
                _LoadInvoker?.Invoke(_ActivitySlipTransactionLine);
                return _ActivitySlipTransactionLine;
            }


            // The setter stores any collection, including null, without checking for equality and
            // without raising PropertyChanging.
            set
            {
                _ActivitySlipTransactionLine = value;
                // Only a NotifyingHashSet receives this entity's services; any other ICollection
                // is stored without that step.
                if (value as NotifyingHashSet<PActivitySlipTransactionLine> != null)
                {
                    (value as NotifyingHashSet<PActivitySlipTransactionLine>).InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Same load and replace behavior as ActivitySlipTransactionLine, for event time
        /// allocations.
        /// </summary>
        [Mapped]
        public ICollection<PEmployeePaymentEventTimeAllocation> EmployeePaymentEventTimeAllocation 
        { 
            get
            {
                _LazyLoader?.Load(this, "EmployeePaymentEventTimeAllocation");
                _LoadInvoker?.Invoke(_EmployeePaymentEventTimeAllocation);
                return _EmployeePaymentEventTimeAllocation;
            }


            set
            {
                _EmployeePaymentEventTimeAllocation = value;
                if (value as NotifyingHashSet<PEmployeePaymentEventTimeAllocation> != null)
                {
                    (value as NotifyingHashSet<PEmployeePaymentEventTimeAllocation>).InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Same load and replace behavior again, for template time allocations.
        /// </summary>
        [Mapped]
        public ICollection<PEmployeePaymentTemplateTimeAllocation> EmployeePaymentTemplateTimeAllocation 
        { 
            get
            {
                _LazyLoader?.Load(this, "EmployeePaymentTemplateTimeAllocation");
                _LoadInvoker?.Invoke(_EmployeePaymentTemplateTimeAllocation);
                return _EmployeePaymentTemplateTimeAllocation;
            }


            set
            {
                _EmployeePaymentTemplateTimeAllocation = value;
                if (value as NotifyingHashSet<PEmployeePaymentTemplateTimeAllocation> != null)
                {
                    (value as NotifyingHashSet<PEmployeePaymentTemplateTimeAllocation>).InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        #endregion

        /// <summary>
        /// These services are excluded from serialization and are filled by the two-argument
        /// constructor or SetServices.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Gives related entities this row's key; their navigation setters copy it into their own
        /// foreign-key fields the same way this class copies theirs.
        /// </summary>
        int IEntityServices.RealId => _RecordID;

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        /// <summary>
        /// A single static instance with an empty property name serves every PropertyChanging call,
        /// so listeners are never told which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Sends the shared empty-name arguments; with no subscribers it does nothing.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates new event arguments for each call so the property name reaches subscribers.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Called by the NotifyingHashSet when a line is added; setting the child's ActivitySlip
        /// keeps both sides of the relationship pointing at each other.
        /// </summary>
        private void attach_ActivitySlipTransactionLine(PActivitySlipTransactionLine entity)
        {
            SendPropertyChanging();
            entity.ActivitySlip = this;
        }

        /// <summary>
        /// Called when a line is removed; clears the child's reference to this slip.
        /// </summary>
        private void detach_ActivitySlipTransactionLine(PActivitySlipTransactionLine entity)
        {
            SendPropertyChanging();
            entity.ActivitySlip = null;
        }

        /// <summary>
        /// Same attach pattern for event time allocations.
        /// </summary>
        private void attach_EmployeePaymentEventTimeAllocation(PEmployeePaymentEventTimeAllocation entity)
        {
            SendPropertyChanging();
            entity.ActivitySlip = this;
        }

        /// <summary>
        /// Same detach pattern for event time allocations.
        /// </summary>
        private void detach_EmployeePaymentEventTimeAllocation(PEmployeePaymentEventTimeAllocation entity)
        {
            SendPropertyChanging();
            entity.ActivitySlip = null;
        }

        /// <summary>
        /// Same attach pattern for template time allocations.
        /// </summary>
        private void attach_EmployeePaymentTemplateTimeAllocation(PEmployeePaymentTemplateTimeAllocation entity)
        {
            SendPropertyChanging();
            entity.ActivitySlip = this;
        }

        /// <summary>
        /// Same detach pattern for template time allocations.
        /// </summary>
        private void detach_EmployeePaymentTemplateTimeAllocation(PEmployeePaymentTemplateTimeAllocation entity)
        {
            SendPropertyChanging();
            entity.ActivitySlip = null;
        }

        /// <summary>
        /// Each factory is called only when its field is still null, so services already set by the
        /// constructor or an earlier call are kept. To swap services, call ClearServices first.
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
        /// Drops all three services; afterwards getters no longer lazy-load and setters no longer
        /// trigger change detection.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Does nothing when no change detector is set, so setters work on a detached instance
        /// without one.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            _ForceDetectChanges?.ForceDetectChanges();
        }

        /// <summary>
        /// Writes the key field directly, with no events and no change-detection call; RealId then
        /// returns 0.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }
    }
}
