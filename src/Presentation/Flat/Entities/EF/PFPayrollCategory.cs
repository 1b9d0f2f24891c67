/*
 * Holds one row of the PayrollCategory table as an Entity Framework Core entity. Each scalar
 * setter follows the same steps: compare with the stored field, check decimals and dates against
 * SQL Server ranges, raise PropertyChanging, assign, raise PropertyChanged, then ask the attached
 * services to force change detection. Reference setters for the accounts and for other payroll
 * categories keep the foreign-key id field and the other side's collection in step. Each
 * collection is a NotifyingHashSet whose attach and detach callbacks set the item's matching back
 * reference. Navigation getters run the lazy loader and load invoker, when present, before
 * returning the field. The services come from the constructor or IEntityServices.SetServices and
 * are dropped by ClearServices; while they are missing, loading and forced change detection are
 * skipped.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System;
using System.Collections;
using System.Collections.Generic;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// The event delegates and the three service fields are excluded from serialization. A
    /// deserialized copy therefore has no subscribers, and it does no lazy loading or forced change
    /// detection until SetServices runs again.
    /// </summary>
    [Serializable]
    [Table("PayrollCategory")]
    public class PFPayrollCategory: IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices, IFPresentationTable
    {
        /// <summary>
        /// Backing value of the key. IEntityServices.RealId also returns it, and other categories
        /// read it when this one is assigned to their CalculationBasisPayrollCategory or
        /// LimitPayrollCategory reference.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Row-version bytes. The Timestamp mapping on ChangeCtr makes the database supply them on
        /// insert and update.
        /// </summary>
        private byte[] _ChangeCtr;
        /// <summary>
        /// Non-nullable scalars start at 0, false or null until EF Core materializes the row or a
        /// setter assigns them.
        /// </summary>
        private int _Type;
        private string _Description;
        private bool _IsSystem;
        private System.Nullable<System.Guid> _UID;
        private DateTime _LastModified;
        private int _StpCategory;
        private int _Stp2Category;
        private string _GroupCalculatorKey;
        private string _PayslipName;
        /// <summary>
        /// These are nullable so a database NULL survives a round trip. The decimal ones are
        /// checked by their setters against SQL decimal precision 19, scale 6.
        /// </summary>
        private System.Nullable<int> _CalculationBasis;
        private System.Nullable<decimal> _CalculationBasisPercentage;
        private System.Nullable<decimal> _CalculationBasisAmount;
        private System.Nullable<int> _CalculationBasisPeriod;
        private System.Nullable<int> _LimitType;
        private System.Nullable<decimal> _LimitPercentage;
        private System.Nullable<decimal> _LimitAmount;
        private System.Nullable<int> _LimitBasisPeriod;
        private System.Nullable<int> _CalculationBasisPayrollCategoryType;
        private System.Nullable<int> _LimitPayrollCategoryType;
        private System.Nullable<decimal> _CalculationBasisHours;
        private System.Nullable<bool> _PrintOnPayAdvice;
        private System.Nullable<bool> _EndYearCarryOverEntitlement;
        private System.Nullable<decimal> _Threshold;
        private System.Nullable<decimal> _Exclusion;
        private System.Nullable<decimal> _PayRateMultiplier;
        private System.Nullable<decimal> _FixedHourlyPayRate;
        private System.Nullable<int> _PayRate;
        private System.Nullable<bool> _AutoAdjustBase;
        private System.Nullable<int> _WageType;
        private System.Nullable<int> _BackFillYear;
        private System.Nullable<int> _ContributionBasis;
        
        /// <summary>
        /// Foreign-key ids that mirror the four reference properties below. The reference setters
        /// overwrite them directly from the target's RealId. Setting an id property on its own
        /// leaves the matching reference field untouched.
        /// </summary>
        private System.Nullable<int> _AccountId;
        private System.Nullable<int> _CalculationBasisPayrollCategoryId;
        private System.Nullable<int> _LimitPayrollCategoryId;
        private System.Nullable<int> _ExpenseAccountId;
        /// <summary>
        /// Start null in the constructor. They are filled by the lazy loader or by the reference
        /// setters, which also maintain the target's inverse collection.
        /// </summary>
        private PFAccount _Account;
        private PFPayrollCategory _CalculationBasisPayrollCategory;
        private PFPayrollCategory _LimitPayrollCategory;
        private PFAccount _ExpenseAccount;
        /// <summary>
        /// Every collection starts as a NotifyingHashSet bound to this owner. Six element types
        /// appear twice: PFExemptPayrollCategoryMap, PFPayrollCategory, PFEmployeePaymentEventLine,
        /// PFEmployeePaymentTemplateLine, PFGroupPayrollCategoryMap and PFLinkedPayrollCategoryMap.
        /// The two sets of a pair differ only in which reference on the item their callbacks write.
        /// </summary>
        private ICollection<PFExemptPayrollCategoryMap> _ExemptPayrollCategoryMap;
        private ICollection<PFPayrollCategory> _PayrollCategory_PayrollCategory;
        private ICollection<PFPayrollCategory> _PayrollCategory_PayrollCategory1;
        private ICollection<PFActivitySlip> _ActivitySlip;
        private ICollection<PFBusinessEventLine> _BusinessEventLine;
        private ICollection<PFEmployeePaymentEventLine> _EmployeePaymentEventLine;
        private ICollection<PFEmployeePaymentEventLine> _Record;
        private ICollection<PFEmployeePaymentTemplateLine> _EmployeePaymentTemplateLine;
        private ICollection<PFEmployeePaymentTemplateLine> _EmployeePaymentTemplateLine_PayrollCategory1;
        private ICollection<PFEmployeePayrollCategoryRegisters> _EmployeePayrollCategoryRegisters;
        private ICollection<PFEmployeePayrollDetailsEntitlementAccrual> _EmployeePayrollDetailsEntitlementAccrual;
        private ICollection<PFEmployeePayrollHistoryPayrollCategory> _EmployeePayrollHistoryPayrollCategory;
        private ICollection<PFExemptPayrollCategoryMap> _ExemptPayrollCategoryMap_PayrollCategory1;
        private ICollection<PFReportablePaymentSummaryFieldPayrollCategoryMap> _ReportablePaymentSummaryFieldPayrollCategoryMap;
        private ICollection<PFStatePayrollTaxPayrollCategory> _StatePayrollTaxPayrollCategory;
        private ICollection<PFTimesheetEntry> _TimesheetEntry;
        private ICollection<PFGroupPayrollCategoryMap> _GroupPayrollCategoryMap;
        private ICollection<PFGroupPayrollCategoryMap> _GroupPayrollCategoryMap_PayrollCategory1;
        private ICollection<PFEmployeePayrollDetailsLine> _EmployeePayrollDetailsLine;
        private ICollection<PFLinkedPayrollCategoryMap> _LinkedPayrollCategoryMap;
        private ICollection<PFLinkedPayrollCategoryMap> _LinkedPayrollCategoryMap_PayrollCategory1;
        
        /// <summary>
        /// Loads a navigation on first access when it is not null. It is set by the two-argument
        /// constructor or by SetServices and cleared by ClearServices.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        
        /// <summary>
        /// Receives each navigation's current value after the lazy loader has run. It has the same
        /// lifetime as _LazyLoader.
        /// </summary>
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        
        /// <summary>
        /// Only SetServices assigns this field. An entity built through either constructor forwards
        /// no change-detection requests until services are set.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// The field: target keeps subscriber lists out of serialization, so handlers such as bound
        /// views are not serialized along with the entity.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanging with one shared args object whose property name is empty.
        /// Handlers learn that something on this entity is about to change, but not which property.
        /// Every setter and every attach or detach callback calls it before writing.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
                PropertyChanging(this, emptyChangingEventArgs);
        }
        
        /// <summary>
        /// Raises PropertyChanged with the property's name after the field is written. Reference
        /// setters pass only the reference's name, so no event is raised for the id field they
        /// change along with it.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Created once and shared by all instances, since the args carry no per-call data.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        
        /// <summary>
        /// Leaves the four references null and gives every collection a fresh NotifyingHashSet,
        /// with this entity as owner plus the matching attach and detach methods. Adding or
        /// removing items can then set the item's back reference. No services are set here, so
        /// getters skip loading until services are supplied.
        /// </summary>
        public PFPayrollCategory()
        {
            _Account = null;
            _CalculationBasisPayrollCategory = null;
            _LimitPayrollCategory = null;
            _ExpenseAccount = null;
            // Each attach and detach pair passed here decides which property on the item is
            // written when it joins or leaves this set. Swapping the pair of two same-typed sets
            // would point items at the wrong relationship.
            _ExemptPayrollCategoryMap = new NotifyingHashSet<PFExemptPayrollCategoryMap>(this, attach_ExemptPayrollCategoryMap, detach_ExemptPayrollCategoryMap);
            _PayrollCategory_PayrollCategory = new NotifyingHashSet<PFPayrollCategory>(this, attach_PayrollCategory_PayrollCategory, detach_PayrollCategory_PayrollCategory);
            _PayrollCategory_PayrollCategory1 = new NotifyingHashSet<PFPayrollCategory>(this, attach_PayrollCategory_PayrollCategory1, detach_PayrollCategory_PayrollCategory1);
            _ActivitySlip = new NotifyingHashSet<PFActivitySlip>(this, attach_ActivitySlip, detach_ActivitySlip);
            _BusinessEventLine = new NotifyingHashSet<PFBusinessEventLine>(this, attach_BusinessEventLine, detach_BusinessEventLine);
            _EmployeePaymentEventLine = new NotifyingHashSet<PFEmployeePaymentEventLine>(this, attach_EmployeePaymentEventLine, detach_EmployeePaymentEventLine);
            _Record = new NotifyingHashSet<PFEmployeePaymentEventLine>(this, attach_Record, detach_Record);
            _EmployeePaymentTemplateLine = new NotifyingHashSet<PFEmployeePaymentTemplateLine>(this, attach_EmployeePaymentTemplateLine, detach_EmployeePaymentTemplateLine);
            _EmployeePaymentTemplateLine_PayrollCategory1 = new NotifyingHashSet<PFEmployeePaymentTemplateLine>(this, attach_EmployeePaymentTemplateLine_PayrollCategory1, detach_EmployeePaymentTemplateLine_PayrollCategory1);
            _EmployeePayrollCategoryRegisters = new NotifyingHashSet<PFEmployeePayrollCategoryRegisters>(this, attach_EmployeePayrollCategoryRegisters, detach_EmployeePayrollCategoryRegisters);
            _EmployeePayrollDetailsEntitlementAccrual = new NotifyingHashSet<PFEmployeePayrollDetailsEntitlementAccrual>(this, attach_EmployeePayrollDetailsEntitlementAccrual, detach_EmployeePayrollDetailsEntitlementAccrual);
            _EmployeePayrollHistoryPayrollCategory = new NotifyingHashSet<PFEmployeePayrollHistoryPayrollCategory>(this, attach_EmployeePayrollHistoryPayrollCategory, detach_EmployeePayrollHistoryPayrollCategory);
            _ExemptPayrollCategoryMap_PayrollCategory1 = new NotifyingHashSet<PFExemptPayrollCategoryMap>(this, attach_ExemptPayrollCategoryMap_PayrollCategory1, detach_ExemptPayrollCategoryMap_PayrollCategory1);
            _ReportablePaymentSummaryFieldPayrollCategoryMap = new NotifyingHashSet<PFReportablePaymentSummaryFieldPayrollCategoryMap>(this, attach_ReportablePaymentSummaryFieldPayrollCategoryMap, detach_ReportablePaymentSummaryFieldPayrollCategoryMap);
            _StatePayrollTaxPayrollCategory = new NotifyingHashSet<PFStatePayrollTaxPayrollCategory>(this, attach_StatePayrollTaxPayrollCategory, detach_StatePayrollTaxPayrollCategory);
            _TimesheetEntry = new NotifyingHashSet<PFTimesheetEntry>(this, attach_TimesheetEntry, detach_TimesheetEntry);
            _GroupPayrollCategoryMap = new NotifyingHashSet<PFGroupPayrollCategoryMap>(this, attach_GroupPayrollCategoryMap, detach_GroupPayrollCategoryMap);
            _GroupPayrollCategoryMap_PayrollCategory1 = new NotifyingHashSet<PFGroupPayrollCategoryMap>(this, attach_GroupPayrollCategoryMap_PayrollCategory1, detach_GroupPayrollCategoryMap_PayrollCategory1);
            _EmployeePayrollDetailsLine = new NotifyingHashSet<PFEmployeePayrollDetailsLine>(this, attach_EmployeePayrollDetailsLine, detach_EmployeePayrollDetailsLine);
            _LinkedPayrollCategoryMap = new NotifyingHashSet<PFLinkedPayrollCategoryMap>(this, attach_LinkedPayrollCategoryMap, detach_LinkedPayrollCategoryMap);
            _LinkedPayrollCategoryMap_PayrollCategory1 = new NotifyingHashSet<PFLinkedPayrollCategoryMap>(this, attach_LinkedPayrollCategoryMap_PayrollCategory1, detach_LinkedPayrollCategoryMap_PayrollCategory1);
        }
        
        /// <summary>
        /// Runs the parameterless constructor first so the collections exist before the services
        /// are stored. EF Core can pass an ILazyLoader to an entity through a constructor parameter
        /// of that type. Forwarding of change detection still waits for SetServices.
        /// </summary>
        public PFPayrollCategory(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// Primary key. Setting the same value returns early with no events or change detection. A
        /// new value raises PropertyChanging, is stored, raises PropertyChanged and is then
        /// forwarded to change detection; every scalar setter below follows this order.
        /// </summary>
        [Mapped]
        [Key]
        [Column("RecordID")]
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
        /// With the Timestamp attribute, EF Core puts the loaded value in the WHERE clause of
        /// updates and deletes. If the row was changed elsewhere since it was loaded, SaveChanges
        /// fails with a concurrency exception.
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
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
        /// Stored as a raw int. The setter checks nothing beyond equality with the current value.
        /// </summary>
        [Mapped]
        [Column("Type")]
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
        
        /// <summary>
        /// The 255 limit is declared for EF Core and for validation that reads data annotations.
        /// The setter itself stores a string of any length, or null.
        /// </summary>
        [Mapped]
        [Column("Description")]
        [StringLength(255)]
        public string Description
        {
            // String comparison with != is by value, so assigning an equal but separate string
            // raises no events.
            get { return _Description; }
            set
            {
                if (_Description != value)
                {
                    SendPropertyChanging();
                    _Description = value;
                    SendPropertyChanged("Description");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// A plain bool, so the equality guard makes setting false on a new instance a silent
        /// no-op.
        /// </summary>
        [Mapped]
        [Column("IsSystem")]
        public bool IsSystem
        {
            get { return _IsSystem; }
            set
            {
                if (_IsSystem != value)
                {
                    SendPropertyChanging();
                    _IsSystem = value;
                    SendPropertyChanged("IsSystem");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Nullable comparison treats two nulls as equal. Setting null on a null field raises
        /// nothing, while setting a Guid on a null field counts as a change.
        /// </summary>
        [Mapped]
        [Column("UID")]
        public System.Nullable<System.Guid> UID
        {
            get { return _UID; }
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
        /// Mapped to the SQL Server datetime type, whose range is narrower than DateTime's.
        /// </summary>
        [Mapped]
        [Column("LastModified", TypeName="datetime")]
        public DateTime LastModified
        {
            get { return _LastModified; }
            set
            {
                // A new instance starts at default(DateTime), which is below the SQL range.
                // Assigning that same value again is stopped by this equality guard before the
                // range check runs.
                if (_LastModified != value)
                {
                    // Rejects values outside SqlDateTime's range before any event is raised, so a
                    // failed set leaves the field and listeners untouched. For example,
                    // DateTime.MinValue is below SqlDateTime.MinValue and throws with code
                    // DataValueOutOfRange, carrying the rejected value.
                    if ( value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value )
                    {
                        throw new HuxleyDataException(ExceptionCodes.DataValueOutOfRange, "Invalid Date", value );
                    }
                    SendPropertyChanging();
                    _LastModified = value;
                    SendPropertyChanged("LastModified");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Non-nullable, so a new instance holds 0 until this is set. No range is enforced.
        /// </summary>
        [Mapped]
        [Column("StpCategory")]
        public int StpCategory
        {
            get { return _StpCategory; }
            set
            {
                if (_StpCategory != value)
                {
                    SendPropertyChanging();
                    _StpCategory = value;
                    SendPropertyChanged("StpCategory");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Independent of StpCategory. Neither setter reads or adjusts the other.
        /// </summary>
        [Mapped]
        [Column("Stp2Category")]
        public int Stp2Category
        {
            get { return _Stp2Category; }
            set
            {
                if (_Stp2Category != value)
                {
                    SendPropertyChanging();
                    _Stp2Category = value;
                    SendPropertyChanged("Stp2Category");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Declared with the same 255 limit as Description, and likewise not checked by the setter.
        /// </summary>
        [Mapped]
        [Column("GroupCalculatorKey")]
        [StringLength(255)]
        public string GroupCalculatorKey
        {
            get { return _GroupCalculatorKey; }
            set
            {
                if (_GroupCalculatorKey != value)
                {
                    SendPropertyChanging();
                    _GroupCalculatorKey = value;
                    SendPropertyChanged("GroupCalculatorKey");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Another 255-character column that the setter stores without a length check.
        /// </summary>
        [Mapped]
        [Column("PayslipName")]
        [StringLength(255)]
        public string PayslipName
        {
            get { return _PayslipName; }
            set
            {
                if (_PayslipName != value)
                {
                    SendPropertyChanging();
                    _PayslipName = value;
                    SendPropertyChanged("PayslipName");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Nullable int. A change from null to 0 counts as a change and raises both events, because
        /// 0 and null compare unequal.
        /// </summary>
        [Mapped]
        [Column("CalculationBasis")]
        public System.Nullable<int> CalculationBasis
        {
            get { return _CalculationBasis; }
            set
            {
                if (_CalculationBasis != value)
                {
                    SendPropertyChanging();
                    _CalculationBasis = value;
                    SendPropertyChanged("CalculationBasis");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Null is accepted without checking. A non-null value must fit SQL decimal(19,6), which
        /// allows at most 13 digits before the point.
        /// </summary>
        [Mapped]
        [Column("CalculationBasisPercentage")]
        public System.Nullable<decimal> CalculationBasisPercentage
        {
            get { return _CalculationBasisPercentage; }
            set
            {
                if (_CalculationBasisPercentage != value)
                {
                    if (value != null)
                    {
                        // The converted result is discarded. The call is there only to throw when
                        // the value does not fit, and the field keeps the decimal exactly as
                        // given. For example, 1234567890123.5 (13 integer digits) passes, while
                        // 12345678901234 (14 digits) throws.
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            // Wraps whatever the conversion threw, so callers see one exception
                            // type with code DataValueOutOfRange for every decimal range failure.
                            // No event has fired by this point.
                            throw new HuxleyDataException(ExceptionCodes.DataValueOutOfRange, ex);
                        }
                    }
                    SendPropertyChanging();
                    _CalculationBasisPercentage = value;
                    SendPropertyChanged("CalculationBasisPercentage");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Same decimal(19,6) check as CalculationBasisPercentage. An amount of
        /// 9999999999999.999999 fits exactly, and one more whole unit does not.
        /// </summary>
        [Mapped]
        [Column("CalculationBasisAmount")]
        public System.Nullable<decimal> CalculationBasisAmount
        {
            get { return _CalculationBasisAmount; }
            set
            {
                if (_CalculationBasisAmount != value)
                {
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.DataValueOutOfRange, ex);
                        }
                    }
                    SendPropertyChanging();
                    _CalculationBasisAmount = value;
                    SendPropertyChanged("CalculationBasisAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Nullable int with no range check.
        /// </summary>
        [Mapped]
        [Column("CalculationBasisPeriod")]
        public System.Nullable<int> CalculationBasisPeriod
        {
            get { return _CalculationBasisPeriod; }
            set
            {
                if (_CalculationBasisPeriod != value)
                {
                    SendPropertyChanging();
                    _CalculationBasisPeriod = value;
                    SendPropertyChanged("CalculationBasisPeriod");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Nullable int with no range check. None of the Limit* setters reads the others, so
        /// combinations are not validated here.
        /// </summary>
        [Mapped]
        [Column("LimitType")]
        public System.Nullable<int> LimitType
        {
            get { return _LimitType; }
            set
            {
                if (_LimitType != value)
                {
                    SendPropertyChanging();
                    _LimitType = value;
                    SendPropertyChanged("LimitType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Same decimal(19,6) check before any event. A negative value passes as long as its digits
        /// fit.
        /// </summary>
        [Mapped]
        [Column("LimitPercentage")]
        public System.Nullable<decimal> LimitPercentage
        {
            get { return _LimitPercentage; }
            set
            {
                if (_LimitPercentage != value)
                {
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.DataValueOutOfRange, ex);
                        }
                    }
                    SendPropertyChanging();
                    _LimitPercentage = value;
                    SendPropertyChanged("LimitPercentage");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Same decimal(19,6) check. A rejected amount leaves the old value in place and raises no
        /// events.
        /// </summary>
        [Mapped]
        [Column("LimitAmount")]
        public System.Nullable<decimal> LimitAmount
        {
            get { return _LimitAmount; }
            set
            {
                if (_LimitAmount != value)
                {
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.DataValueOutOfRange, ex);
                        }
                    }
                    SendPropertyChanging();
                    _LimitAmount = value;
                    SendPropertyChanged("LimitAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Nullable int, stored as given.
        /// </summary>
        [Mapped]
        [Column("LimitBasisPeriod")]
        public System.Nullable<int> LimitBasisPeriod
        {
            get { return _LimitBasisPeriod; }
            set
            {
                if (_LimitBasisPeriod != value)
                {
                    SendPropertyChanging();
                    _LimitBasisPeriod = value;
                    SendPropertyChanged("LimitBasisPeriod");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// A plain column, separate from CalculationBasisPayrollCategoryId and the
        /// CalculationBasisPayrollCategory reference. No setter here keeps the three consistent.
        /// </summary>
        [Mapped]
        [Column("CalculationBasisPayrollCategoryType")]
        public System.Nullable<int> CalculationBasisPayrollCategoryType
        {
            get { return _CalculationBasisPayrollCategoryType; }
            set
            {
                if (_CalculationBasisPayrollCategoryType != value)
                {
                    SendPropertyChanging();
                    _CalculationBasisPayrollCategoryType = value;
                    SendPropertyChanged("CalculationBasisPayrollCategoryType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Likewise separate from LimitPayrollCategoryId and LimitPayrollCategory.
        /// </summary>
        [Mapped]
        [Column("LimitPayrollCategoryType")]
        public System.Nullable<int> LimitPayrollCategoryType
        {
            get { return _LimitPayrollCategoryType; }
            set
            {
                if (_LimitPayrollCategoryType != value)
                {
                    SendPropertyChanging();
                    _LimitPayrollCategoryType = value;
                    SendPropertyChanged("LimitPayrollCategoryType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Same decimal(19,6) check as the other decimals. 37.5 passes, and so does 0.0000001,
        /// because only digits before the point can overflow the precision.
        /// </summary>
        [Mapped]
        [Column("CalculationBasisHours")]
        public System.Nullable<decimal> CalculationBasisHours
        {
            get { return _CalculationBasisHours; }
            set
            {
                if (_CalculationBasisHours != value)
                {
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.DataValueOutOfRange, ex);
                        }
                    }
                    SendPropertyChanging();
                    _CalculationBasisHours = value;
                    SendPropertyChanged("CalculationBasisHours");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Three-state value. Null, false and true are all distinct here, so replacing null with
        /// false raises both events and forces change detection.
        /// </summary>
        [Mapped]
        [Column("PrintOnPayAdvice")]
        public System.Nullable<bool> PrintOnPayAdvice
        {
            get { return _PrintOnPayAdvice; }
            set
            {
                if (_PrintOnPayAdvice != value)
                {
                    SendPropertyChanging();
                    _PrintOnPayAdvice = value;
                    SendPropertyChanged("PrintOnPayAdvice");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Three-state like PrintOnPayAdvice. Null is stored as database NULL rather than false.
        /// </summary>
        [Mapped]
        [Column("EndYearCarryOverEntitlement")]
        public System.Nullable<bool> EndYearCarryOverEntitlement
        {
            get { return _EndYearCarryOverEntitlement; }
            set
            {
                if (_EndYearCarryOverEntitlement != value)
                {
                    SendPropertyChanging();
                    _EndYearCarryOverEntitlement = value;
                    SendPropertyChanged("EndYearCarryOverEntitlement");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Same decimal(19,6) check before the change is announced.
        /// </summary>
        [Mapped]
        [Column("Threshold")]
        public System.Nullable<decimal> Threshold
        {
            get { return _Threshold; }
            set
            {
                if (_Threshold != value)
                {
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.DataValueOutOfRange, ex);
                        }
                    }
                    SendPropertyChanging();
                    _Threshold = value;
                    SendPropertyChanged("Threshold");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Same decimal(19,6) check before the change is announced.
        /// </summary>
        [Mapped]
        [Column("Exclusion")]
        public System.Nullable<decimal> Exclusion
        {
            get { return _Exclusion; }
            set
            {
                if (_Exclusion != value)
                {
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.DataValueOutOfRange, ex);
                        }
                    }
                    SendPropertyChanging();
                    _Exclusion = value;
                    SendPropertyChanged("Exclusion");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Same decimal(19,6) check. A multiplier of 1.5 passes unchanged, with no rounding applied
        /// to the stored value.
        /// </summary>
        [Mapped]
        [Column("PayRateMultiplier")]
        public System.Nullable<decimal> PayRateMultiplier
        {
            get { return _PayRateMultiplier; }
            set
            {
                if (_PayRateMultiplier != value)
                {
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.DataValueOutOfRange, ex);
                        }
                    }
                    SendPropertyChanging();
                    _PayRateMultiplier = value;
                    SendPropertyChanged("PayRateMultiplier");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Same decimal(19,6) check. This is a decimal column, unlike PayRate below, which is an
        /// int.
        /// </summary>
        [Mapped]
        [Column("FixedHourlyPayRate")]
        public System.Nullable<decimal> FixedHourlyPayRate
        {
            get { return _FixedHourlyPayRate; }
            set
            {
                if (_FixedHourlyPayRate != value)
                {
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.DataValueOutOfRange, ex);
                        }
                    }
                    SendPropertyChanging();
                    _FixedHourlyPayRate = value;
                    SendPropertyChanged("FixedHourlyPayRate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Nullable int, unrelated in this class to the two decimal rate columns above.
        /// </summary>
        [Mapped]
        [Column("PayRate")]
        public System.Nullable<int> PayRate
        {
            get { return _PayRate; }
            set
            {
                if (_PayRate != value)
                {
                    SendPropertyChanging();
                    _PayRate = value;
                    SendPropertyChanged("PayRate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Nullable bool, so null is kept apart from false.
        /// </summary>
        [Mapped]
        [Column("AutoAdjustBase")]
        public System.Nullable<bool> AutoAdjustBase
        {
            get { return _AutoAdjustBase; }
            set
            {
                if (_AutoAdjustBase != value)
                {
                    SendPropertyChanging();
                    _AutoAdjustBase = value;
                    SendPropertyChanged("AutoAdjustBase");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Nullable int with no range check.
        /// </summary>
        [Mapped]
        [Column("WageType")]
        public System.Nullable<int> WageType
        {
            get { return _WageType; }
            set
            {
                if (_WageType != value)
                {
                    SendPropertyChanging();
                    _WageType = value;
                    SendPropertyChanged("WageType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Nullable int with no range check, so any year number or null is stored.
        /// </summary>
        [Mapped]
        [Column("BackFillYear")]
        public System.Nullable<int> BackFillYear
        {
            get { return _BackFillYear; }
            set
            {
                if (_BackFillYear != value)
                {
                    SendPropertyChanging();
                    _BackFillYear = value;
                    SendPropertyChanged("BackFillYear");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Nullable int with no range check.
        /// </summary>
        [Mapped]
        [Column("ContributionBasis")]
        public System.Nullable<int> ContributionBasis
        {
            get { return _ContributionBasis; }
            set
            {
                if (_ContributionBasis != value)
                {
                    SendPropertyChanging();
                    _ContributionBasis = value;
                    SendPropertyChanged("ContributionBasis");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Changes only the key field. The Account reference field is not touched, so the two can
        /// disagree until Account is assigned.
        /// </summary>
        [Mapped]
        [Column("AccountId")]
        public System.Nullable<int> AccountId
        {
            get { return _AccountId; }
            set
            {
                if (_AccountId != value)
                {
                    SendPropertyChanging();
                    _AccountId = value;
                    SendPropertyChanged("AccountId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Changes only the key field. The CalculationBasisPayrollCategory reference keeps whatever
        /// object it held.
        /// </summary>
        [Mapped]
        [Column("CalculationBasisPayrollCategoryId")]
        public System.Nullable<int> CalculationBasisPayrollCategoryId
        {
            get { return _CalculationBasisPayrollCategoryId; }
            set
            {
                if (_CalculationBasisPayrollCategoryId != value)
                {
                    SendPropertyChanging();
                    _CalculationBasisPayrollCategoryId = value;
                    SendPropertyChanged("CalculationBasisPayrollCategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Changes only the key field. The LimitPayrollCategory reference keeps whatever object it
        /// held.
        /// </summary>
        [Mapped]
        [Column("LimitPayrollCategoryId")]
        public System.Nullable<int> LimitPayrollCategoryId
        {
            get { return _LimitPayrollCategoryId; }
            set
            {
                if (_LimitPayrollCategoryId != value)
                {
                    SendPropertyChanging();
                    _LimitPayrollCategoryId = value;
                    SendPropertyChanged("LimitPayrollCategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Changes only the key field. The ExpenseAccount reference keeps whatever object it held.
        /// </summary>
        [Mapped]
        [Column("ExpenseAccountId")]
        public System.Nullable<int> ExpenseAccountId
        {
            get { return _ExpenseAccountId; }
            set
            {
                if (_ExpenseAccountId != value)
                {
                    SendPropertyChanging();
                    _ExpenseAccountId = value;
                    SendPropertyChanged("ExpenseAccountId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        
        /// <summary>
        /// First of two account references. Its inverse collection on PFAccount is PayrollCategory.
        /// </summary>
        [Mapped]
        public PFAccount Account
        {
            // Calls the lazy loader first, passing the navigation's name, so the field is filled
            // before the load invoker sees it and before it is returned. The name must match the
            // property for the loader to find it. With no services attached, the getter just
            // returns the field, which may be null even when AccountId holds a value.
            get
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "Account");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_Account);
                return _Account;
            }
            set
            {
                var previousAccount = _Account;
                // Reference comparison: reassigning the same object does nothing, while a
                // different object with equal data still counts as a change.
                if (!ReferenceEquals(previousAccount, value))
                {
                    SendPropertyChanging();
                    // The field is cleared before this entity is removed from the old account's
                    // collection. Any detach callback on that collection that writes back into
                    // this property then finds nothing left to change.
                    if (previousAccount != null)
                    {
                        _Account = null;
                        previousAccount.PayrollCategory.Remove(this);
                    }
                    _Account = value;
                    if (value != null)
                    {
                        // Adds this entity to the new account's collection so both sides agree. It
                        // then copies the account's RealId into the id field directly, so
                        // PropertyChanged is raised for Account only and not for AccountId.
                        value.PayrollCategory.Add(this);
                        _AccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the reference clears the key as well; for example, an AccountId
                        // of 7 becomes null.
                        _AccountId = default(System.Nullable<int>);
                    }
                    SendPropertyChanged("Account");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        
        /// <summary>
        /// Points at another category, or at this one. The inverse collection on the target is
        /// PayrollCategory_PayrollCategory, whose callbacks live in this same class.
        /// </summary>
        [Mapped]
        public PFPayrollCategory CalculationBasisPayrollCategory
        {
            get
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "CalculationBasisPayrollCategory");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_CalculationBasisPayrollCategory);
                return _CalculationBasisPayrollCategory;
            }
            set
            {
                var previousCalculationBasisPayrollCategory = _CalculationBasisPayrollCategory;
                if (!ReferenceEquals(previousCalculationBasisPayrollCategory, value))
                {
                    SendPropertyChanging();
                    // If the old target's set runs detach_PayrollCategory_PayrollCategory on
                    // removal, that callback assigns null to this very property. Because the field
                    // is already null, the nested call hits the ReferenceEquals guard and returns,
                    // and the outer setter goes on to store the new value.
                    if (previousCalculationBasisPayrollCategory != null)
                    {
                        _CalculationBasisPayrollCategory = null;
                        previousCalculationBasisPayrollCategory.PayrollCategory_PayrollCategory.Remove(this);
                    }
                    _CalculationBasisPayrollCategory = value;
                    if (value != null)
                    {
                        // If the new target's set runs attach_PayrollCategory_PayrollCategory on
                        // Add, that callback assigns value here again, and the guard ignores it
                        // because the field already holds it. The id is then copied: a target with
                        // RecordID 42 makes CalculationBasisPayrollCategoryId 42.
                        value.PayrollCategory_PayrollCategory.Add(this);
                        _CalculationBasisPayrollCategoryId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // A null target leaves CalculationBasisPayrollCategoryId null rather than
                        // 0.
                        _CalculationBasisPayrollCategoryId = default(System.Nullable<int>);
                    }
                    SendPropertyChanged("CalculationBasisPayrollCategory");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        
        /// <summary>
        /// Same pattern as CalculationBasisPayrollCategory, but the inverse is
        /// PayrollCategory_PayrollCategory1 on the target. Its callbacks drive this property
        /// instead.
        /// </summary>
        [Mapped]
        public PFPayrollCategory LimitPayrollCategory
        {
            get
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "LimitPayrollCategory");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_LimitPayrollCategory);
                return _LimitPayrollCategory;
            }
            set
            {
                var previousLimitPayrollCategory = _LimitPayrollCategory;
                if (!ReferenceEquals(previousLimitPayrollCategory, value))
                {
                    SendPropertyChanging();
                    if (previousLimitPayrollCategory != null)
                    {
                        _LimitPayrollCategory = null;
                        // Removing this entity from the old target's second self-referencing set
                        // may re-enter this setter through
                        // detach_PayrollCategory_PayrollCategory1. The field cleared just above
                        // makes that nested call a no-op.
                        previousLimitPayrollCategory.PayrollCategory_PayrollCategory1.Remove(this);
                    }
                    _LimitPayrollCategory = value;
                    if (value != null)
                    {
                        value.PayrollCategory_PayrollCategory1.Add(this);
                        // A target whose RecordID is still 0 gives LimitPayrollCategoryId a value
                        // of 0, not null, because RealId returns the raw key.
                        _LimitPayrollCategoryId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _LimitPayrollCategoryId = default(System.Nullable<int>);
                    }
                    SendPropertyChanged("LimitPayrollCategory");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        
        /// <summary>
        /// Second account reference. Its inverse on PFAccount is PayrollCategory_Account1 rather
        /// than PayrollCategory, so the two account links stay in separate collections even when
        /// both point to the same account.
        /// </summary>
        [Mapped]
        public PFAccount ExpenseAccount
        {
            get
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "ExpenseAccount");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_ExpenseAccount);
                return _ExpenseAccount;
            }
            set
            {
                var previousExpenseAccount = _ExpenseAccount;
                if (!ReferenceEquals(previousExpenseAccount, value))
                {
                    SendPropertyChanging();
                    if (previousExpenseAccount != null)
                    {
                        _ExpenseAccount = null;
                        // Clearing the field first mirrors the Account setter, so a write-back
                        // from the removal finds no change to make.
                        previousExpenseAccount.PayrollCategory_Account1.Remove(this);
                    }
                    _ExpenseAccount = value;
                    if (value != null)
                    {
                        value.PayrollCategory_Account1.Add(this);
                        _ExpenseAccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _ExpenseAccountId = default(System.Nullable<int>);
                    }
                    SendPropertyChanged("ExpenseAccount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Items whose PayrollCategory reference is this category; the second set of the same type
        /// follows further down.
        /// </summary>
        [Mapped]
        public ICollection<PFExemptPayrollCategoryMap> ExemptPayrollCategoryMap
        {
            // As with the references, the loader runs before the invoker and the return. Without
            // services, the set is returned with whatever items it already holds.
            get 
            { 
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "ExemptPayrollCategoryMap");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_ExemptPayrollCategoryMap);
                return _ExemptPayrollCategoryMap;
            }
            // Replaces the whole set without PropertyChanging or PropertyChanged, then forces
            // change detection. A replacement that is a NotifyingHashSet receives this entity
            // through InjectEntityServices. Any other ICollection is kept without that call, and
            // null is stored as the field value.
            set
            {
                _ExemptPayrollCategoryMap = value;
                if (value != null)
                {
                    (value as NotifyingHashSet<PFExemptPayrollCategoryMap>)?.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Runs when an item joins the set. It raises PropertyChanging on this category, with no
        /// PropertyChanged to follow, and points the item's PayrollCategory at this category.
        /// </summary>
        private void attach_ExemptPayrollCategoryMap(PFExemptPayrollCategoryMap entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = this;
        }        
        
        /// <summary>
        /// Runs when an item leaves the set and clears the item's PayrollCategory, so its foreign
        /// key no longer names this category.
        /// </summary>
        private void detach_ExemptPayrollCategoryMap(PFExemptPayrollCategoryMap entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = null;
        }
        /// <summary>
        /// Categories whose CalculationBasisPayrollCategory is this one; the inverse of that
        /// reference.
        /// </summary>
        [Mapped]
        public ICollection<PFPayrollCategory> PayrollCategory_PayrollCategory
        {
            get 
            { 
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "PayrollCategory_PayrollCategory");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_PayrollCategory_PayrollCategory);
                return _PayrollCategory_PayrollCategory;
            }
            set
            {
                _PayrollCategory_PayrollCategory = value;
                if (value != null)
                {
                    (value as NotifyingHashSet<PFPayrollCategory>)?.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Assigns this category as the item's CalculationBasisPayrollCategory. That setter adds
        /// the item back to this set, and if the set ignores a member it already holds, the loop
        /// ends there.
        /// </summary>
        private void attach_PayrollCategory_PayrollCategory(PFPayrollCategory entity)
        {
            SendPropertyChanging();
            entity.CalculationBasisPayrollCategory = this;
        }        
        
        /// <summary>
        /// Assigns null through the item's setter, which clears its
        /// CalculationBasisPayrollCategoryId as well.
        /// </summary>
        private void detach_PayrollCategory_PayrollCategory(PFPayrollCategory entity)
        {
            SendPropertyChanging();
            entity.CalculationBasisPayrollCategory = null;
        }
        /// <summary>
        /// Categories whose LimitPayrollCategory is this one; the inverse of that reference.
        /// </summary>
        [Mapped]
        public ICollection<PFPayrollCategory> PayrollCategory_PayrollCategory1
        {
            get 
            { 
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "PayrollCategory_PayrollCategory1");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_PayrollCategory_PayrollCategory1);
                return _PayrollCategory_PayrollCategory1;
            }
            set
            {
                _PayrollCategory_PayrollCategory1 = value;
                if (value != null)
                {
                    (value as NotifyingHashSet<PFPayrollCategory>)?.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Writes LimitPayrollCategory, not CalculationBasisPayrollCategory, which is the only
        /// difference from the PayrollCategory_PayrollCategory callbacks.
        /// </summary>
        private void attach_PayrollCategory_PayrollCategory1(PFPayrollCategory entity)
        {
            SendPropertyChanging();
            entity.LimitPayrollCategory = this;
        }        
        
        /// <summary>
        /// Clears the item's LimitPayrollCategory and, through that setter, its
        /// LimitPayrollCategoryId.
        /// </summary>
        private void detach_PayrollCategory_PayrollCategory1(PFPayrollCategory entity)
        {
            SendPropertyChanging();
            entity.LimitPayrollCategory = null;
        }
        /// <summary>
        /// Activity slips whose PayrollCategory is this category.
        /// </summary>
        [Mapped]
        public ICollection<PFActivitySlip> ActivitySlip
        {
            get 
            { 
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "ActivitySlip");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_ActivitySlip);
                return _ActivitySlip;
            }
            // Same replacement steps as ExemptPayrollCategoryMap: no property events, a service
            // hand-off only for a NotifyingHashSet, then forced change detection.
            set
            {
                _ActivitySlip = value;
                if (value != null)
                {
                    (value as NotifyingHashSet<PFActivitySlip>)?.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Points the slip's PayrollCategory at this category after announcing the coming change.
        /// </summary>
        private void attach_ActivitySlip(PFActivitySlip entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = this;
        }        
        
        /// <summary>
        /// Clears the slip's PayrollCategory when it leaves the set.
        /// </summary>
        private void detach_ActivitySlip(PFActivitySlip entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = null;
        }
        /// <summary>
        /// Business event lines whose PayrollCategory is this category.
        /// </summary>
        [Mapped]
        public ICollection<PFBusinessEventLine> BusinessEventLine
        {
            get 
            { 
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "BusinessEventLine");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_BusinessEventLine);
                return _BusinessEventLine;
            }
            set
            {
                _BusinessEventLine = value;
                if (value != null)
                {
                    (value as NotifyingHashSet<PFBusinessEventLine>)?.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Points the line's PayrollCategory at this category.
        /// </summary>
        private void attach_BusinessEventLine(PFBusinessEventLine entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = this;
        }        
        
        /// <summary>
        /// Clears the line's PayrollCategory when it leaves the set.
        /// </summary>
        private void detach_BusinessEventLine(PFBusinessEventLine entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = null;
        }
        /// <summary>
        /// Payment event lines linked through their PayrollCategory reference. The Record set below
        /// holds the same type linked through a different reference.
        /// </summary>
        [Mapped]
        public ICollection<PFEmployeePaymentEventLine> EmployeePaymentEventLine
        {
            get 
            { 
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "EmployeePaymentEventLine");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_EmployeePaymentEventLine);
                return _EmployeePaymentEventLine;
            }
            set
            {
                _EmployeePaymentEventLine = value;
                if (value != null)
                {
                    (value as NotifyingHashSet<PFEmployeePaymentEventLine>)?.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Writes PayrollCategory, unlike attach_Record, which writes EntitlementPayrollCategory.
        /// </summary>
        private void attach_EmployeePaymentEventLine(PFEmployeePaymentEventLine entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = this;
        }        
        
        /// <summary>
        /// Clears only the line's PayrollCategory; its EntitlementPayrollCategory is left as it
        /// was.
        /// </summary>
        private void detach_EmployeePaymentEventLine(PFEmployeePaymentEventLine entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = null;
        }
        /// <summary>
        /// Payment event lines whose EntitlementPayrollCategory is this category.
        /// </summary>
        [Mapped]
        public ICollection<PFEmployeePaymentEventLine> Record
        {
            get 
            { 
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "Record");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_Record);
                return _Record;
            }
            // Replacing this set does not touch the lines' references. Only items later added or
            // removed through the new set get their EntitlementPayrollCategory updated.
            set
            {
                _Record = value;
                if (value != null)
                {
                    (value as NotifyingHashSet<PFEmployeePaymentEventLine>)?.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Points the line's EntitlementPayrollCategory at this category.
        /// </summary>
        private void attach_Record(PFEmployeePaymentEventLine entity)
        {
            SendPropertyChanging();
            entity.EntitlementPayrollCategory = this;
        }        
        
        /// <summary>
        /// Clears the line's EntitlementPayrollCategory when it leaves the set.
        /// </summary>
        private void detach_Record(PFEmployeePaymentEventLine entity)
        {
            SendPropertyChanging();
            entity.EntitlementPayrollCategory = null;
        }
        /// <summary>
        /// Template lines linked through their PayrollCategory reference.
        /// </summary>
        [Mapped]
        public ICollection<PFEmployeePaymentTemplateLine> EmployeePaymentTemplateLine
        {
            get 
            { 
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "EmployeePaymentTemplateLine");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_EmployeePaymentTemplateLine);
                return _EmployeePaymentTemplateLine;
            }
            set
            {
                _EmployeePaymentTemplateLine = value;
                if (value != null)
                {
                    (value as NotifyingHashSet<PFEmployeePaymentTemplateLine>)?.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Points the template line's PayrollCategory at this category.
        /// </summary>
        private void attach_EmployeePaymentTemplateLine(PFEmployeePaymentTemplateLine entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = this;
        }        
        
        /// <summary>
        /// Clears the template line's PayrollCategory.
        /// </summary>
        private void detach_EmployeePaymentTemplateLine(PFEmployeePaymentTemplateLine entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = null;
        }
        /// <summary>
        /// Template lines whose EntitlementPayrollCategory is this category; the second set of that
        /// type.
        /// </summary>
        [Mapped]
        public ICollection<PFEmployeePaymentTemplateLine> EmployeePaymentTemplateLine_PayrollCategory1
        {
            get 
            { 
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "EmployeePaymentTemplateLine_PayrollCategory1");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_EmployeePaymentTemplateLine_PayrollCategory1);
                return _EmployeePaymentTemplateLine_PayrollCategory1;
            }
            set
            {
                _EmployeePaymentTemplateLine_PayrollCategory1 = value;
                if (value != null)
                {
                    (value as NotifyingHashSet<PFEmployeePaymentTemplateLine>)?.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Writes EntitlementPayrollCategory, the reference that separates this set from
        /// EmployeePaymentTemplateLine.
        /// </summary>
        private void attach_EmployeePaymentTemplateLine_PayrollCategory1(PFEmployeePaymentTemplateLine entity)
        {
            SendPropertyChanging();
            entity.EntitlementPayrollCategory = this;
        }        
        
        /// <summary>
        /// Clears the template line's EntitlementPayrollCategory.
        /// </summary>
        private void detach_EmployeePaymentTemplateLine_PayrollCategory1(PFEmployeePaymentTemplateLine entity)
        {
            SendPropertyChanging();
            entity.EntitlementPayrollCategory = null;
        }
        /// <summary>
        /// Register rows whose PayrollCategory is this category.
        /// </summary>
        [Mapped]
        public ICollection<PFEmployeePayrollCategoryRegisters> EmployeePayrollCategoryRegisters
        {
            get 
            { 
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "EmployeePayrollCategoryRegisters");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_EmployeePayrollCategoryRegisters);
                return _EmployeePayrollCategoryRegisters;
            }
            set
            {
                _EmployeePayrollCategoryRegisters = value;
                if (value != null)
                {
                    (value as NotifyingHashSet<PFEmployeePayrollCategoryRegisters>)?.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Points the register row's PayrollCategory at this category.
        /// </summary>
        private void attach_EmployeePayrollCategoryRegisters(PFEmployeePayrollCategoryRegisters entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = this;
        }        
        
        /// <summary>
        /// Clears the register row's PayrollCategory.
        /// </summary>
        private void detach_EmployeePayrollCategoryRegisters(PFEmployeePayrollCategoryRegisters entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = null;
        }
        /// <summary>
        /// Entitlement accrual rows whose PayrollCategory is this category.
        /// </summary>
        [Mapped]
        public ICollection<PFEmployeePayrollDetailsEntitlementAccrual> EmployeePayrollDetailsEntitlementAccrual
        {
            get 
            { 
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "EmployeePayrollDetailsEntitlementAccrual");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_EmployeePayrollDetailsEntitlementAccrual);
                return _EmployeePayrollDetailsEntitlementAccrual;
            }
            set
            {
                _EmployeePayrollDetailsEntitlementAccrual = value;
                if (value != null)
                {
                    (value as NotifyingHashSet<PFEmployeePayrollDetailsEntitlementAccrual>)?.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Points the accrual row's PayrollCategory at this category.
        /// </summary>
        private void attach_EmployeePayrollDetailsEntitlementAccrual(PFEmployeePayrollDetailsEntitlementAccrual entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = this;
        }        
        
        /// <summary>
        /// Clears the accrual row's PayrollCategory.
        /// </summary>
        private void detach_EmployeePayrollDetailsEntitlementAccrual(PFEmployeePayrollDetailsEntitlementAccrual entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = null;
        }
        /// <summary>
        /// Payroll history rows whose PayrollCategory is this category.
        /// </summary>
        [Mapped]
        public ICollection<PFEmployeePayrollHistoryPayrollCategory> EmployeePayrollHistoryPayrollCategory
        {
            get 
            { 
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "EmployeePayrollHistoryPayrollCategory");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_EmployeePayrollHistoryPayrollCategory);
                return _EmployeePayrollHistoryPayrollCategory;
            }
            set
            {
                _EmployeePayrollHistoryPayrollCategory = value;
                if (value != null)
                {
                    (value as NotifyingHashSet<PFEmployeePayrollHistoryPayrollCategory>)?.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Points the history row's PayrollCategory at this category.
        /// </summary>
        private void attach_EmployeePayrollHistoryPayrollCategory(PFEmployeePayrollHistoryPayrollCategory entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = this;
        }        
        
        /// <summary>
        /// Clears the history row's PayrollCategory.
        /// </summary>
        private void detach_EmployeePayrollHistoryPayrollCategory(PFEmployeePayrollHistoryPayrollCategory entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = null;
        }
        /// <summary>
        /// Exempt maps whose ExemptPayrollCategory is this category. ExemptPayrollCategoryMap holds
        /// the same type linked through PayrollCategory.
        /// </summary>
        [Mapped]
        public ICollection<PFExemptPayrollCategoryMap> ExemptPayrollCategoryMap_PayrollCategory1
        {
            get 
            { 
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "ExemptPayrollCategoryMap_PayrollCategory1");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_ExemptPayrollCategoryMap_PayrollCategory1);
                return _ExemptPayrollCategoryMap_PayrollCategory1;
            }
            set
            {
                _ExemptPayrollCategoryMap_PayrollCategory1 = value;
                if (value != null)
                {
                    (value as NotifyingHashSet<PFExemptPayrollCategoryMap>)?.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Writes ExemptPayrollCategory, so a map can sit in one category's
        /// ExemptPayrollCategoryMap and another's ExemptPayrollCategoryMap_PayrollCategory1 at the
        /// same time.
        /// </summary>
        private void attach_ExemptPayrollCategoryMap_PayrollCategory1(PFExemptPayrollCategoryMap entity)
        {
            SendPropertyChanging();
            entity.ExemptPayrollCategory = this;
        }        
        
        /// <summary>
        /// Clears only the map's ExemptPayrollCategory.
        /// </summary>
        private void detach_ExemptPayrollCategoryMap_PayrollCategory1(PFExemptPayrollCategoryMap entity)
        {
            SendPropertyChanging();
            entity.ExemptPayrollCategory = null;
        }
        /// <summary>
        /// Reportable summary field maps whose PayrollCategory is this category.
        /// </summary>
        [Mapped]
        public ICollection<PFReportablePaymentSummaryFieldPayrollCategoryMap> ReportablePaymentSummaryFieldPayrollCategoryMap
        {
            get 
            { 
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "ReportablePaymentSummaryFieldPayrollCategoryMap");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_ReportablePaymentSummaryFieldPayrollCategoryMap);
                return _ReportablePaymentSummaryFieldPayrollCategoryMap;
            }
            set
            {
                _ReportablePaymentSummaryFieldPayrollCategoryMap = value;
                if (value != null)
                {
                    (value as NotifyingHashSet<PFReportablePaymentSummaryFieldPayrollCategoryMap>)?.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Points the map's PayrollCategory at this category.
        /// </summary>
        private void attach_ReportablePaymentSummaryFieldPayrollCategoryMap(PFReportablePaymentSummaryFieldPayrollCategoryMap entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = this;
        }        
        
        /// <summary>
        /// Clears the map's PayrollCategory.
        /// </summary>
        private void detach_ReportablePaymentSummaryFieldPayrollCategoryMap(PFReportablePaymentSummaryFieldPayrollCategoryMap entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = null;
        }
        /// <summary>
        /// State payroll tax rows whose PayrollCategory is this category.
        /// </summary>
        [Mapped]
        public ICollection<PFStatePayrollTaxPayrollCategory> StatePayrollTaxPayrollCategory
        {
            get 
            { 
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "StatePayrollTaxPayrollCategory");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_StatePayrollTaxPayrollCategory);
                return _StatePayrollTaxPayrollCategory;
            }
            set
            {
                _StatePayrollTaxPayrollCategory = value;
                if (value != null)
                {
                    (value as NotifyingHashSet<PFStatePayrollTaxPayrollCategory>)?.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Points the row's PayrollCategory at this category.
        /// </summary>
        private void attach_StatePayrollTaxPayrollCategory(PFStatePayrollTaxPayrollCategory entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = this;
        }        
        
        /// <summary>
        /// Clears the row's PayrollCategory.
        /// </summary>
        private void detach_StatePayrollTaxPayrollCategory(PFStatePayrollTaxPayrollCategory entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = null;
        }
        /// <summary>
        /// Timesheet entries whose PayrollCategory is this category.
        /// </summary>
        [Mapped]
        public ICollection<PFTimesheetEntry> TimesheetEntry
        {
            get 
            { 
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "TimesheetEntry");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_TimesheetEntry);
                return _TimesheetEntry;
            }
            set
            {
                _TimesheetEntry = value;
                if (value != null)
                {
                    (value as NotifyingHashSet<PFTimesheetEntry>)?.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Points the entry's PayrollCategory at this category.
        /// </summary>
        private void attach_TimesheetEntry(PFTimesheetEntry entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = this;
        }        
        
        /// <summary>
        /// Clears the entry's PayrollCategory.
        /// </summary>
        private void detach_TimesheetEntry(PFTimesheetEntry entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = null;
        }
        /// <summary>
        /// Group maps whose PayrollCategory is this category. The next set holds the same type
        /// linked through MemberPayrollCategory.
        /// </summary>
        [Mapped]
        public ICollection<PFGroupPayrollCategoryMap> GroupPayrollCategoryMap
        {
            get 
            { 
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "GroupPayrollCategoryMap");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_GroupPayrollCategoryMap);
                return _GroupPayrollCategoryMap;
            }
            set
            {
                _GroupPayrollCategoryMap = value;
                if (value != null)
                {
                    (value as NotifyingHashSet<PFGroupPayrollCategoryMap>)?.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Points the group map's PayrollCategory at this category.
        /// </summary>
        private void attach_GroupPayrollCategoryMap(PFGroupPayrollCategoryMap entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = this;
        }        
        
        /// <summary>
        /// Clears the group map's PayrollCategory.
        /// </summary>
        private void detach_GroupPayrollCategoryMap(PFGroupPayrollCategoryMap entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = null;
        }
        /// <summary>
        /// Group maps whose MemberPayrollCategory is this category.
        /// </summary>
        [Mapped]
        public ICollection<PFGroupPayrollCategoryMap> GroupPayrollCategoryMap_PayrollCategory1
        {
            get 
            { 
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "GroupPayrollCategoryMap_PayrollCategory1");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_GroupPayrollCategoryMap_PayrollCategory1);
                return _GroupPayrollCategoryMap_PayrollCategory1;
            }
            set
            {
                _GroupPayrollCategoryMap_PayrollCategory1 = value;
                if (value != null)
                {
                    (value as NotifyingHashSet<PFGroupPayrollCategoryMap>)?.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Writes MemberPayrollCategory, so one map can name a group category and a member category
        /// that are different entities.
        /// </summary>
        private void attach_GroupPayrollCategoryMap_PayrollCategory1(PFGroupPayrollCategoryMap entity)
        {
            SendPropertyChanging();
            entity.MemberPayrollCategory = this;
        }        
        
        /// <summary>
        /// Clears only the map's MemberPayrollCategory.
        /// </summary>
        private void detach_GroupPayrollCategoryMap_PayrollCategory1(PFGroupPayrollCategoryMap entity)
        {
            SendPropertyChanging();
            entity.MemberPayrollCategory = null;
        }
        /// <summary>
        /// Payroll detail lines whose PayrollCategory is this category.
        /// </summary>
        [Mapped]
        public ICollection<PFEmployeePayrollDetailsLine> EmployeePayrollDetailsLine
        {
            get 
            { 
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "EmployeePayrollDetailsLine");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_EmployeePayrollDetailsLine);
                return _EmployeePayrollDetailsLine;
            }
            set
            {
                _EmployeePayrollDetailsLine = value;
                if (value != null)
                {
                    (value as NotifyingHashSet<PFEmployeePayrollDetailsLine>)?.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Points the detail line's PayrollCategory at this category.
        /// </summary>
        private void attach_EmployeePayrollDetailsLine(PFEmployeePayrollDetailsLine entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = this;
        }        
        
        /// <summary>
        /// Clears the detail line's PayrollCategory.
        /// </summary>
        private void detach_EmployeePayrollDetailsLine(PFEmployeePayrollDetailsLine entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = null;
        }
        /// <summary>
        /// Linked maps whose PayrollCategory is this category. The next set holds the same type
        /// linked through LinkedHourlyWagesPayrollCategory.
        /// </summary>
        [Mapped]
        public ICollection<PFLinkedPayrollCategoryMap> LinkedPayrollCategoryMap
        {
            get 
            { 
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "LinkedPayrollCategoryMap");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_LinkedPayrollCategoryMap);
                return _LinkedPayrollCategoryMap;
            }
            set
            {
                _LinkedPayrollCategoryMap = value;
                if (value != null)
                {
                    (value as NotifyingHashSet<PFLinkedPayrollCategoryMap>)?.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Points the linked map's PayrollCategory at this category.
        /// </summary>
        private void attach_LinkedPayrollCategoryMap(PFLinkedPayrollCategoryMap entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = this;
        }        
        
        /// <summary>
        /// Clears the linked map's PayrollCategory.
        /// </summary>
        private void detach_LinkedPayrollCategoryMap(PFLinkedPayrollCategoryMap entity)
        {
            SendPropertyChanging();
            entity.PayrollCategory = null;
        }
        /// <summary>
        /// Linked maps whose LinkedHourlyWagesPayrollCategory is this category.
        /// </summary>
        [Mapped]
        public ICollection<PFLinkedPayrollCategoryMap> LinkedPayrollCategoryMap_PayrollCategory1
        {
            get 
            { 
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "LinkedPayrollCategoryMap_PayrollCategory1");
                if (_LoadInvoker != null)
                    _LoadInvoker.Invoke(_LinkedPayrollCategoryMap_PayrollCategory1);
                return _LinkedPayrollCategoryMap_PayrollCategory1;
            }
            set
            {
                _LinkedPayrollCategoryMap_PayrollCategory1 = value;
                if (value != null)
                {
                    (value as NotifyingHashSet<PFLinkedPayrollCategoryMap>)?.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        
        /// <summary>
        /// Writes LinkedHourlyWagesPayrollCategory, the reference that separates this set from
        /// LinkedPayrollCategoryMap.
        /// </summary>
        private void attach_LinkedPayrollCategoryMap_PayrollCategory1(PFLinkedPayrollCategoryMap entity)
        {
            SendPropertyChanging();
            entity.LinkedHourlyWagesPayrollCategory = this;
        }        
        
        /// <summary>
        /// Clears only the map's LinkedHourlyWagesPayrollCategory.
        /// </summary>
        private void detach_LinkedPayrollCategoryMap_PayrollCategory1(PFLinkedPayrollCategoryMap entity)
        {
            SendPropertyChanging();
            entity.LinkedHourlyWagesPayrollCategory = null;
        }
        /// <summary>
        /// Returns the raw key field. Other categories' reference setters copy it into their
        /// foreign-key ids, and after ResetEntityId it returns 0.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return _RecordID; }
        }

        /// <summary>
        /// Fills each service only while its slot is empty, and calls a factory only for an empty
        /// slot. Calling this again with another context's factories changes nothing until
        /// ClearServices has run, and a factory that returns null leaves its slot empty for the
        /// next call.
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
        /// Afterwards, navigation getters return their fields without loading, and setters stop
        /// forwarding change detection. Event subscribers are kept.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Every property setter calls this at the end when it makes a change. It does nothing when
        /// no services are attached.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Writes the key field directly, bypassing the RecordID setter, so no events fire and no
        /// change detection is forced. The key becomes 0, and RealId reports 0 from then on.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = default(int);
        }
    }
}
