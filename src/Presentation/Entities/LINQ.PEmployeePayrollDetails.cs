/*
 * Maps one row of the EmployeePayrollDetails table for LINQ to SQL: an employee's payroll
 * settings, with foreign keys to seven parent rows and four collections of child rows. Each column
 * setter returns at once when the value is unchanged. Otherwise it raises PropertyChanging, stores
 * the value and raises PropertyChanged, and these events are what the change tracker and any bound
 * views react to. Some setters first check that the value fits its SQL column: dates must lie in
 * the SQL datetime range and decimals must fit their declared precision, and a failure raises
 * HuxleyDataException with code GTMS0012. Each foreign-key id is kept in step with its object
 * reference: assigning the reference rewrites the raw id, and setting the id directly throws once
 * the reference is loaded or assigned. Child collections set or clear each child's back reference
 * through the attach and detach callbacks.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System.Threading;
	using System;

	/// <summary>
	/// Business entity PEmployeePayrollDetails.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="EmployeePayrollDetails")]
	[global::System.Serializable()]
	public class PEmployeePayrollDetails : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary />
		private int _RecordID;
		/// <summary />
		private global::System.Data.Linq.Binary _ChangeCtr;
		/// <summary />
		private int _EmployeeId;
		/// <summary />
		private int _WagesExpenseAccountId;
		/// <summary />
		private global::System.Nullable<global::System.DateTime> _DateOfBirth;
		/// <summary />
		private int _Gender;
		/// <summary />
		private global::System.Nullable<global::System.DateTime> _StartDate;
		/// <summary />
		private int _EmploymentBasis;
		/// <summary />
		private int _EmploymentCategory;
		/// <summary />
		private int _EmploymentStatus;
		/// <summary />
		private global::System.Nullable<int> _EmploymentClassificationId;
		/// <summary />
		private int _PaySlipDelivery;
		/// <summary />
		private string _PaySlipEmail;
		/// <summary />
		private int _PayBasis;
		/// <summary />
		private decimal _AnnualSalary;
		/// <summary />
		private decimal _HourlyRate;
		/// <summary />
		private int _PayFrequency;
		/// <summary />
		private decimal _WeeklyPayPeriodHours;
		/// <summary />
		private global::System.Nullable<int> _SuperannuationFundId;
		/// <summary />
		private string _SuperannuationFundMembershipNumber;
		/// <summary />
		private string _TaxFileNumber;
		/// <summary />
		private global::System.Nullable<int> _TaxTableId;
		/// <summary />
		private decimal _WithholdingVariationRate;
		/// <summary />
		private decimal _TotalRebates;
		/// <summary />
		private decimal _ExtraTax;
		/// <summary />
		private decimal _BillingRate;
		/// <summary />
		private decimal _CostPerHour;
		/// <summary />
		private global::System.Nullable<int> _CategoryId;
		/// <summary />
		private global::System.Nullable<int> _TerminationDetailsId;
		/// <summary />
		private string _Memo;
		/// <summary />
		private bool _IsReportable;
		/// <summary />
		private string _ABNNumber;
		/// <summary />
		private global::System.Nullable<bool> _TaxablePaymentsReporting;
		/// <summary />
		private global::System.Nullable<System.Guid> _UID;
		/// <summary />
		private System.DateTime _LastModified;
		/// <summary />
		private EntityRef<PAccount> _Account;
		/// <summary />
		private EntityRef<PCard> _Card;
		/// <summary />
		private EntityRef<PCategory> _Category;
		/// <summary />
		private EntityRef<PEmployeeTerminationDetails> _EmployeeTerminationDetails;
		/// <summary />
		private EntityRef<PEmploymentClassification> _EmploymentClassification;
		/// <summary />
		private EntityRef<PSuperannuationFund> _SuperannuationFund;
		/// <summary />
		private EntityRef<PTaxTable> _TaxTable;
		/// <summary />
		private EntitySet<PEmployeePaymentSummary> _EmployeePaymentSummary;
		/// <summary />
		private EntitySet<PEmployeePayrollCategoryRegisters> _EmployeePayrollCategoryRegisters;
		/// <summary />
		private EntitySet<PEmployeePayrollDetailsLineBase> _EmployeePayrollDetailsLine;
		/// <summary />
		private EntitySet<PEmployeePayrollDetailsEntitlementAccrual> _EmployeePayrollDetailsEntitlementAccrual;

		/// <summary />
		public PEmployeePayrollDetails()
		{
			// A default EntityRef holds no entity and reports HasLoadedOrAssignedValue as false.
			// Until a parent is loaded or assigned, the matching id setters below therefore accept
			// any new value.
			this._Account = default(EntityRef<PAccount>);
			this._Card = default(EntityRef<PCard>);
			this._Category = default(EntityRef<PCategory>);
			this._EmployeeTerminationDetails = default(EntityRef<PEmployeeTerminationDetails>);
			this._EmploymentClassification = default(EntityRef<PEmploymentClassification>);
			this._SuperannuationFund = default(EntityRef<PSuperannuationFund>);
			this._TaxTable = default(EntityRef<PTaxTable>);
			// Each child set is built with this row's attach and detach callbacks, and the
			// EntitySet calls them as items are added or removed. The sets must exist before any
			// caller reaches them, because the collection getters return the field as it is and
			// never allocate one.
			this._EmployeePaymentSummary = new EntitySet<PEmployeePaymentSummary>(new Action<PEmployeePaymentSummary>(this.attach_EmployeePaymentSummary), new Action<PEmployeePaymentSummary>(this.detach_EmployeePaymentSummary));
			this._EmployeePayrollCategoryRegisters = new EntitySet<PEmployeePayrollCategoryRegisters>(new Action<PEmployeePayrollCategoryRegisters>(this.attach_EmployeePayrollCategoryRegisters), new Action<PEmployeePayrollCategoryRegisters>(this.detach_EmployeePayrollCategoryRegisters));
			this._EmployeePayrollDetailsLine = new EntitySet<PEmployeePayrollDetailsLineBase>(new Action<PEmployeePayrollDetailsLineBase>(this.attach_EmployeePayrollDetailsLine), new Action<PEmployeePayrollDetailsLineBase>(this.detach_EmployeePayrollDetailsLine));
			this._EmployeePayrollDetailsEntitlementAccrual = new EntitySet<PEmployeePayrollDetailsEntitlementAccrual>(new Action<PEmployeePayrollDetailsEntitlementAccrual>(this.attach_EmployeePayrollDetailsEntitlementAccrual), new Action<PEmployeePayrollDetailsEntitlementAccrual>(this.detach_EmployeePayrollDetailsEntitlementAccrual));
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			// The database generates this identity key and copies it back after an insert
			// (AutoSync.OnInsert). A new row therefore reads 0 until its insert has been
			// submitted.
			get
			{
				return this._RecordID;
			}
			set
			{
				// Like every column setter here, an unchanged value fires no events, so the row is
				// not reported as changed. Otherwise PropertyChanging is raised while the old
				// value is still in place, and PropertyChanged is raised after the store.
				if ((this._RecordID != value))
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public global::System.Data.Linq.Binary ChangeCtr
		{
			// The rowversion is produced by the database and read back after every insert and
			// update (AutoSync.Always). It is the only IsVersion column, and every other column is
			// marked UpdateCheck.Never, so this value alone decides whether an update or delete
			// finds a concurrency conflict.
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				if ((this._ChangeCtr != value))
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeeId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmployeeId
		{
			get
			{
				return this._EmployeeId;
			}
			set
			{
				// EmployeeId is the key behind the Card reference.
				if ((this._EmployeeId != value))
				{
					// Once Card has been loaded or assigned, a new raw id would disagree with that
					// object, so the setter throws ForeignKeyReferenceAlreadyHasValueException
					// instead. To move the row to another employee, assign Card, which rewrites
					// this field itself. For example, after Card has been read, setting EmployeeId
					// to 7 throws, but setting it to its current value does nothing, because the
					// guard sits inside the inequality test.
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EmployeeId = value;
					this.SendPropertyChanged("EmployeeId");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WagesExpenseAccountId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int WagesExpenseAccountId
		{
			get
			{
				return this._WagesExpenseAccountId;
			}
			set
			{
				if ((this._WagesExpenseAccountId != value))
				{
					// WagesExpenseAccountId backs the Account reference, and the same guard
					// applies. After Account has been loaded or assigned, change the account
					// through Account rather than through this id.
					if (this._Account.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._WagesExpenseAccountId = value;
					this.SendPropertyChanged("WagesExpenseAccountId");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateOfBirth", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<global::System.DateTime> DateOfBirth
		{
			get
			{
				return this._DateOfBirth;
			}
			set
			{
				// A null date is accepted, because lifted comparisons against null yield false and
				// the range check below is skipped.
				if ((this._DateOfBirth != value))
				{
					// SQL Server datetime covers only 1753-01-01 through 9999-12-31 23:59:59.997,
					// which is narrower than DateTime, so an out-of-range date is rejected when it
					// is assigned. For example, new DateTime(1700, 1, 1) throws
					// HuxleyDataException with code GTMS0012 and carries the rejected value as its
					// argument. In that case neither the field nor the events are touched.
					if (value < (global::System.DateTime)global::System.Data.SqlTypes.SqlDateTime.MinValue || value > (global::System.DateTime)global::System.Data.SqlTypes.SqlDateTime.MaxValue)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.GTMS0012, "Invalid Date", new System.Object[] { value});
					}

					this.SendPropertyChanging();
					this._DateOfBirth = value;
					this.SendPropertyChanged("DateOfBirth");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Gender", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int Gender
		{
			get
			{
				return this._Gender;
			}
			set
			{
				// The setter accepts any int. No range of codes is enforced here, and the same
				// holds for EmploymentBasis, EmploymentCategory, EmploymentStatus,
				// PaySlipDelivery, PayBasis and PayFrequency.
				if ((this._Gender != value))
				{
					this.SendPropertyChanging();
					this._Gender = value;
					this.SendPropertyChanged("Gender");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<global::System.DateTime> StartDate
		{
			get
			{
				return this._StartDate;
			}
			set
			{
				if ((this._StartDate != value))
				{
					// StartDate uses the same SQL datetime range check as DateOfBirth, and null
					// clears the date without any check.
					if (value < (global::System.DateTime)global::System.Data.SqlTypes.SqlDateTime.MinValue || value > (global::System.DateTime)global::System.Data.SqlTypes.SqlDateTime.MaxValue)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.GTMS0012, "Invalid Date", new System.Object[] { value});
					}

					this.SendPropertyChanging();
					this._StartDate = value;
					this.SendPropertyChanged("StartDate");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmploymentBasis", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmploymentBasis
		{
			get
			{
				return this._EmploymentBasis;
			}
			set
			{
				if ((this._EmploymentBasis != value))
				{
					this.SendPropertyChanging();
					this._EmploymentBasis = value;
					this.SendPropertyChanged("EmploymentBasis");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmploymentCategory", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmploymentCategory
		{
			get
			{
				return this._EmploymentCategory;
			}
			set
			{
				if ((this._EmploymentCategory != value))
				{
					this.SendPropertyChanging();
					this._EmploymentCategory = value;
					this.SendPropertyChanged("EmploymentCategory");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmploymentStatus", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmploymentStatus
		{
			get
			{
				return this._EmploymentStatus;
			}
			set
			{
				if ((this._EmploymentStatus != value))
				{
					this.SendPropertyChanging();
					this._EmploymentStatus = value;
					this.SendPropertyChanged("EmploymentStatus");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmploymentClassificationId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<int> EmploymentClassificationId
		{
			get
			{
				return this._EmploymentClassificationId;
			}
			set
			{
				if ((this._EmploymentClassificationId != value))
				{
					// The key is nullable, so null is a valid new value, but the same guard
					// applies. Once EmploymentClassification has been loaded or assigned, the id
					// can only change through that reference.
					if (this._EmploymentClassification.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EmploymentClassificationId = value;
					this.SendPropertyChanged("EmploymentClassificationId");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaySlipDelivery", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int PaySlipDelivery
		{
			get
			{
				return this._PaySlipDelivery;
			}
			set
			{
				if ((this._PaySlipDelivery != value))
				{
					this.SendPropertyChanging();
					this._PaySlipDelivery = value;
					this.SendPropertyChanged("PaySlipDelivery");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaySlipEmail", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string PaySlipEmail
		{
			get
			{
				return this._PaySlipEmail;
			}
			set
			{
				// String inequality compares contents, so assigning an equal string held in
				// another instance raises no events. The column is NVarChar(255), but this setter
				// does not check the length, unlike the date and decimal setters.
				if ((this._PaySlipEmail != value))
				{
					this.SendPropertyChanging();
					this._PaySlipEmail = value;
					this.SendPropertyChanged("PaySlipEmail");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayBasis", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int PayBasis
		{
			get
			{
				return this._PayBasis;
			}
			set
			{
				if ((this._PayBasis != value))
				{
					this.SendPropertyChanging();
					this._PayBasis = value;
					this.SendPropertyChanged("PayBasis");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AnnualSalary", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal AnnualSalary
		{
			get
			{
				return this._AnnualSalary;
			}
			set
			{
				if ((this._AnnualSalary != value))
				{
					// The conversion to Decimal(19,3) is run only as a test, and its result is
					// thrown away, so the field keeps the value exactly as given. Nineteen digits
					// with three after the point leave sixteen before it. For example,
					// 10,000,000,000,000,000 has seventeen integer digits, so it cannot be
					// converted and is rejected.
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(System.Exception ex)
					{
						// Any failure from the conversion is rewrapped as HuxleyDataException with
						// code GTMS0012, with the original exception passed along so its detail is
						// kept. The field and the events stay untouched.
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.GTMS0012, ex);
					}

					this.SendPropertyChanging();
					this._AnnualSalary = value;
					this.SendPropertyChanged("AnnualSalary");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HourlyRate", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal HourlyRate
		{
			get
			{
				return this._HourlyRate;
			}
			set
			{
				if ((this._HourlyRate != value))
				{
					// Decimal(19,6) leaves thirteen digits before the point. A rate such as
					// 12,345,678,901,234 has fourteen integer digits, so it fails the test
					// conversion and is rejected as GTMS0012.
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch(System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.GTMS0012, ex);
					}

					this.SendPropertyChanging();
					this._HourlyRate = value;
					this.SendPropertyChanged("HourlyRate");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayFrequency", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int PayFrequency
		{
			get
			{
				return this._PayFrequency;
			}
			set
			{
				if ((this._PayFrequency != value))
				{
					this.SendPropertyChanging();
					this._PayFrequency = value;
					this.SendPropertyChanged("PayFrequency");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WeeklyPayPeriodHours", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal WeeklyPayPeriodHours
		{
			get
			{
				return this._WeeklyPayPeriodHours;
			}
			set
			{
				if ((this._WeeklyPayPeriodHours != value))
				{
					// WeeklyPayPeriodHours uses the same Decimal(19,3) test as AnnualSalary, and
					// the converted result is again discarded.
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.GTMS0012, ex);
					}

					this.SendPropertyChanging();
					this._WeeklyPayPeriodHours = value;
					this.SendPropertyChanged("WeeklyPayPeriodHours");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SuperannuationFundId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<int> SuperannuationFundId
		{
			get
			{
				return this._SuperannuationFundId;
			}
			set
			{
				if ((this._SuperannuationFundId != value))
				{
					// SuperannuationFundId is a nullable key guarded like the others. Once
					// SuperannuationFund is loaded or assigned, change the fund through that
					// reference.
					if (this._SuperannuationFund.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SuperannuationFundId = value;
					this.SendPropertyChanged("SuperannuationFundId");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SuperannuationFundMembershipNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string SuperannuationFundMembershipNumber
		{
			get
			{
				return this._SuperannuationFundMembershipNumber;
			}
			set
			{
				if ((this._SuperannuationFundMembershipNumber != value))
				{
					this.SendPropertyChanging();
					this._SuperannuationFundMembershipNumber = value;
					this.SendPropertyChanged("SuperannuationFundMembershipNumber");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxFileNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string TaxFileNumber
		{
			get
			{
				return this._TaxFileNumber;
			}
			set
			{
				if ((this._TaxFileNumber != value))
				{
					this.SendPropertyChanging();
					this._TaxFileNumber = value;
					this.SendPropertyChanged("TaxFileNumber");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxTableId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<int> TaxTableId
		{
			get
			{
				return this._TaxTableId;
			}
			set
			{
				if ((this._TaxTableId != value))
				{
					// TaxTableId is guarded against disagreeing with an already loaded or assigned
					// TaxTable reference.
					if (this._TaxTable.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TaxTableId = value;
					this.SendPropertyChanged("TaxTableId");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WithholdingVariationRate", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal WithholdingVariationRate
		{
			get
			{
				return this._WithholdingVariationRate;
			}
			set
			{
				if ((this._WithholdingVariationRate != value))
				{
					// WithholdingVariationRate is tested against Decimal(19,6), so at most
					// thirteen integer digits are allowed.
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch(System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.GTMS0012, ex);
					}

					this.SendPropertyChanging();
					this._WithholdingVariationRate = value;
					this.SendPropertyChanged("WithholdingVariationRate");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalRebates", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal TotalRebates
		{
			get
			{
				return this._TotalRebates;
			}
			set
			{
				if ((this._TotalRebates != value))
				{
					// TotalRebates is tested against Decimal(19,3), so at most sixteen integer
					// digits are allowed.
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.GTMS0012, ex);
					}

					this.SendPropertyChanging();
					this._TotalRebates = value;
					this.SendPropertyChanged("TotalRebates");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExtraTax", DbType="Decimal(19,3) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal ExtraTax
		{
			get
			{
				return this._ExtraTax;
			}
			set
			{
				if ((this._ExtraTax != value))
				{
					// ExtraTax uses the same Decimal(19,3) test, and the converted result is
					// discarded.
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 3);
					}
					catch(System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.GTMS0012, ex);
					}

					this.SendPropertyChanging();
					this._ExtraTax = value;
					this.SendPropertyChanged("ExtraTax");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BillingRate", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal BillingRate
		{
			get
			{
				return this._BillingRate;
			}
			set
			{
				if ((this._BillingRate != value))
				{
					// BillingRate uses the Decimal(19,6) test, with thirteen digits allowed before
					// the point.
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch(System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.GTMS0012, ex);
					}

					this.SendPropertyChanging();
					this._BillingRate = value;
					this.SendPropertyChanged("BillingRate");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostPerHour", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal CostPerHour
		{
			get
			{
				return this._CostPerHour;
			}
			set
			{
				if ((this._CostPerHour != value))
				{
					// CostPerHour uses the same Decimal(19,6) test as BillingRate.
					try
					{
						global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch(System.Exception ex)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.GTMS0012, ex);
					}

					this.SendPropertyChanging();
					this._CostPerHour = value;
					this.SendPropertyChanged("CostPerHour");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CategoryId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<int> CategoryId
		{
			get
			{
				return this._CategoryId;
			}
			set
			{
				if ((this._CategoryId != value))
				{
					// CategoryId is a nullable key, locked once the Category reference is loaded
					// or assigned.
					if (this._Category.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CategoryId = value;
					this.SendPropertyChanged("CategoryId");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TerminationDetailsId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<int> TerminationDetailsId
		{
			get
			{
				return this._TerminationDetailsId;
			}
			set
			{
				if ((this._TerminationDetailsId != value))
				{
					// TerminationDetailsId backs EmployeeTerminationDetails and is locked in the
					// same way.
					if (this._EmployeeTerminationDetails.HasLoadedOrAssignedValue)
					{
						throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TerminationDetailsId = value;
					this.SendPropertyChanged("TerminationDetailsId");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Memo", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Memo
		{
			get
			{
				return this._Memo;
			}
			set
			{
				if ((this._Memo != value))
				{
					this.SendPropertyChanging();
					this._Memo = value;
					this.SendPropertyChanged("Memo");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsReportable", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsReportable
		{
			get
			{
				return this._IsReportable;
			}
			set
			{
				if ((this._IsReportable != value))
				{
					this.SendPropertyChanging();
					this._IsReportable = value;
					this.SendPropertyChanged("IsReportable");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ABNNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string ABNNumber
		{
			get
			{
				return this._ABNNumber;
			}
			set
			{
				if ((this._ABNNumber != value))
				{
					this.SendPropertyChanging();
					this._ABNNumber = value;
					this.SendPropertyChanged("ABNNumber");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxablePaymentsReporting", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<bool> TaxablePaymentsReporting
		{
			get
			{
				return this._TaxablePaymentsReporting;
			}
			set
			{
				// Nullable inequality treats null as distinct from both true and false. Changing
				// the value from null to false therefore counts as a change and raises both
				// events.
				if ((this._TaxablePaymentsReporting != value))
				{
					this.SendPropertyChanging();
					this._TaxablePaymentsReporting = value;
					this.SendPropertyChanged("TaxablePaymentsReporting");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<System.Guid> UID
		{
			get
			{
				return this._UID;
			}
			set
			{
				// A nullable Guid column. Moving between null and a Guid value raises both events.
				if ((this._UID != value))
				{
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime LastModified
		{
			get
			{
				return this._LastModified;
			}
			set
			{
				if ((this._LastModified != value))
				{
					// LastModified is not nullable, so the range check always applies. Assigning
					// default(DateTime), whose year is 1, throws GTMS0012. Nothing in this class
					// fills this column, so the value must come from whoever sets the property.
					if (value < (global::System.DateTime)global::System.Data.SqlTypes.SqlDateTime.MinValue || value > (global::System.DateTime)global::System.Data.SqlTypes.SqlDateTime.MaxValue)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.GTMS0012, "Invalid Date", new System.Object[] { value});
					}

					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetails_Account", Storage="_Account", ThisKey="WagesExpenseAccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				// The body runs when the reference changes, or when nothing has been loaded or
				// assigned yet. The first assignment, even of null, therefore takes the full path
				// and marks the reference as assigned. After that, WagesExpenseAccountId can no
				// longer be set directly.
				PAccount previousValue = this._Account.Entity;
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the row is removed from the old
						// account's collection. By the time that collection drops the row, the row
						// no longer points at the old account.
						this._Account.Entity = null;
						previousValue.EmployeePayrollDetails.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						// The row is added to the new account's collection first, and then the
						// account's RecordID is copied into the raw key field. Writing the field
						// bypasses the WagesExpenseAccountId setter, which would throw now that
						// the reference is assigned. For example, assigning an account whose
						// RecordID is 42 makes WagesExpenseAccountId read 42.
						value.EmployeePayrollDetails.Add(this);
						this._WagesExpenseAccountId = value.RecordID;
					}
					else
					{
						// Clearing the account sets the non-nullable key to 0. No separate change
						// events are raised for WagesExpenseAccountId.
						this._WagesExpenseAccountId = default(int);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetails_Card", Storage="_Card", ThisKey="EmployeeId", OtherKey="RecordID", IsForeignKey=true)]
		public PCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				// The Card reference follows the same detach, assign and attach order as Account.
				// EmployeeId takes the card's RecordID, or 0 when Card is set to null.
				PCard previousValue = this._Card.Entity;
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Card.Entity = null;
						previousValue.EmployeePayrollDetails.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.EmployeePayrollDetails.Add(this);
						this._EmployeeId = value.RecordID;
					}
					else
					{
						this._EmployeeId = default(int);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetails_Category", Storage="_Category", ThisKey="CategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PCategory Category
		{
			get
			{
				return this._Category.Entity;
			}
			set
			{
				// Because CategoryId is nullable, setting Category to null leaves CategoryId null
				// rather than 0.
				PCategory previousValue = this._Category.Entity;
				if (((previousValue != value) 
							|| (this._Category.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Category.Entity = null;
						previousValue.EmployeePayrollDetails.Remove(this);
					}
					this._Category.Entity = value;
					if ((value != null))
					{
						value.EmployeePayrollDetails.Add(this);
						this._CategoryId = value.RecordID;
					}
					else
					{
						this._CategoryId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Category");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetails_EmployeeTerminationDetails", Storage="_EmployeeTerminationDetails", ThisKey="TerminationDetailsId", OtherKey="RecordId", IsForeignKey=true)]
		public PEmployeeTerminationDetails EmployeeTerminationDetails
		{
			get
			{
				return this._EmployeeTerminationDetails.Entity;
			}
			set
			{
				// The key is copied from the parent's RecordId member, which is the OtherKey named
				// in the association, and it becomes null when the reference is cleared.
				PEmployeeTerminationDetails previousValue = this._EmployeeTerminationDetails.Entity;
				if (((previousValue != value) 
							|| (this._EmployeeTerminationDetails.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._EmployeeTerminationDetails.Entity = null;
						previousValue.EmployeePayrollDetails.Remove(this);
					}
					this._EmployeeTerminationDetails.Entity = value;
					if ((value != null))
					{
						value.EmployeePayrollDetails.Add(this);
						this._TerminationDetailsId = value.RecordId;
					}
					else
					{
						this._TerminationDetailsId = default(Nullable<int>);
					}
					this.SendPropertyChanged("EmployeeTerminationDetails");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetails_EmploymentClassification", Storage="_EmploymentClassification", ThisKey="EmploymentClassificationId", OtherKey="RecordID", IsForeignKey=true)]
		public PEmploymentClassification EmploymentClassification
		{
			get
			{
				return this._EmploymentClassification.Entity;
			}
			set
			{
				// EmploymentClassification follows the same pattern. EmploymentClassificationId
				// follows the reference and becomes null when the reference is cleared.
				PEmploymentClassification previousValue = this._EmploymentClassification.Entity;
				if (((previousValue != value) 
							|| (this._EmploymentClassification.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._EmploymentClassification.Entity = null;
						previousValue.EmployeePayrollDetails.Remove(this);
					}
					this._EmploymentClassification.Entity = value;
					if ((value != null))
					{
						value.EmployeePayrollDetails.Add(this);
						this._EmploymentClassificationId = value.RecordID;
					}
					else
					{
						this._EmploymentClassificationId = default(Nullable<int>);
					}
					this.SendPropertyChanged("EmploymentClassification");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetails_SuperannuationFund", Storage="_SuperannuationFund", ThisKey="SuperannuationFundId", OtherKey="RecordID", IsForeignKey=true)]
		public PSuperannuationFund SuperannuationFund
		{
			get
			{
				return this._SuperannuationFund.Entity;
			}
			set
			{
				// SuperannuationFund follows the same pattern, and SuperannuationFundId mirrors
				// the fund's RecordID or null.
				PSuperannuationFund previousValue = this._SuperannuationFund.Entity;
				if (((previousValue != value) 
							|| (this._SuperannuationFund.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._SuperannuationFund.Entity = null;
						previousValue.EmployeePayrollDetails.Remove(this);
					}
					this._SuperannuationFund.Entity = value;
					if ((value != null))
					{
						value.EmployeePayrollDetails.Add(this);
						this._SuperannuationFundId = value.RecordID;
					}
					else
					{
						this._SuperannuationFundId = default(Nullable<int>);
					}
					this.SendPropertyChanged("SuperannuationFund");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetails_TaxTable", Storage="_TaxTable", ThisKey="TaxTableId", OtherKey="RecordID", IsForeignKey=true)]
		public PTaxTable TaxTable
		{
			get
			{
				return this._TaxTable.Entity;
			}
			set
			{
				// TaxTable follows the same pattern, and TaxTableId mirrors the table's RecordID
				// or null.
				PTaxTable previousValue = this._TaxTable.Entity;
				if (((previousValue != value) 
							|| (this._TaxTable.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TaxTable.Entity = null;
						previousValue.EmployeePayrollDetails.Remove(this);
					}
					this._TaxTable.Entity = value;
					if ((value != null))
					{
						value.EmployeePayrollDetails.Add(this);
						this._TaxTableId = value.RecordID;
					}
					else
					{
						this._TaxTableId = default(Nullable<int>);
					}
					this.SendPropertyChanged("TaxTable");
				}
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentSummary_EmployeePayrollDetails", Storage="_EmployeePaymentSummary", ThisKey="RecordID", OtherKey="EmployeePayrollDetailsId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePaymentSummary> EmployeePaymentSummary
		{
			get
			{
				return this._EmployeePaymentSummary;
			}
			set
			{
				// Assign replaces the set's contents rather than swapping the EntitySet instance.
				// The attach and detach callbacks wired in the constructor therefore stay in place
				// and run for the items moved in and out.
				this._EmployeePaymentSummary.Assign(value);
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollCategoryRegisters_EmployeePayrollDetails", Storage="_EmployeePayrollCategoryRegisters", ThisKey="RecordID", OtherKey="EmployeePayrollDetailsId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePayrollCategoryRegisters> EmployeePayrollCategoryRegisters
		{
			get
			{
				return this._EmployeePayrollCategoryRegisters;
			}
			set
			{
				// The register collection is replaced through Assign, so its back-reference
				// callbacks keep working.
				this._EmployeePayrollCategoryRegisters.Assign(value);
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetailsLine_EmployeePayrollDetails", Storage="_EmployeePayrollDetailsLine", ThisKey="RecordID", OtherKey="EmployeePayrollDetailsId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePayrollDetailsLineBase> EmployeePayrollDetailsLine
		{
			get
			{
				return this._EmployeePayrollDetailsLine;
			}
			set
			{
				// The declared element type is the base line type, so any subclass instance can be
				// held here and gets its back reference set in the same way.
				this._EmployeePayrollDetailsLine.Assign(value);
			}
		}
		
		/// <summary />
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetailsEntitlementAccrual_EmployeePayrollDetails", Storage="_EmployeePayrollDetailsEntitlementAccrual", ThisKey="RecordID", OtherKey="EmployeePayrollDetailsId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePayrollDetailsEntitlementAccrual> EmployeePayrollDetailsEntitlementAccrual
		{
			get
			{
				return this._EmployeePayrollDetailsEntitlementAccrual;
			}
			set
			{
				// The accrual collection is replaced through Assign, so each child's back
				// reference is set or cleared.
				this._EmployeePayrollDetailsEntitlementAccrual.Assign(value);
			}
		}

		/// <summary>
		/// After deserialization both handler fields are null, so the copy raises no events until
		/// handlers subscribe again.
		/// </summary>
		[NonSerialized] //Do not include the event handlers in the serialized entity object
		private PropertyChangingEventHandler nwc;

		[NonSerialized] //Do not include the event handlers in the serialized entity object
		private PropertyChangedEventHandler nwd;

		/// <summary>
		/// One static args object is shared by every instance and every property. PropertyChanging
		/// handlers therefore cannot tell from it which property is about to change. Being static,
		/// it is not serialized with the entity.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Raised before a property value changes; handlers are combined and removed without locking.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging
		{
			add
			{
				// The add accessor is a lock-free update: it takes a snapshot of the handler list
				// and builds a new combined list, since delegates are immutable. CompareExchange
				// installs the new list only if the field still holds the snapshot.
				PropertyChangingEventHandler handler = this.nwc;
				PropertyChangingEventHandler handler2;
				do
				{
					handler2 = handler;
					PropertyChangingEventHandler handler3 = (PropertyChangingEventHandler)Delegate.Combine(handler2, value);
					// CompareExchange returns the field's actual value, and the loop compares it
					// to the snapshot as object references rather than by delegate equality. For
					// example, two threads both take a snapshot of null, and the first installs A.
					// The second thread's exchange fails and returns A, so it retries and installs
					// A+B.
					handler = Interlocked.CompareExchange(ref this.nwc, handler3, handler2);
				}
				while ((object)handler != (object)handler2);
			}

			remove
			{
				// Removal uses the same retry scheme. Delegate.Remove drops the last occurrence of
				// the handler and leaves the list unchanged when the handler is absent. Removing
				// the only handler leaves the field null.
				PropertyChangingEventHandler handler = this.nwc;
				PropertyChangingEventHandler handler2;
				do
				{
					handler2 = handler;
					PropertyChangingEventHandler handler3 = (PropertyChangingEventHandler)Delegate.Remove(handler2, value);
					handler = Interlocked.CompareExchange(ref this.nwc, handler3, handler2);
				}
				while ((object)handler != (object)handler2);
			}
		}

		/// <summary>
		/// Raised after a property value has changed; handlers are combined and removed without locking.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				// PropertyChanged subscriptions are stored in nwd and use the same
				// compare-and-retry loop as PropertyChanging.
				PropertyChangedEventHandler handler = this.nwd;
				PropertyChangedEventHandler handler2;
				do
				{
					handler2 = handler;
					PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler)Delegate.Combine(handler2, value);
					handler = Interlocked.CompareExchange(ref this.nwd, handler3, handler2);
				}
				while ((object)handler != (object)handler2);
			}

			remove
			{
				// Removing a PropertyChanged handler retries until the exchange sees the snapshot
				// it started from.
				PropertyChangedEventHandler handler = this.nwd;
				PropertyChangedEventHandler handler2;
				do
				{
					handler2 = handler;
					PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler)Delegate.Remove(handler2, value);
					handler = Interlocked.CompareExchange(ref this.nwd, handler3, handler2);
				}
				while ((object)handler != (object)handler2);
			}
		}

		/// <summary />
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers this does nothing. Setters call it before storing, so a handler
			// can still read the old value through the getters.
			if ((this.nwc != null))
			{
				this.nwc(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary />
		protected virtual void SendPropertyChanged(String propertyName)
		{
			// A new args object is built for each call and carries the name passed by the setter.
			// Those names are string literals, so they must be updated by hand if a property is
			// renamed.
			if ((nwd != null))
			{
				nwd(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary />
		private void attach_EmployeePaymentSummary(PEmployeePaymentSummary entity)
		{
			// The EntitySet calls this when a payment summary is added. This row reports a pending
			// change, and the child's reference is then pointed back at this row.
			this.SendPropertyChanging();
			entity.EmployeePayrollDetails = this;
		}
		
		/// <summary />
		private void detach_EmployeePaymentSummary(PEmployeePaymentSummary entity)
		{
			// The EntitySet calls this on removal. The child's reference to this row is cleared
			// after the changing event.
			this.SendPropertyChanging();
			entity.EmployeePayrollDetails = null;
		}
		
		/// <summary />
		private void attach_EmployeePayrollCategoryRegisters(PEmployeePayrollCategoryRegisters entity)
		{
			// The EntitySet calls this when a category register is added, and the register's back
			// reference is set to this row.
			this.SendPropertyChanging();
			entity.EmployeePayrollDetails = this;
		}
		
		/// <summary />
		private void detach_EmployeePayrollCategoryRegisters(PEmployeePayrollCategoryRegisters entity)
		{
			// The EntitySet calls this when a category register is removed, and the register's
			// back reference is cleared.
			this.SendPropertyChanging();
			entity.EmployeePayrollDetails = null;
		}
		
		/// <summary />
		private void attach_EmployeePayrollDetailsLine(PEmployeePayrollDetailsLineBase entity)
		{
			// The EntitySet calls this when a line is added, whatever subclass of the line base it
			// is, and the line is linked to this row.
			this.SendPropertyChanging();
			entity.EmployeePayrollDetails = this;
		}
		
		/// <summary />
		private void detach_EmployeePayrollDetailsLine(PEmployeePayrollDetailsLineBase entity)
		{
			// The EntitySet calls this when a line is removed, and the line's link to this row is
			// cleared.
			this.SendPropertyChanging();
			entity.EmployeePayrollDetails = null;
		}
		
		/// <summary />
		private void attach_EmployeePayrollDetailsEntitlementAccrual(PEmployeePayrollDetailsEntitlementAccrual entity)
		{
			// The EntitySet calls this when an entitlement accrual is added, and the accrual's
			// back reference is set to this row.
			this.SendPropertyChanging();
			entity.EmployeePayrollDetails = this;
		}
		
		/// <summary />
		private void detach_EmployeePayrollDetailsEntitlementAccrual(PEmployeePayrollDetailsEntitlementAccrual entity)
		{
			// The EntitySet calls this when an entitlement accrual is removed, and the accrual's
			// back reference is cleared.
			this.SendPropertyChanging();
			entity.EmployeePayrollDetails = null;
		}
	}
}
#pragma warning restore 1591
