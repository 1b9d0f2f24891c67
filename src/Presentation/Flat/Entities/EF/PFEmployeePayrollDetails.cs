/*
 * Maps one row of the EmployeePayrollDetails table as an Entity Framework Core entity that raises
 * change notifications and pushes accepted property edits into change detection. Scalar setters
 * ignore unchanged values and check datetime and decimal values against SQL Server limits. They
 * then raise PropertyChanging, store the value, raise PropertyChanged and call ForceDetectChanges.
 * Reference navigations keep both sides in step: they move this entity between parents'
 * EmployeePayrollDetails collections and copy the new parent's RealId into the matching
 * foreign-key field. Child collections are NotifyingHashSet instances wired to attach and detach
 * callbacks that set each child's back reference. The lazy loader, load invoker and
 * change-detection hook arrive through a constructor or SetServices and can be dropped with
 * ClearServices; while they are absent, loading and change detection are skipped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using VALNEVIK.Huxley.Utilities.Context;
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    /// <summary>
    /// Entity for the EmployeePayrollDetails table. It acts as its own IEntityServices, so its
    /// collections and any code holding it as that interface reach the services stored in the
    /// protected fields at the end of the class.
    /// </summary>
    [Table("EmployeePayrollDetails")]
    [Serializable]
    public class PFEmployeePayrollDetails : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {

        /// <summary>
        /// Builds the four child collections up front, so their getters return a set rather than
        /// null even before any loading has happened.
        /// </summary>
        public PFEmployeePayrollDetails()
        {
            // Each set gets this entity as its services plus the private attach and detach
            // callbacks below, which set or clear the child's EmployeePayrollDetails back
            // reference.
            _EmployeePaymentSummary = new NotifyingHashSet<PFEmployeePaymentSummary>((IEntityServices)this, new Action<PFEmployeePaymentSummary>(attach_EmployeePaymentSummary), new Action<PFEmployeePaymentSummary>(detach_EmployeePaymentSummary));
            _EmployeePayrollCategoryRegisters = new NotifyingHashSet<PFEmployeePayrollCategoryRegisters>((IEntityServices)this, new Action<PFEmployeePayrollCategoryRegisters>(attach_EmployeePayrollCategoryRegisters), new Action<PFEmployeePayrollCategoryRegisters>(detach_EmployeePayrollCategoryRegisters));
            _EmployeePayrollDetailsLine = new NotifyingHashSet<PFEmployeePayrollDetailsLine>((IEntityServices)this, new Action<PFEmployeePayrollDetailsLine>(attach_EmployeePayrollDetailsLine), new Action<PFEmployeePayrollDetailsLine>(detach_EmployeePayrollDetailsLine));
            _EmployeePayrollDetailsEntitlementAccrual = new NotifyingHashSet<PFEmployeePayrollDetailsEntitlementAccrual>((IEntityServices)this, new Action<PFEmployeePayrollDetailsEntitlementAccrual>(attach_EmployeePayrollDetailsEntitlementAccrual), new Action<PFEmployeePayrollDetailsEntitlementAccrual>(detach_EmployeePayrollDetailsEntitlementAccrual));
        }

        /// <summary>
        /// Constructor taking an EF Core ILazyLoader and a load invoker. It chains to the
        /// parameterless constructor first, so the child collections exist before the services are
        /// stored.
        /// </summary>
        public PFEmployeePayrollDetails(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            // The change-detection hook is not given here, so _ForceDetectChanges stays null, and
            // setters do not trigger change detection until SetServices supplies one.
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #region Primitive Properties

        /// <summary>
        /// Primary key. RealId returns this field, so related entities that store this entity's
        /// RealId as their foreign key get this value.
        /// </summary>
        private int _RecordID;
        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get { return _RecordID; }
            set
            {
                // Setter pattern shared by the scalar properties: an equal value returns at once
                // with no events and no change detection, so repeated assignments of the same
                // value are free.
                if (_RecordID != value)
                {
                    // PropertyChanging is raised before the field is written, so listeners still
                    // see the old value; PropertyChanged follows the write, and change detection
                    // comes last.
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Marked with Timestamp, so EF Core treats this column as a row-version concurrency token
        /// that the database fills in.
        /// </summary>
        private byte[] _ChangeCtr;
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                // Arrays are compared by reference here, so assigning a new array with the same
                // bytes still counts as a change and raises the events.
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
        /// Nullable date of birth stored as SQL datetime. Any non-null value must lie inside the
        /// SqlDateTime range before it is accepted.
        /// </summary>
        private DateTime? _DateOfBirth;
        [Mapped]
        [Column("DateOfBirth", TypeName = "datetime")]
        public DateTime? DateOfBirth
        {
            get { return _DateOfBirth; }
            set
            {
                if (_DateOfBirth != value)
                {
                    // Null skips the range check entirely, so clearing the date always succeeds.
                    if (value != null)
                    {
                        // SQL datetime covers a narrower range than .NET DateTime. For example,
                        // default(DateTime) lies below SqlDateTime.MinValue, so assigning it here
                        // throws.
                        if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                        {
                            // The exception carries the rejected value. It is thrown before any
                            // event fires, so the field and listeners are left as they were.
                            throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HuxleyWrapsSQLExceptions, "Invalid Date", value);
                        }
                    }
                    SendPropertyChanging();
                    _DateOfBirth = value;
                    SendPropertyChanged("DateOfBirth");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private int _Gender;
        [Mapped]
        [Column("Gender")]
        public int Gender
        {
            get { return _Gender; }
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
        /// Nullable start date with the same rules as DateOfBirth: null is always accepted, and
        /// other values must fit the SQL datetime range.
        /// </summary>
        private DateTime? _StartDate;
        [Mapped]
        [Column("StartDate", TypeName = "datetime")]
        public DateTime? StartDate
        {
            get { return _StartDate; }
            set
            {
                if (_StartDate != value)
                {
                    if (value != null)
                    {
                        if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                        {
                            throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HuxleyWrapsSQLExceptions, "Invalid Date", value);
                        }
                    }
                    SendPropertyChanging();
                    _StartDate = value;
                    SendPropertyChanged("StartDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private int _EmploymentBasis;
        [Mapped]
        [Column("EmploymentBasis")]
        public int EmploymentBasis
        {
            get { return _EmploymentBasis; }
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
        /// Nullable int compared with lifted inequality, so changing between null and 0 counts as a
        /// change and raises events.
        /// </summary>
        private int? _IncomeStream;
        [Mapped]
        [Column("IncomeStream")]
        public int? IncomeStream
        {
            get { return _IncomeStream; }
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

        private int _EmploymentCategory;
        [Mapped]
        [Column("EmploymentCategory")]
        public int EmploymentCategory
        {
            get { return _EmploymentCategory; }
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

        private int _EmploymentStatus;
        [Mapped]
        [Column("EmploymentStatus")]
        public int EmploymentStatus
        {
            get { return _EmploymentStatus; }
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

        private int _PaySlipDelivery;
        [Mapped]
        [Column("PaySlipDelivery")]
        public int PaySlipDelivery
        {
            get { return _PaySlipDelivery; }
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
        /// StringLength(255) is a data annotation only; this setter itself does not check the
        /// length, so longer strings are stored and any limit is applied elsewhere.
        /// </summary>
        private string _PaySlipEmail;
        [Mapped]
        [StringLength(255)]
        [Column("PaySlipEmail")]
        public string PaySlipEmail
        {
            get { return _PaySlipEmail; }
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

        private int _PayBasis;
        [Mapped]
        [Column("PayBasis")]
        public int PayBasis
        {
            get { return _PayBasis; }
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
        /// Decimal stored as a SQL decimal with precision 19 and scale 3. The setter checks that
        /// the value fits before accepting it.
        /// </summary>
        private decimal _AnnualSalary;
        [Mapped]
        [Column("AnnualSalary")]
        public decimal AnnualSalary
        {
            get { return _AnnualSalary; }
            set
            {
                if (_AnnualSalary != value)
                {

                    try
                    {
                        // The converted result is thrown away; the call only tests the fit.
                        // Precision 19 with scale 3 leaves 16 digits before the decimal point, so
                        // a value of 10^16, which has 17 integer digits, cannot fit. The stored
                        // field keeps the original unrounded decimal.
                        _ = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value, 19, 3);
                    }
                    catch (Exception ex)
                    {
                        // Any conversion failure is wrapped in HuxleyDataException with the
                        // original as inner exception. It is thrown before PropertyChanging, so
                        // the old value stays and no events fire.
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HuxleyWrapsSQLExceptions, ex);
                    }

                    SendPropertyChanging();
                    _AnnualSalary = value;
                    SendPropertyChanged("AnnualSalary");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Checked at precision 19, scale 6, which leaves 13 digits before the decimal point. Rates
        /// with up to six fractional digits are therefore allowed.
        /// </summary>
        private decimal _HourlyRate;
        [Mapped]
        [Column("HourlyRate")]
        public decimal HourlyRate
        {
            get { return _HourlyRate; }
            set
            {
                if (_HourlyRate != value)
                {

                    try
                    {
                        _ = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HuxleyWrapsSQLExceptions, ex);
                    }

                    SendPropertyChanging();
                    _HourlyRate = value;
                    SendPropertyChanged("HourlyRate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private int _PayFrequency;
        [Mapped]
        [Column("PayFrequency")]
        public int PayFrequency
        {
            get { return _PayFrequency; }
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
        /// Same check as AnnualSalary (precision 19, scale 3): up to 16 integer digits pass.
        /// </summary>
        private decimal _WeeklyPayPeriodHours;
        [Mapped]
        [Column("WeeklyPayPeriodHours")]
        public decimal WeeklyPayPeriodHours
        {
            get { return _WeeklyPayPeriodHours; }
            set
            {
                if (_WeeklyPayPeriodHours != value)
                {

                    try
                    {
                        _ = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value, 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HuxleyWrapsSQLExceptions, ex);
                    }

                    SendPropertyChanging();
                    _WeeklyPayPeriodHours = value;
                    SendPropertyChanged("WeeklyPayPeriodHours");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private string _SuperannuationFundMembershipNumber;
        [Mapped]
        [StringLength(255)]
        [Column("SuperannuationFundMembershipNumber")]
        public string SuperannuationFundMembershipNumber
        {
            get { return _SuperannuationFundMembershipNumber; }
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

        private string _TaxFileNumber;
        [Mapped]
        [StringLength(255)]
        [Column("TaxFileNumber")]
        public string TaxFileNumber
        {
            get { return _TaxFileNumber; }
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

        /// <summary>
        /// Checked at precision 19, scale 6, like HourlyRate.
        /// </summary>
        private decimal _WithholdingVariationRate;
        [Mapped]
        [Column("WithholdingVariationRate")]
        public decimal WithholdingVariationRate
        {
            get { return _WithholdingVariationRate; }
            set
            {
                if (_WithholdingVariationRate != value)
                {

                    try
                    {
                        _ = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HuxleyWrapsSQLExceptions, ex);
                    }

                    SendPropertyChanging();
                    _WithholdingVariationRate = value;
                    SendPropertyChanged("WithholdingVariationRate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Checked at precision 19, scale 3.
        /// </summary>
        private decimal _TotalRebates;
        [Mapped]
        [Column("TotalRebates")]
        public decimal TotalRebates
        {
            get { return _TotalRebates; }
            set
            {
                if (_TotalRebates != value)
                {

                    try
                    {
                        _ = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value, 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HuxleyWrapsSQLExceptions, ex);
                    }

                    SendPropertyChanging();
                    _TotalRebates = value;
                    SendPropertyChanged("TotalRebates");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Explicitly starts at zero, which matches the decimal default. A new entity therefore
        /// reports 0 until set, and setting 0 again raises no events.
        /// </summary>
        private decimal _ExtraTax = 0M;
        [Mapped]
        [Column("ExtraTax")]
        public decimal ExtraTax
        {
            get { return _ExtraTax; }
            set
            {
                if (_ExtraTax != value)
                {

                    try
                    {
                        _ = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value, 19, 3);
                    }
                    catch (Exception ex)
                    {
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HuxleyWrapsSQLExceptions, ex);
                    }

                    SendPropertyChanging();
                    _ExtraTax = value;
                    SendPropertyChanged("ExtraTax");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Checked at precision 19, scale 6.
        /// </summary>
        private decimal _BillingRate;
        [Mapped]
        [Column("BillingRate")]
        public decimal BillingRate
        {
            get { return _BillingRate; }
            set
            {
                if (_BillingRate != value)
                {

                    try
                    {
                        _ = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HuxleyWrapsSQLExceptions, ex);
                    }

                    SendPropertyChanging();
                    _BillingRate = value;
                    SendPropertyChanged("BillingRate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Checked at precision 19, scale 6.
        /// </summary>
        private decimal _CostPerHour;
        [Mapped]
        [Column("CostPerHour")]
        public decimal CostPerHour
        {
            get { return _CostPerHour; }
            set
            {
                if (_CostPerHour != value)
                {

                    try
                    {
                        _ = System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HuxleyWrapsSQLExceptions, ex);
                    }

                    SendPropertyChanging();
                    _CostPerHour = value;
                    SendPropertyChanged("CostPerHour");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private string _Memo;
        [Mapped]
        [StringLength(255)]
        [Column("Memo")]
        public string Memo
        {
            get { return _Memo; }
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

        private bool _IsReportable;
        [Mapped]
        [Column("IsReportable")]
        public bool IsReportable
        {
            get { return _IsReportable; }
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

        private string _ABNNumber;
        [Mapped]
        [StringLength(255)]
        [Column("ABNNumber")]
        public string ABNNumber
        {
            get { return _ABNNumber; }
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
        /// Nullable bool, so it has three states. Moving from null to false counts as a change
        /// because lifted inequality treats null as distinct from false.
        /// </summary>
        private bool? _TaxablePaymentsReporting;
        [Mapped]
        [Column("TaxablePaymentsReporting")]
        public bool? TaxablePaymentsReporting
        {
            get { return _TaxablePaymentsReporting; }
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

        private Guid? _UID;
        [Mapped]
        [Column("UID")]
        public Guid? UID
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
        /// Non-nullable, so unlike the other dates every new value is range-checked. A fresh entity
        /// already holds default(DateTime); assigning default again hits the equality guard and
        /// returns without throwing, even though that value is outside the SQL range.
        /// </summary>
        private DateTime _LastModified;
        [Mapped]
        [Column("LastModified", TypeName = "datetime")]
        public DateTime LastModified
        {
            get { return _LastModified; }
            set
            {
                if (_LastModified != value)
                {
                    if (value < (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                    {
                        throw new Huxley.API.HuxleyDataException(Huxley.API.ExceptionCodes.HuxleyWrapsSQLExceptions, "Invalid Date", value);
                    }
                    SendPropertyChanging();
                    _LastModified = value;
                    SendPropertyChanged("LastModified");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private string _OriginCountry;
        [Mapped]
        [StringLength(255)]
        [Column("OriginCountry")]
        public string OriginCountry
        {
            get { return _OriginCountry; }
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

        private int? _StpEmploymentBasis;
        [Mapped]
        [Column("StpEmploymentBasis")]
        public int? StpEmploymentBasis
        {
            get { return _StpEmploymentBasis; }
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
        /// Foreign key to the Card navigation. The Card setter writes this backing field directly,
        /// so setting Card raises PropertyChanged only for "Card", not for "EmployeeId".
        /// </summary>
        private int _EmployeeId;
        [Mapped]
        [Column("EmployeeId")]
        public int EmployeeId
        {
            get { return _EmployeeId; }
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
        /// Foreign key behind the Account navigation. The Account setter overwrites it directly and
        /// sets it to 0 when Account is cleared.
        /// </summary>
        private int _WagesExpenseAccountId;
        [Mapped]
        [Column("WagesExpenseAccountId")]
        public int WagesExpenseAccountId
        {
            get { return _WagesExpenseAccountId; }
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
        /// Nullable foreign keys such as this one are set to null, not 0, when their navigation is
        /// cleared.
        /// </summary>
        private int? _EmploymentClassificationId;
        [Mapped]
        [Column("EmploymentClassificationId")]
        public int? EmploymentClassificationId
        {
            get { return _EmploymentClassificationId; }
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

        private int? _SuperannuationFundId;
        [Mapped]
        [Column("SuperannuationFundId")]
        public int? SuperannuationFundId
        {
            get { return _SuperannuationFundId; }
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

        private int? _TaxTableId;
        [Mapped]
        [Column("TaxTableId")]
        public int? TaxTableId
        {
            get { return _TaxTableId; }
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

        private int? _CategoryId;
        [Mapped]
        [Column("CategoryId")]
        public int? CategoryId
        {
            get { return _CategoryId; }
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

        private int? _TerminationDetailsId;
        [Mapped]
        [Column("TerminationDetailsId")]
        public int? TerminationDetailsId
        {
            get { return _TerminationDetailsId; }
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

        #endregion

        #region Navigation Properties

        /// <summary>
        /// Reference navigation to the parent card. Its setter keeps this field, the card's
        /// EmployeePayrollDetails collection and EmployeeId consistent.
        /// </summary>
        private PFCard _Card = null;
        [Mapped]
        public PFCard Card
        {
            get
            {
                // Asks EF Core's lazy loader to load the navigation by name. It is skipped when no
                // loader is attached, and then the getter returns whatever the field holds,
                // possibly null.
                _LazyLoader?.Load(this, nameof(Card));
                // The current value, loaded or not, is then handed to the load invoker when one is
                // attached.
                _LoadInvoker?.Invoke(_Card);
                return _Card;
            }
            set
            {
                // Reference equality, not Equals, decides whether anything changes. Assigning the
                // same instance is a no-op even if another instance would compare equal.
                if (!ReferenceEquals(_Card, value))
                {
                    var previousValue = this._Card;
                    SendPropertyChanging();
                    // Removing from the old card only happens when there was one, so the first
                    // assignment on a new entity skips straight to attaching.
                    if (previousValue != null)
                    {
                        // The field is nulled before the old card's collection is touched. If that
                        // removal sets this property again, the call sees null and stops at the
                        // reference check instead of looping.
                        this._Card = null;
                        previousValue.EmployeePayrollDetails.Remove(this);
                    }

                    // The new value is stored before it is added to the new card's collection. A
                    // re-entrant assignment of the same card during Add then hits the reference
                    // check and returns.
                    this._Card = value;
                    if (value != null)
                    {
                        value.EmployeePayrollDetails.Add(this);
                        // The foreign key takes whatever RealId the card reports. For example, a
                        // card whose RealId is 42 sets EmployeeId to 42 without raising an
                        // EmployeeId event.
                        _EmployeeId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the card resets the non-nullable foreign key to 0, not null.
                        _EmployeeId = default(int);
                    }
                    // A single PropertyChanged names the navigation, followed by change detection
                    // so the tracker sees both the reference and the rewritten key.
                    SendPropertyChanged("Card");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same two-sided update as Card, with WagesExpenseAccountId as its key.
        /// </summary>
        private PFAccount _Account = null;
        [Mapped]
        public PFAccount Account
        {
            get
            {
                _LazyLoader?.Load(this, nameof(Account));
                _LoadInvoker?.Invoke(_Account);
                return _Account;
            }
            set
            {
                if (!ReferenceEquals(_Account, value))
                {
                    var previousValue = this._Account;
                    SendPropertyChanging();
                    if (previousValue != null)
                    {
                        this._Account = null;
                        previousValue.EmployeePayrollDetails.Remove(this);
                    }

                    this._Account = value;
                    if (value != null)
                    {
                        value.EmployeePayrollDetails.Add(this);
                        _WagesExpenseAccountId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _WagesExpenseAccountId = default(int);
                    }
                    SendPropertyChanged("Account");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same update pattern. Its key is nullable, so clearing the navigation sets
        /// EmploymentClassificationId back to null.
        /// </summary>
        private PFEmploymentClassification _EmploymentClassification = null;
        [Mapped]
        public PFEmploymentClassification EmploymentClassification
        {
            get
            {
                _LazyLoader?.Load(this, nameof(EmploymentClassification));
                _LoadInvoker?.Invoke(_EmploymentClassification);
                return _EmploymentClassification;
            }
            set
            {
                if (!ReferenceEquals(_EmploymentClassification, value))
                {
                    var previousValue = this._EmploymentClassification;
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
        /// Same pattern with the nullable SuperannuationFundId key.
        /// </summary>
        private PFSuperannuationFund _SuperannuationFund = null;
        [Mapped]
        public PFSuperannuationFund SuperannuationFund
        {
            get
            {
                _LazyLoader?.Load(this, nameof(SuperannuationFund));
                _LoadInvoker?.Invoke(_SuperannuationFund);
                return _SuperannuationFund;
            }
            set
            {
                if (!ReferenceEquals(_SuperannuationFund, value))
                {
                    var previousValue = this._SuperannuationFund;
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
        /// Same pattern with the nullable TaxTableId key.
        /// </summary>
        private PFTaxTable _TaxTable = null;
        [Mapped]
        public PFTaxTable TaxTable
        {
            get
            {
                _LazyLoader?.Load(this, nameof(TaxTable));
                _LoadInvoker?.Invoke(_TaxTable);
                return _TaxTable;
            }
            set
            {
                if (!ReferenceEquals(_TaxTable, value))
                {
                    var previousValue = this._TaxTable;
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
        /// Same pattern with the nullable CategoryId key.
        /// </summary>
        private PFCategory _Category = null;
        [Mapped]
        public PFCategory Category
        {
            get
            {
                _LazyLoader?.Load(this, nameof(Category));
                _LoadInvoker?.Invoke(_Category);
                return _Category;
            }
            set
            {
                if (!ReferenceEquals(_Category, value))
                {
                    var previousValue = this._Category;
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
                        _CategoryId = default(int?);
                    }
                    SendPropertyChanged("Category");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern, but the key field is TerminationDetailsId, which does not share the
        /// navigation's name.
        /// </summary>
        private PFEmployeeTerminationDetails _EmployeeTerminationDetails = null;
        [Mapped]
        public PFEmployeeTerminationDetails EmployeeTerminationDetails
        {
            get
            {
                _LazyLoader?.Load(this, nameof(EmployeeTerminationDetails));
                _LoadInvoker?.Invoke(_EmployeeTerminationDetails);
                return _EmployeeTerminationDetails;
            }
            set
            {
                if (!ReferenceEquals(_EmployeeTerminationDetails, value))
                {
                    var previousValue = this._EmployeeTerminationDetails;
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
        /// Collection navigation of child payment summaries. The constructor fills it with a
        /// NotifyingHashSet, and the setter can replace it wholesale.
        /// </summary>
        private ICollection<PFEmployeePaymentSummary> _EmployeePaymentSummary;
        [Mapped]
        public ICollection<PFEmployeePaymentSummary> EmployeePaymentSummary
        {
            get
            {
                // Same lazy-load sequence as the reference navigations: loader first, then the
                // invoker with the current collection.
                _LazyLoader?.Load(this, nameof(EmployeePaymentSummary));
                _LoadInvoker?.Invoke(_EmployeePaymentSummary);
                return _EmployeePaymentSummary;
            }
            set
            {
                // The collection setter has no equality check and raises no PropertyChanging or
                // PropertyChanged. Only a NotifyingHashSet gets this entity injected as its
                // services; any other collection type, or null, is stored as given.
                _EmployeePaymentSummary = value;
                ((value as NotifyingHashSet<PFEmployeePaymentSummary>))?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Same replaceable collection pattern for category registers.
        /// </summary>
        private ICollection<PFEmployeePayrollCategoryRegisters> _EmployeePayrollCategoryRegisters;
        [Mapped]
        public ICollection<PFEmployeePayrollCategoryRegisters> EmployeePayrollCategoryRegisters
        {
            get
            {
                _LazyLoader?.Load(this, nameof(EmployeePayrollCategoryRegisters));
                _LoadInvoker?.Invoke(_EmployeePayrollCategoryRegisters);
                return _EmployeePayrollCategoryRegisters;
            }
            set
            {
                _EmployeePayrollCategoryRegisters = value;
                ((value as NotifyingHashSet<PFEmployeePayrollCategoryRegisters>))?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Same replaceable collection pattern for detail lines.
        /// </summary>
        private ICollection<PFEmployeePayrollDetailsLine> _EmployeePayrollDetailsLine;
        [Mapped]
        public ICollection<PFEmployeePayrollDetailsLine> EmployeePayrollDetailsLine
        {
            get
            {
                _LazyLoader?.Load(this, nameof(EmployeePayrollDetailsLine));
                _LoadInvoker?.Invoke(_EmployeePayrollDetailsLine);
                return _EmployeePayrollDetailsLine;
            }
            set
            {
                _EmployeePayrollDetailsLine = value;
                ((value as NotifyingHashSet<PFEmployeePayrollDetailsLine>))?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Same replaceable collection pattern for entitlement accruals.
        /// </summary>
        private ICollection<PFEmployeePayrollDetailsEntitlementAccrual> _EmployeePayrollDetailsEntitlementAccrual;
        [Mapped]
        public ICollection<PFEmployeePayrollDetailsEntitlementAccrual> EmployeePayrollDetailsEntitlementAccrual
        {
            get
            {
                _LazyLoader?.Load(this, nameof(EmployeePayrollDetailsEntitlementAccrual));
                _LoadInvoker?.Invoke(_EmployeePayrollDetailsEntitlementAccrual);
                return _EmployeePayrollDetailsEntitlementAccrual;
            }
            set
            {
                _EmployeePayrollDetailsEntitlementAccrual = value;
                ((value as NotifyingHashSet<PFEmployeePayrollDetailsEntitlementAccrual>))?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        #endregion

        /// <summary>
        /// Identity exposed to related entities. Their setters copy it into their own foreign keys,
        /// as the navigation setters here do with the parents' RealId. It reads the field directly,
        /// so it gives 0 after ResetEntityId.
        /// </summary>
        int IEntityServices.RealId { get { return _RecordID; } }

        #region INotifyPropertyChanged Implementation
        /// <summary>
        /// The event delegates are excluded from binary serialization, so a deserialized instance
        /// starts with no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// One shared args object with an empty property name is reused for every PropertyChanging.
        /// Listeners cannot tell which property is about to change; by interface convention an
        /// empty name means "unspecified".
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Raised by every setter and by the attach and detach callbacks. It does nothing when
        /// nobody has subscribed.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Unlike the changing event, this creates new args carrying the property's name on each
        /// call.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Callback given to the EmployeePaymentSummary set. It raises PropertyChanging on this
        /// parent, then points the child's back reference here.
        /// </summary>
        private void attach_EmployeePaymentSummary(PFEmployeePaymentSummary entity)
        {
            SendPropertyChanging();
            // Setting the child's navigation is what ties the child to this parent, including
            // whatever foreign-key update the child's own setter performs.
            entity.EmployeePayrollDetails = this;
        }

        /// <summary>
        /// Counterpart to attach_EmployeePaymentSummary: it raises PropertyChanging, then clears
        /// the child's back reference.
        /// </summary>
        private void detach_EmployeePaymentSummary(PFEmployeePaymentSummary entity)
        {
            SendPropertyChanging();
            // Setting null detaches the child from this parent through the child's own setter.
            entity.EmployeePayrollDetails = null;
        }

        /// <summary>
        /// Attach callback for category registers; it works the same way as
        /// attach_EmployeePaymentSummary.
        /// </summary>
        private void attach_EmployeePayrollCategoryRegisters(PFEmployeePayrollCategoryRegisters entity)
        {
            SendPropertyChanging();
            entity.EmployeePayrollDetails = this;
        }

        /// <summary>
        /// Detach callback for category registers, which clears the child's back reference.
        /// </summary>
        private void detach_EmployeePayrollCategoryRegisters(PFEmployeePayrollCategoryRegisters entity)
        {
            SendPropertyChanging();
            entity.EmployeePayrollDetails = null;
        }

        /// <summary>
        /// Attach callback for detail lines, which points each added child at this parent.
        /// </summary>
        private void attach_EmployeePayrollDetailsLine(PFEmployeePayrollDetailsLine entity)
        {
            SendPropertyChanging();
            entity.EmployeePayrollDetails = this;
        }

        /// <summary>
        /// Detach callback for detail lines, which clears the child's back reference.
        /// </summary>
        private void detach_EmployeePayrollDetailsLine(PFEmployeePayrollDetailsLine entity)
        {
            SendPropertyChanging();
            entity.EmployeePayrollDetails = null;
        }

        /// <summary>
        /// Attach callback for entitlement accruals, which points each added child at this parent.
        /// </summary>
        private void attach_EmployeePayrollDetailsEntitlementAccrual(PFEmployeePayrollDetailsEntitlementAccrual entity)
        {
            SendPropertyChanging();
            entity.EmployeePayrollDetails = this;
        }

        /// <summary>
        /// Detach callback for entitlement accruals, which clears the child's back reference.
        /// </summary>
        private void detach_EmployeePayrollDetailsEntitlementAccrual(PFEmployeePayrollDetailsEntitlementAccrual entity)
        {
            SendPropertyChanging();
            entity.EmployeePayrollDetails = null;
        }

        #endregion
        /// <summary>
        /// Supplies services lazily through factories and fills only empty slots. Services given to
        /// the constructor are kept. For example, if a lazy loader already exists, the lazyLoader
        /// factory is never invoked while the other two may be.
        /// </summary>
        void IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Each factory is invoked only when its slot is null, so calling SetServices twice
            // does not replace services set by the first call.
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
        /// Drops all three services at once. Afterwards the navigation getters return their fields
        /// without loading, and setters skip change detection until SetServices runs again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Forwards to the stored hook when one is present. This null check is what lets the
        /// setters run on an entity with no services attached.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Writes the key field directly, bypassing the RecordID setter, so no events fire and
        /// change detection is not triggered; RealId then reports 0.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

        #region Serialization
        /// <summary>
        /// The lazy loader, load invoker and change-detection hook are excluded from serialization,
        /// so a deserialized entity has none until SetServices supplies them.
        /// </summary>
        [NonSerialized]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        #endregion
    }
}
