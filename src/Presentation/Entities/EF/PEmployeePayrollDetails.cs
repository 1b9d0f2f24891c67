/*
 * Holds one employee's payroll record as an Entity Framework Core entity mapped to the
 * EmployeePayrollDetails table, with scalar columns, seven single references and four child
 * collections. Every scalar setter follows the same sequence: return if the value is unchanged,
 * validate the date range or decimal precision where the column needs it, raise PropertyChanging,
 * store the value, raise PropertyChanged, then request change detection. Reference setters keep
 * both sides of a link in step by moving this entity between the parents' EmployeePayrollDetails
 * collections and copying the parent's RealId into the matching key field. Collections start as
 * NotifyingHashSet instances, whose attach and detach callbacks set or clear each child's
 * back-reference. The lazy loader, load invoker and change-detection service come from the
 * two-argument constructor or from IEntityServices.SetServices, and each use of them is skipped
 * while it is null.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Presentation.Entities;
    using VALNEVIK.Huxley.Utilities.Context;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.SqlTypes;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    
    /// <summary>
    /// Marked serializable, so every field not flagged NonSerialized travels with the object. The
    /// three service fields and both event handler lists are excluded, so a deserialized copy loads
    /// nothing and forces no change detection until SetServices runs again.
    /// </summary>
    [Serializable()]
    [Table("EmployeePayrollDetails")]
    public class PEmployeePayrollDetails : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
    
        /// <summary>
        /// Parameterless constructor, which the service-taking constructor also runs first.
        /// References start null, and each collection becomes a NotifyingHashSet that is handed
        /// this entity plus its own attach and detach callbacks; those callbacks set or clear the
        /// child's EmployeePayrollDetails back-reference.
        /// </summary>
        public PEmployeePayrollDetails()
        {
            _Account = null;
            _Card = null;
            _Category = null;
            _EmployeeTerminationDetails = null;
            _EmploymentClassification = null;
            _SuperannuationFund = null;
            _TaxTable = null;
            // A collection assigned later through a collection setter does not get these callbacks
            // from this class; that setter only injects services into it.
            _EmployeePaymentSummary = new NotifyingHashSet<PEmployeePaymentSummary>(this, attach_EmployeePaymentSummary, detach_EmployeePaymentSummary);
            _EmployeePayrollCategoryRegisters = new NotifyingHashSet<PEmployeePayrollCategoryRegisters>(this, attach_EmployeePayrollCategoryRegisters, detach_EmployeePayrollCategoryRegisters);
            _EmployeePayrollDetailsLine = new NotifyingHashSet<PEmployeePayrollDetailsLineBase>(this, attach_EmployeePayrollDetailsLine, detach_EmployeePayrollDetailsLine);
            _EmployeePayrollDetailsEntitlementAccrual = new NotifyingHashSet<PEmployeePayrollDetailsEntitlementAccrual>(this, attach_EmployeePayrollDetailsEntitlementAccrual, detach_EmployeePayrollDetailsEntitlementAccrual);
        }
        
        /// <summary>
        /// One shared args instance with an empty property name is reused for every
        /// PropertyChanging event. This avoids an allocation per set, but listeners cannot tell
        /// from the args which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        #region MembersDeclaration
        
        /// <summary>
        /// Key value, written by the RecordID setter, zeroed directly by ResetEntityId, and
        /// returned through RealId.
        /// </summary>
        private int _RecordID;
        private byte[] _ChangeCtr;
        /// <summary>
        /// _EmployeeId and _WagesExpenseAccountId are also written directly by the Card and Account
        /// setters, which copy the parent's RealId and bypass the scalar setters and their events.
        /// </summary>
        private int _EmployeeId;
        private int _WagesExpenseAccountId;
        private Nullable<System.DateTime> _DateOfBirth;
        private int _Gender;
        private Nullable<System.DateTime> _StartDate;
        private int _EmploymentBasis;
        private Nullable<int> _IncomeStream;
        private int _EmploymentCategory;
        private int _EmploymentStatus;
        /// <summary>
        /// Nullable keys such as this one, _SuperannuationFundId, _TaxTableId, _CategoryId and
        /// _TerminationDetailsId go back to null, not zero, when their reference is set to null.
        /// </summary>
        private Nullable<int> _EmploymentClassificationId;
        private int _PaySlipDelivery;
        private string _PaySlipEmail;
        private int _PayBasis;
        private decimal _AnnualSalary;
        private decimal _HourlyRate;
        private int _PayFrequency;
        private decimal _WeeklyPayPeriodHours;
        private Nullable<int> _SuperannuationFundId;
        private string _SuperannuationFundMembershipNumber;
        private string _TaxFileNumber;
        private Nullable<int> _TaxTableId;
        private decimal _WithholdingVariationRate;
        private decimal _TotalRebates;
        private decimal _ExtraTax;
        private decimal _BillingRate;
        private decimal _CostPerHour;
        private Nullable<int> _CategoryId;
        private Nullable<int> _TerminationDetailsId;
        private string _Memo;
        private bool _IsReportable;
        private string _ABNNumber;
        private Nullable<bool> _TaxablePaymentsReporting;
        private Nullable<System.Guid> _UID;
        /// <summary>
        /// Non-nullable datetime whose default, 0001-01-01, lies below the SQL Server datetime
        /// range; a new object holds that value until LastModified is assigned.
        /// </summary>
        private System.DateTime _LastModified;
        private string _OriginCountry;
        private Nullable<int> _StpEmploymentBasis;
        /// <summary>
        /// Backing fields for the seven single references. Each pairs with one key field above, and
        /// its navigation setter keeps the two in step.
        /// </summary>
        private PAccount _Account;
        private PCard _Card;
        private PCategory _Category;
        private PEmployeeTerminationDetails _EmployeeTerminationDetails;
        private PEmploymentClassification _EmploymentClassification;
        private PSuperannuationFund _SuperannuationFund;
        private PTaxTable _TaxTable;
        /// <summary>
        /// Backing fields for the four child collections. The constructor creates them as
        /// NotifyingHashSet instances, but the setters accept any ICollection.
        /// </summary>
        private ICollection<PEmployeePaymentSummary> _EmployeePaymentSummary;
        private ICollection<PEmployeePayrollCategoryRegisters> _EmployeePayrollCategoryRegisters;
        private ICollection<PEmployeePayrollDetailsLineBase> _EmployeePayrollDetailsLine;
        private ICollection<PEmployeePayrollDetailsEntitlementAccrual> _EmployeePayrollDetailsEntitlementAccrual;

        /// <summary>
        /// Services are never serialized. While one is null, the members that use it skip that step
        /// without error.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        #endregion
    
        #region ConstructorWithLazyLoaderLoadInvoker
        /// <summary>
        /// Runs the parameterless constructor first, then stores the loader and invoker.
        /// _ForceDetectChanges stays null here, so until SetServices supplies one, setters still
        /// raise events but force no change detection.
        /// </summary>
        public PEmployeePayrollDetails(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
        #endregion
        #region Primitive Properties

        /// <summary>
        /// Primary key, per the Key attribute. As in every scalar setter below, assigning an equal
        /// value does nothing. A different value raises PropertyChanging, is stored, raises
        /// PropertyChanged with the property name, and then requests change detection.
        /// </summary>
        [Mapped]
        [Column("RecordID")]
        [Key]
        public int RecordID
        {
            get
            {
                return _RecordID;
            }
            set
            {
                // Equality is tested first, so re-assigning the current value raises no events and
                // causes no change-detection call.
                if (_RecordID != value)
                {
                    // Raised before the field is written, so listeners still see the old value;
                    // moving it after the assignment would show them the new one.
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The Timestamp attribute makes EF Core treat this column as a row version used for
        /// optimistic concurrency checks on update.
        /// </summary>
        [Mapped]
        [Column("ChangeCtr")]
        [Timestamp]
        public byte[] ChangeCtr
        {
            get
            {
                return _ChangeCtr;
            }
            set
            {
                // Compares array references, not contents. A new array with the same bytes counts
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

        /// <summary>
        /// Also written directly by the Card setter. Assigning this property neither updates nor
        /// clears the loaded Card reference.
        /// </summary>
        [Mapped]
        [Column("EmployeeId")]
        public int EmployeeId
        {
            get
            {
                return _EmployeeId;
            }
            set
            {
                if (_EmployeeId != value)
                {
                    SendPropertyChanging();
                    _EmployeeId = value;
                    SendPropertyChanged("EmployeeId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Also written directly by the Account setter. Changing it here leaves any loaded Account
        /// reference as it is.
        /// </summary>
        [Mapped]
        [Column("WagesExpenseAccountId")]
        public int WagesExpenseAccountId
        {
            get
            {
                return _WagesExpenseAccountId;
            }
            set
            {
                if (_WagesExpenseAccountId != value)
                {
                    SendPropertyChanging();
                    _WagesExpenseAccountId = value;
                    SendPropertyChanged("WagesExpenseAccountId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Nullable date. Null passes the range check and clears the value.
        /// </summary>
        [Mapped]
        [Column("DateOfBirth", TypeName="datetime")]
        public Nullable<System.DateTime> DateOfBirth
        {
            get
            {
                return _DateOfBirth;
            }
            set
            {
                // An unchanged value, including null replacing null, skips both validation and
                // events.
                if (_DateOfBirth != value)
                {
                    // Check if the value being assinged is less than SQL min value or gretaer than SQL max value 
                    if(value != null && (value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value))
					{
						
						// Enforces the SQL Server datetime range, 1753-01-01 up to 9999-12-31
						// 23:59:59.997. For example, 1700-06-01 throws here before any event
						// fires, so the field and listeners are untouched. The full time is
						// compared, so 9999-12-31 23:59:59.999 also fails.
						throw new HuxleyDataException
                                (ExceptionCodes.InvalidDateFormat, "Invalid Date", value);
                        
					}
                    SendPropertyChanging();
                    _DateOfBirth = value;
                    SendPropertyChanged("DateOfBirth");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("Gender")]
        public int Gender
        {
            get
            {
                return _Gender;
            }
            set
            {
                if (_Gender != value)
                {
                    SendPropertyChanging();
                    _Gender = value;
                    SendPropertyChanged("Gender");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same range rule as DateOfBirth: 1753-01-01 00:00 is the earliest value accepted, and
        /// null is always accepted.
        /// </summary>
        [Mapped]
        [Column("StartDate", TypeName="datetime")]
        public Nullable<System.DateTime> StartDate
        {
            get
            {
                return _StartDate;
            }
            set
            {
                // The range check runs only for a value that differs from the stored one.
                if (_StartDate != value)
                {
                    // Check if the value being assinged is less than SQL min value or gretaer than SQL max value 
                    if(value != null && (value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value))
					{
						
						throw new HuxleyDataException
                                (ExceptionCodes.InvalidDateFormat, "Invalid Date", value);
                        
					}
                    SendPropertyChanging();
                    _StartDate = value;
                    SendPropertyChanged("StartDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("EmploymentBasis")]
        public int EmploymentBasis
        {
            get
            {
                return _EmploymentBasis;
            }
            set
            {
                if (_EmploymentBasis != value)
                {
                    SendPropertyChanging();
                    _EmploymentBasis = value;
                    SendPropertyChanged("EmploymentBasis");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Nullable int, so a change from null to 0 counts as a change and raises events, while the
        /// plain int columns have no unset state.
        /// </summary>
        [Mapped]
        [Column("IncomeStream")]
        public Nullable<int> IncomeStream
        {
            get
            {
                return _IncomeStream;
            }
            set
            {
                if (_IncomeStream != value)
                {
                    SendPropertyChanging();
                    _IncomeStream = value;
                    SendPropertyChanged("IncomeStream");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("EmploymentCategory")]
        public int EmploymentCategory
        {
            get
            {
                return _EmploymentCategory;
            }
            set
            {
                if (_EmploymentCategory != value)
                {
                    SendPropertyChanging();
                    _EmploymentCategory = value;
                    SendPropertyChanged("EmploymentCategory");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("EmploymentStatus")]
        public int EmploymentStatus
        {
            get
            {
                return _EmploymentStatus;
            }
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
        /// Key for EmploymentClassification. Setting it here does not load or clear the reference;
        /// the reference setter only keeps this key in step from the reference side.
        /// </summary>
        [Mapped]
        [Column("EmploymentClassificationId")]
        public Nullable<int> EmploymentClassificationId
        {
            get
            {
                return _EmploymentClassificationId;
            }
            set
            {
                if (_EmploymentClassificationId != value)
                {
                    SendPropertyChanging();
                    _EmploymentClassificationId = value;
                    SendPropertyChanged("EmploymentClassificationId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("PaySlipDelivery")]
        public int PaySlipDelivery
        {
            get
            {
                return _PaySlipDelivery;
            }
            set
            {
                if (_PaySlipDelivery != value)
                {
                    SendPropertyChanging();
                    _PaySlipDelivery = value;
                    SendPropertyChanged("PaySlipDelivery");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// StringLength is validation and schema metadata only. This setter stores strings of any
        /// length and compares them by value, so assigning an equal string raises nothing.
        /// </summary>
        [Mapped]
        [Column("PaySlipEmail")]
        [StringLength(255)]
        public string PaySlipEmail
        {
            get
            {
                return _PaySlipEmail;
            }
            set
            {
                if (_PaySlipEmail != value)
                {
                    SendPropertyChanging();
                    _PaySlipEmail = value;
                    SendPropertyChanged("PaySlipEmail");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("PayBasis")]
        public int PayBasis
        {
            get
            {
                return _PayBasis;
            }
            set
            {
                if (_PayBasis != value)
                {
                    SendPropertyChanging();
                    _PayBasis = value;
                    SendPropertyChanged("PayBasis");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Decimal columns run a precision check before the usual notify sequence. This one uses
        /// precision 19 and scale 3.
        /// </summary>
        [Mapped]
        [Column("AnnualSalary")]
        public decimal AnnualSalary
        {
            get
            {
                return _AnnualSalary;
            }
            set
            {
                // An unchanged amount skips the precision check as well as the events.
                if (_AnnualSalary != value)
                {
                    // Precision and Scale check
                    try
                    {
                        // The converted result is discarded; the call serves only to throw when
                        // the value does not fit. With 19 digits and 3 decimals, 16 whole-number
                        // digits remain, so 9,999,999,999,999,999 passes and
                        // 10,000,000,000,000,000 fails. The field keeps the caller's original
                        // value.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 3);
                    }
                    catch(Exception ex)
                    {
                        // Any failure, including one from building the SqlDecimal, surfaces as a
                        // HuxleyDataException wrapping the original. Nothing has been raised or
                        // stored yet, so the entity is unchanged.
                        throw new HuxleyDataException(ExceptionCodes.InvalidDateFormat, ex);
                    }
                
                    SendPropertyChanging();
                    _AnnualSalary = value;
                    SendPropertyChanged("AnnualSalary");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Six decimals leave 19 minus 6 = 13 whole-number digits, so 9,999,999,999,999 is accepted
        /// and 10,000,000,000,000 is rejected.
        /// </summary>
        [Mapped]
        [Column("HourlyRate")]
        public decimal HourlyRate
        {
            get
            {
                return _HourlyRate;
            }
            set
            {
                if (_HourlyRate != value)
                {
                    // Precision and Scale check
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch(Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidDateFormat, ex);
                    }
                
                    SendPropertyChanging();
                    _HourlyRate = value;
                    SendPropertyChanged("HourlyRate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("PayFrequency")]
        public int PayFrequency
        {
            get
            {
                return _PayFrequency;
            }
            set
            {
                if (_PayFrequency != value)
                {
                    SendPropertyChanging();
                    _PayFrequency = value;
                    SendPropertyChanged("PayFrequency");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same (19, 3) limit as AnnualSalary: up to 16 whole-number digits.
        /// </summary>
        [Mapped]
        [Column("WeeklyPayPeriodHours")]
        public decimal WeeklyPayPeriodHours
        {
            get
            {
                return _WeeklyPayPeriodHours;
            }
            set
            {
                if (_WeeklyPayPeriodHours != value)
                {
                    // Precision and Scale check
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 3);
                    }
                    catch(Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidDateFormat, ex);
                    }
                
                    SendPropertyChanging();
                    _WeeklyPayPeriodHours = value;
                    SendPropertyChanged("WeeklyPayPeriodHours");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("SuperannuationFundId")]
        public Nullable<int> SuperannuationFundId
        {
            get
            {
                return _SuperannuationFundId;
            }
            set
            {
                if (_SuperannuationFundId != value)
                {
                    SendPropertyChanging();
                    _SuperannuationFundId = value;
                    SendPropertyChanged("SuperannuationFundId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("SuperannuationFundMembershipNumber")]
        [StringLength(255)]
        public string SuperannuationFundMembershipNumber
        {
            get
            {
                return _SuperannuationFundMembershipNumber;
            }
            set
            {
                if (_SuperannuationFundMembershipNumber != value)
                {
                    SendPropertyChanging();
                    _SuperannuationFundMembershipNumber = value;
                    SendPropertyChanged("SuperannuationFundMembershipNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("TaxFileNumber")]
        [StringLength(255)]
        public string TaxFileNumber
        {
            get
            {
                return _TaxFileNumber;
            }
            set
            {
                if (_TaxFileNumber != value)
                {
                    SendPropertyChanging();
                    _TaxFileNumber = value;
                    SendPropertyChanged("TaxFileNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("TaxTableId")]
        public Nullable<int> TaxTableId
        {
            get
            {
                return _TaxTableId;
            }
            set
            {
                if (_TaxTableId != value)
                {
                    SendPropertyChanging();
                    _TaxTableId = value;
                    SendPropertyChanged("TaxTableId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same (19, 6) limit as HourlyRate: up to 13 whole-number digits.
        /// </summary>
        [Mapped]
        [Column("WithholdingVariationRate")]
        public decimal WithholdingVariationRate
        {
            get
            {
                return _WithholdingVariationRate;
            }
            set
            {
                if (_WithholdingVariationRate != value)
                {
                    // Precision and Scale check
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch(Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidDateFormat, ex);
                    }
                
                    SendPropertyChanging();
                    _WithholdingVariationRate = value;
                    SendPropertyChanged("WithholdingVariationRate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// (19, 3) limit: values with 17 or more whole-number digits throw before any event.
        /// </summary>
        [Mapped]
        [Column("TotalRebates")]
        public decimal TotalRebates
        {
            get
            {
                return _TotalRebates;
            }
            set
            {
                if (_TotalRebates != value)
                {
                    // Precision and Scale check
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 3);
                    }
                    catch(Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidDateFormat, ex);
                    }
                
                    SendPropertyChanging();
                    _TotalRebates = value;
                    SendPropertyChanged("TotalRebates");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// (19, 3) limit, checked the same way as TotalRebates.
        /// </summary>
        [Mapped]
        [Column("ExtraTax")]
        public decimal ExtraTax
        {
            get
            {
                return _ExtraTax;
            }
            set
            {
                if (_ExtraTax != value)
                {
                    // Precision and Scale check
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 3);
                    }
                    catch(Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidDateFormat, ex);
                    }
                
                    SendPropertyChanging();
                    _ExtraTax = value;
                    SendPropertyChanged("ExtraTax");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// (19, 6) limit, checked the same way as HourlyRate.
        /// </summary>
        [Mapped]
        [Column("BillingRate")]
        public decimal BillingRate
        {
            get
            {
                return _BillingRate;
            }
            set
            {
                if (_BillingRate != value)
                {
                    // Precision and Scale check
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch(Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidDateFormat, ex);
                    }
                
                    SendPropertyChanging();
                    _BillingRate = value;
                    SendPropertyChanged("BillingRate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// (19, 6) limit; an out-of-range value leaves the previous cost in place.
        /// </summary>
        [Mapped]
        [Column("CostPerHour")]
        public decimal CostPerHour
        {
            get
            {
                return _CostPerHour;
            }
            set
            {
                if (_CostPerHour != value)
                {
                    // Precision and Scale check
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch(Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidDateFormat, ex);
                    }
                
                    SendPropertyChanging();
                    _CostPerHour = value;
                    SendPropertyChanged("CostPerHour");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Key for Category. The Category setter writes this field directly and resets it to null
        /// when the reference is cleared.
        /// </summary>
        [Mapped]
        [Column("CategoryId")]
        public Nullable<int> CategoryId
        {
            get
            {
                return _CategoryId;
            }
            set
            {
                if (_CategoryId != value)
                {
                    SendPropertyChanging();
                    _CategoryId = value;
                    SendPropertyChanged("CategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Backs EmployeeTerminationDetails. That setter copies the parent's RealId here and writes
        /// null when the reference is cleared.
        /// </summary>
        [Mapped]
        [Column("TerminationDetailsId")]
        public Nullable<int> TerminationDetailsId
        {
            get
            {
                return _TerminationDetailsId;
            }
            set
            {
                if (_TerminationDetailsId != value)
                {
                    SendPropertyChanging();
                    _TerminationDetailsId = value;
                    SendPropertyChanged("TerminationDetailsId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("Memo")]
        [StringLength(255)]
        public string Memo
        {
            get
            {
                return _Memo;
            }
            set
            {
                if (_Memo != value)
                {
                    SendPropertyChanging();
                    _Memo = value;
                    SendPropertyChanged("Memo");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Plain bool with no unset state; a new object reports false until assigned.
        /// </summary>
        [Mapped]
        [Column("IsReportable")]
        public bool IsReportable
        {
            get
            {
                return _IsReportable;
            }
            set
            {
                if (_IsReportable != value)
                {
                    SendPropertyChanging();
                    _IsReportable = value;
                    SendPropertyChanged("IsReportable");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("ABNNumber")]
        [StringLength(255)]
        public string ABNNumber
        {
            get
            {
                return _ABNNumber;
            }
            set
            {
                if (_ABNNumber != value)
                {
                    SendPropertyChanging();
                    _ABNNumber = value;
                    SendPropertyChanged("ABNNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Three states: null, true and false. Moving from null to false counts as a change.
        /// </summary>
        [Mapped]
        [Column("TaxablePaymentsReporting")]
        public Nullable<bool> TaxablePaymentsReporting
        {
            get
            {
                return _TaxablePaymentsReporting;
            }
            set
            {
                if (_TaxablePaymentsReporting != value)
                {
                    SendPropertyChanging();
                    _TaxablePaymentsReporting = value;
                    SendPropertyChanged("TaxablePaymentsReporting");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Nothing here generates this value, so it stays null on a new object until assigned.
        /// </summary>
        [Mapped]
        [Column("UID")]
        public Nullable<System.Guid> UID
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
        /// Same range check as the nullable dates, but without a null case.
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
                // A new object holds DateTime.MinValue, and assigning that same value is skipped
                // here, so the range check runs only for a different value.
                if (_LastModified != value)
                {
                    // Check if the value being assinged is less than SQL min value or gretaer than SQL max value 
                    if(value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
					{
						
						// Throwing here leaves _LastModified at its previous value and raises no
						// event.
						throw new HuxleyDataException
                                (ExceptionCodes.InvalidDateFormat, "Invalid Date", value);
                        
					}
                    SendPropertyChanging();
                    _LastModified = value;
                    SendPropertyChanged("LastModified");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("OriginCountry")]
        [StringLength(255)]
        public string OriginCountry
        {
            get
            {
                return _OriginCountry;
            }
            set
            {
                if (_OriginCountry != value)
                {
                    SendPropertyChanging();
                    _OriginCountry = value;
                    SendPropertyChanged("OriginCountry");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("StpEmploymentBasis")]
        public Nullable<int> StpEmploymentBasis
        {
            get
            {
                return _StpEmploymentBasis;
            }
            set
            {
                if (_StpEmploymentBasis != value)
                {
                    SendPropertyChanging();
                    _StpEmploymentBasis = value;
                    SendPropertyChanged("StpEmploymentBasis");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Returns the raw key field, so on a new object it is 0 until RecordID is set. The
        /// navigation setters below read the same member from each parent to fill their key fields.
        /// </summary>
        int IEntityServices.RealId
        {
            get
            {
                return _RecordID;
            }
        }

        #endregion
    
        #region ChangeTrackingFooter
        /// <summary>
        /// Handler lists are excluded from serialization, so subscribers are not carried into a
        /// copy.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Uses the shared empty-name args and runs before any field is written. The attach and
        /// detach helpers call it too.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Creates fresh args naming the property. Navigation setters pass the navigation name,
        /// even though they also changed a key field that gets no event of its own.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region NavigationProperties
        /// <summary>
        /// The getter lazily loads, then passes the field through the load invoker before returning
        /// it, so every read may trigger work while services are set. The setter keeps both sides
        /// of the link and the WagesExpenseAccountId key in step.
        /// </summary>
        [Mapped]
        public PAccount Account
        {
            get
            {
                // Without a loader, for example on an object built with the parameterless
                // constructor and never given services, the getter returns only what is already in
                // the field.
                if (_LazyLoader != null)
                {
                    // The name string must match the property name for the loader to find the
                    // navigation.
                    _LazyLoader.Load(this, "Account");
                }
                if (_LoadInvoker != null)
                {
                    // Runs after loading, so the invoker sees the loaded parent, or null when
                    // there is none.
                    _LoadInvoker.Invoke(_Account);
                }
                return _Account;
            }
            set
            {
                var previousValue = this._Account;
                // Reference comparison: a different object with the same key is still treated as a
                // new parent.
                if (!ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        // Cleared before the removal. If removing this entity from the old
                        // parent's collection calls back into this setter with null, the reference
                        // check then finds no change and stops instead of recursing.
                        this._Account = null;
                        previousValue.EmployeePayrollDetails.Remove(this);
                    }
                    // Assigned before Add for the same reason: a callback from Add that sets this
                    // property to value finds it already equal and returns.
                    this._Account = value;
                    if (value != null)
                    {
                        value.EmployeePayrollDetails.Add(this);
                        // Copies the parent's key straight into the field, without the
                        // WagesExpenseAccountId setter's events. Example: an account whose RealId
                        // is 42 leaves _WagesExpenseAccountId at 42; a new parent whose RealId is
                        // still 0 gives 0.
                        _WagesExpenseAccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // The key is not nullable, so clearing the reference writes 0 rather than
                        // null.
                        _WagesExpenseAccountId = default(int);
                    }
                    SendPropertyChanged("Account");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern as Account; the key it maintains is EmployeeId.
        /// </summary>
        [Mapped]
        public PCard Card
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "Card");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_Card);
                }
                return _Card;
            }
            set
            {
                var previousValue = this._Card;
                if (!ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        this._Card = null;
                        previousValue.EmployeePayrollDetails.Remove(this);
                    }
                    this._Card = value;
                    if (value != null)
                    {
                        value.EmployeePayrollDetails.Add(this);
                        // The parent's RealId becomes _EmployeeId. Clearing Card sets it to 0.
                        _EmployeeId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _EmployeeId = default(int);
                    }
                    SendPropertyChanged("Card");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern; the maintained key, CategoryId, is nullable.
        /// </summary>
        [Mapped]
        public PCategory Category
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "Category");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_Category);
                }
                return _Category;
            }
            set
            {
                var previousValue = this._Category;
                if (!ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        this._Category = null;
                        previousValue.EmployeePayrollDetails.Remove(this);
                    }
                    this._Category = value;
                    if (value != null)
                    {
                        value.EmployeePayrollDetails.Add(this);
                        _CategoryId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Nullable key, so removing the category leaves null rather than 0.
                        _CategoryId = default(int?);
                    }
                    SendPropertyChanged("Category");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Maintains TerminationDetailsId and clears it to null along with the reference.
        /// </summary>
        [Mapped]
        public PEmployeeTerminationDetails EmployeeTerminationDetails
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "EmployeeTerminationDetails");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_EmployeeTerminationDetails);
                }
                return _EmployeeTerminationDetails;
            }
            set
            {
                var previousValue = this._EmployeeTerminationDetails;
                if (!ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        this._EmployeeTerminationDetails = null;
                        previousValue.EmployeePayrollDetails.Remove(this);
                    }
                    this._EmployeeTerminationDetails = value;
                    if (value != null)
                    {
                        value.EmployeePayrollDetails.Add(this);
                        _TerminationDetailsId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _TerminationDetailsId = default(int?);
                    }
                    SendPropertyChanged("EmployeeTerminationDetails");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern, maintaining EmploymentClassificationId; clearing the reference writes
        /// null.
        /// </summary>
        [Mapped]
        public PEmploymentClassification EmploymentClassification
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "EmploymentClassification");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_EmploymentClassification);
                }
                return _EmploymentClassification;
            }
            set
            {
                var previousValue = this._EmploymentClassification;
                if (!ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        this._EmploymentClassification = null;
                        previousValue.EmployeePayrollDetails.Remove(this);
                    }
                    this._EmploymentClassification = value;
                    if (value != null)
                    {
                        value.EmployeePayrollDetails.Add(this);
                        _EmploymentClassificationId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _EmploymentClassificationId = default(int?);
                    }
                    SendPropertyChanged("EmploymentClassification");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern, maintaining SuperannuationFundId; clearing the reference writes null.
        /// </summary>
        [Mapped]
        public PSuperannuationFund SuperannuationFund
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "SuperannuationFund");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_SuperannuationFund);
                }
                return _SuperannuationFund;
            }
            set
            {
                var previousValue = this._SuperannuationFund;
                if (!ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        this._SuperannuationFund = null;
                        previousValue.EmployeePayrollDetails.Remove(this);
                    }
                    this._SuperannuationFund = value;
                    if (value != null)
                    {
                        value.EmployeePayrollDetails.Add(this);
                        _SuperannuationFundId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _SuperannuationFundId = default(int?);
                    }
                    SendPropertyChanged("SuperannuationFund");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern, maintaining TaxTableId; clearing the reference writes null.
        /// </summary>
        [Mapped]
        public PTaxTable TaxTable
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "TaxTable");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_TaxTable);
                }
                return _TaxTable;
            }
            set
            {
                var previousValue = this._TaxTable;
                if (!ReferenceEquals(previousValue, value))
                {
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        this._TaxTable = null;
                        previousValue.EmployeePayrollDetails.Remove(this);
                    }
                    this._TaxTable = value;
                    if (value != null)
                    {
                        value.EmployeePayrollDetails.Add(this);
                        _TaxTableId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _TaxTableId = default(int?);
                    }
                    SendPropertyChanged("TaxTable");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Loads by name and runs the invoker on the current collection, as the reference getters
        /// do. The returned object is the live backing collection, not a copy.
        /// </summary>
        [Mapped]
        public ICollection<PEmployeePaymentSummary> EmployeePaymentSummary
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "EmployeePaymentSummary");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_EmployeePaymentSummary);
                }

                return _EmployeePaymentSummary;
            }
            // Replaces the stored collection rather than merging. This setter does not call the
            // detach callback for children of the old collection.
            set
            {
                // we don't raise change notifications for collection properties
                _EmployeePaymentSummary = value;

                // Only a NotifyingHashSet has this entity injected as its services. Any other
                // ICollection, or null, is stored unchanged, and change detection is requested
                // either way.
                var notifyingHashSet = value as NotifyingHashSet<PEmployeePaymentSummary>;
                if (notifyingHashSet != null)
                {
                    notifyingHashSet.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        /// <summary>
        /// Same getter and setter pattern, for the category registers collection.
        /// </summary>
        [Mapped]
        public ICollection<PEmployeePayrollCategoryRegisters> EmployeePayrollCategoryRegisters
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "EmployeePayrollCategoryRegisters");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_EmployeePayrollCategoryRegisters);
                }

                return _EmployeePayrollCategoryRegisters;
            }
            set
            {
                // we don't raise change notifications for collection properties
                _EmployeePayrollCategoryRegisters = value;

                var notifyingHashSet = value as NotifyingHashSet<PEmployeePayrollCategoryRegisters>;
                if (notifyingHashSet != null)
                {
                    notifyingHashSet.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        /// <summary>
        /// Same pattern; the element type is the base line type, so derived line entities can be
        /// held together.
        /// </summary>
        [Mapped]
        public ICollection<PEmployeePayrollDetailsLineBase> EmployeePayrollDetailsLine
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "EmployeePayrollDetailsLine");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_EmployeePayrollDetailsLine);
                }

                return _EmployeePayrollDetailsLine;
            }
            set
            {
                // we don't raise change notifications for collection properties
                _EmployeePayrollDetailsLine = value;

                var notifyingHashSet = value as NotifyingHashSet<PEmployeePayrollDetailsLineBase>;
                if (notifyingHashSet != null)
                {
                    notifyingHashSet.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        /// <summary>
        /// Same pattern, for the entitlement accrual collection.
        /// </summary>
        [Mapped]
        public ICollection<PEmployeePayrollDetailsEntitlementAccrual> EmployeePayrollDetailsEntitlementAccrual
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "EmployeePayrollDetailsEntitlementAccrual");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_EmployeePayrollDetailsEntitlementAccrual);
                }

                return _EmployeePayrollDetailsEntitlementAccrual;
            }
            set
            {
                // we don't raise change notifications for collection properties
                _EmployeePayrollDetailsEntitlementAccrual = value;

                var notifyingHashSet = value as NotifyingHashSet<PEmployeePayrollDetailsEntitlementAccrual>;
                if (notifyingHashSet != null)
                {
                    notifyingHashSet.InjectEntityServices(this);
                }
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        #endregion
    
        #region AssociationFixupHelpers
        /// <summary>
        /// Attach callback handed to the EmployeePaymentSummary set in the constructor. It
        /// announces a pending change on this entity, then points the child back here; the child's
        /// own setter handles its side of the link.
        /// </summary>
        private void attach_EmployeePaymentSummary(PEmployeePaymentSummary entity)
        {
            SendPropertyChanging();
            entity.EmployeePayrollDetails = this;
        }

        /// <summary>
        /// Detach counterpart: clears the child's back-reference. Only PropertyChanging is raised;
        /// this entity raises no PropertyChanged for it.
        /// </summary>
        private void detach_EmployeePaymentSummary(PEmployeePaymentSummary entity)
        {
            SendPropertyChanging();
            entity.EmployeePayrollDetails = null;
        }
        /// <summary>
        /// Attach callback for category registers, following the same order as
        /// attach_EmployeePaymentSummary.
        /// </summary>
        private void attach_EmployeePayrollCategoryRegisters(PEmployeePayrollCategoryRegisters entity)
        {
            SendPropertyChanging();
            entity.EmployeePayrollDetails = this;
        }

        /// <summary>
        /// Clears a register's back-reference after announcing the change.
        /// </summary>
        private void detach_EmployeePayrollCategoryRegisters(PEmployeePayrollCategoryRegisters entity)
        {
            SendPropertyChanging();
            entity.EmployeePayrollDetails = null;
        }
        /// <summary>
        /// Attach callback for payroll lines; the parameter type is the base line type.
        /// </summary>
        private void attach_EmployeePayrollDetailsLine(PEmployeePayrollDetailsLineBase entity)
        {
            SendPropertyChanging();
            entity.EmployeePayrollDetails = this;
        }

        /// <summary>
        /// Clears a line's back-reference after announcing the change.
        /// </summary>
        private void detach_EmployeePayrollDetailsLine(PEmployeePayrollDetailsLineBase entity)
        {
            SendPropertyChanging();
            entity.EmployeePayrollDetails = null;
        }
        /// <summary>
        /// Attach callback for entitlement accruals.
        /// </summary>
        private void attach_EmployeePayrollDetailsEntitlementAccrual(PEmployeePayrollDetailsEntitlementAccrual entity)
        {
            SendPropertyChanging();
            entity.EmployeePayrollDetails = this;
        }

        /// <summary>
        /// Clears an accrual's back-reference after announcing the change.
        /// </summary>
        private void detach_EmployeePayrollDetailsEntitlementAccrual(PEmployeePayrollDetailsEntitlementAccrual entity)
        {
            SendPropertyChanging();
            entity.EmployeePayrollDetails = null;
        }
        #endregion
    
        #region EntityServicesProvider
        /// <summary>
        /// Fills only empty slots. Services given to the two-argument constructor are kept, each
        /// factory is invoked only when its slot is null, and a second call leaves the first
        /// services in place.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, 
            Func<IForceDetectChanges> forceDetectChanges)
        {
            if (this._LazyLoader == null)
            {
                this._LazyLoader = lazyLoader();
            }
            if (this._LoadInvoker == null)
            {
                this._LoadInvoker = loadInvoker();
            }
            if (this._ForceDetectChanges == null)
            {
                this._ForceDetectChanges = forceDetectChanges();
            } 
        }
        /// <summary>
        /// Drops all three services. Afterwards getters return only what is already in the fields,
        /// and setters no longer force change detection, until SetServices supplies them again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }

        /// <summary>
        /// Called at the end of every setter and collection assignment; it does nothing until a
        /// change-detection service is present.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                this._ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Zeroes the key field directly, with no events and no forced change detection, unlike
        /// assigning RecordID = 0. RealId then reports 0.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = default(int);
        }
        #endregion
    }
}
