/*
 * Maps one row of the EmployeePayrollDetails table to an object for LINQ to SQL and reports each
 * change through INotifyPropertyChanging and INotifyPropertyChanged. Every setter follows the same
 * sequence: compare with the stored value, validate, raise PropertyChanging, write the field, then
 * raise PropertyChanged. Date setters reject values outside the SQL Server datetime range, and
 * decimal setters reject values that do not fit the column's precision and scale, in both cases by
 * throwing HuxleyDataException. Foreign-key id properties and their EntityRef-backed references
 * share the key fields and are kept in step. The four child EntitySets call back into attach and
 * detach methods that set each child's reference back to this record.
 */
#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// The type is Serializable, but the two events are excluded from serialization, so a
	/// deserialized copy starts with no subscribers.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="EmployeePayrollDetails")]
	[Serializable]
	public class PFEmployeePayrollDetails : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging
		/// event. Changing subscribers therefore learn only that this object is about to change,
		/// not which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field for the identity primary key. It stays 0 on a new object until an insert
		/// reads the generated value back.
		/// </summary>
		private int _RecordID;
		
		/// <summary>
		/// Row-version value supplied by the database; it is never set by application logic.
		/// </summary>
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		/// <summary>
		/// Nullable date fields hold null for an empty column; the setters range-check only
		/// non-null values.
		/// </summary>
		private System.Nullable<System.DateTime> _DateOfBirth;
		
		private int _Gender;
		
		private System.Nullable<System.DateTime> _StartDate;
		
		private int _EmploymentBasis;
		
		private int _EmploymentCategory;
		
		private int _EmploymentStatus;
		
		private int _PaySlipDelivery;
		
		private string _PaySlipEmail;
		
		private int _PayBasis;
		
		/// <summary>
		/// Decimal fields whose setters check the value against the column's declared precision and
		/// scale before storing it.
		/// </summary>
		private decimal _AnnualSalary;
		
		private decimal _HourlyRate;
		
		private int _PayFrequency;
		
		private decimal _WeeklyPayPeriodHours;
		
		private string _SuperannuationFundMembershipNumber;
		
		private string _TaxFileNumber;
		
		private decimal _WithholdingVariationRate;
		
		private decimal _TotalRebates;
		
		private decimal _ExtraTax;
		
		private decimal _BillingRate;
		
		private decimal _CostPerHour;
		
		private string _Memo;
		
		private bool _IsReportable;
		
		private string _ABNNumber;
		
		private System.Nullable<bool> _TaxablePaymentsReporting;
		
		private System.Nullable<System.Guid> _UID;
		
		private System.DateTime _LastModified;
		
		/// <summary>
		/// Raw foreign-key fields. Each one shares storage with the EntityRef declared below it,
		/// and the reference setters write these fields directly so no key-setter guard runs.
		/// </summary>
		private int _EmployeeId;
		
		private int _WagesExpenseAccountId;
		
		private System.Nullable<int> _EmploymentClassificationId;
		
		private System.Nullable<int> _SuperannuationFundId;
		
		private System.Nullable<int> _TaxTableId;
		
		private System.Nullable<int> _CategoryId;
		
		private System.Nullable<int> _TerminationDetailsId;
		
		/// <summary>
		/// A default EntityRef is neither loaded nor assigned, so HasLoadedOrAssignedValue is false
		/// until a reference is assigned or loaded. Until then, the matching id property can be set
		/// freely.
		/// </summary>
		private EntityRef<PFCard> _Card;
		
		private EntityRef<PFAccount> _Account;
		
		private EntityRef<PFEmploymentClassification> _EmploymentClassification;
		
		private EntityRef<PFSuperannuationFund> _SuperannuationFund;
		
		private EntityRef<PFTaxTable> _TaxTable;
		
		private EntityRef<PFCategory> _Category;
		
		private EntityRef<PFEmployeeTerminationDetails> _EmployeeTerminationDetails;
		
		/// <summary>
		/// Collections of child rows whose EmployeePayrollDetailsId points at this record's
		/// RecordID.
		/// </summary>
		private EntitySet<PFEmployeePaymentSummary> _EmployeePaymentSummary;
		
		private EntitySet<PFEmployeePayrollCategoryRegisters> _EmployeePayrollCategoryRegisters;

		private EntitySet<PFEmployeePayrollDetailsLine> _EmployeePayrollDetailsLine;

		private EntitySet<PFEmployeePayrollDetailsEntitlementAccrual> _EmployeePayrollDetailsEntitlementAccrual;

		/// <summary>
		/// The EntityRefs start empty. Each EntitySet receives an attach and a detach callback, so
		/// adding a child to or removing it from a collection also sets or clears that child's back
		/// reference.
		/// </summary>
		public PFEmployeePayrollDetails()
		{
			this._Card = default(EntityRef<PFCard>);
			this._Account = default(EntityRef<PFAccount>);
			this._EmploymentClassification = default(EntityRef<PFEmploymentClassification>);
			this._SuperannuationFund = default(EntityRef<PFSuperannuationFund>);
			this._TaxTable = default(EntityRef<PFTaxTable>);
			this._Category = default(EntityRef<PFCategory>);
			this._EmployeeTerminationDetails = default(EntityRef<PFEmployeeTerminationDetails>);
			this._EmployeePaymentSummary = new EntitySet<PFEmployeePaymentSummary>(new Action<PFEmployeePaymentSummary>(this.attach_EmployeePaymentSummary), new Action<PFEmployeePaymentSummary>(this.detach_EmployeePaymentSummary));
			this._EmployeePayrollCategoryRegisters = new EntitySet<PFEmployeePayrollCategoryRegisters>(new Action<PFEmployeePayrollCategoryRegisters>(this.attach_EmployeePayrollCategoryRegisters), new Action<PFEmployeePayrollCategoryRegisters>(this.detach_EmployeePayrollCategoryRegisters));
			this._EmployeePayrollDetailsLine = new EntitySet<PFEmployeePayrollDetailsLine>(new Action<PFEmployeePayrollDetailsLine>(this.attach_EmployeePayrollDetailsLine), new Action<PFEmployeePayrollDetailsLine>(this.detach_EmployeePayrollDetailsLine));
			this._EmployeePayrollDetailsEntitlementAccrual = new EntitySet<PFEmployeePayrollDetailsEntitlementAccrual>(new Action<PFEmployeePayrollDetailsEntitlementAccrual>(this.attach_EmployeePayrollDetailsEntitlementAccrual), new Action<PFEmployeePayrollDetailsEntitlementAccrual>(this.detach_EmployeePayrollDetailsEntitlementAccrual));			
		}

		/// <summary>
		/// AutoSync.OnInsert reads the database-generated identity back into RecordID after an
		/// insert, and UpdateCheck.Never keeps it out of the optimistic concurrency WHERE clause.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				// Assigning the value already stored does nothing and raises no events, so no
				// change is recorded.
				if ((this._RecordID != value))
				{
					// Raising PropertyChanging before the write lets a tracking DataContext
					// capture the original values before the field changes.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}

		/// <summary>
		/// IsVersion marks this rowversion as the concurrency token. AutoSync.Always re-reads it
		/// after every insert and update, so the object always carries the database's current
		/// value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public global::System.Data.Linq.Binary ChangeCtr
		{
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

		/// <summary>
		/// Null is accepted and stored as an empty column. A non-null value outside the SqlDateTime
		/// range is rejected before any event is raised.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateOfBirth", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> DateOfBirth
		{
			get
			{
				return this._DateOfBirth;
			}
			set
			{
				if ((this._DateOfBirth != value))
				{
					if ((value != null))
					{
						// The bounds are the smallest and largest values SQL Server datetime can
						// hold. For example, default(DateTime) lies below the minimum and is
						// rejected here.
						if (((value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) 
									|| (value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)))
						{
							// The rejected value is passed in the exception arguments, and the
							// field and events are left untouched.
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ERR_InvalidParam, "Invalid Date", new object[] {
									value});
						}
					}
					this.SendPropertyChanging();
					this._DateOfBirth = value;
					this.SendPropertyChanged("DateOfBirth");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Gender", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int Gender
		{
			get
			{
				return this._Gender;
			}
			set
			{
				if ((this._Gender != value))
				{
					this.SendPropertyChanging();
					this._Gender = value;
					this.SendPropertyChanged("Gender");
				}
			}
		}

		/// <summary>
		/// Same null handling and range check as DateOfBirth.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> StartDate
		{
			get
			{
				return this._StartDate;
			}
			set
			{
				if ((this._StartDate != value))
				{
					if ((value != null))
					{
						if (((value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value) 
									|| (value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)))
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ERR_InvalidParam, "Invalid Date", new object[] {
									value});
						}
					}
					this.SendPropertyChanging();
					this._StartDate = value;
					this.SendPropertyChanged("StartDate");
				}
			}
		}

		/// <summary>
		/// Plain int column with no validation in the setter; any int value is stored and reported
		/// as changed.
		/// </summary>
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

		/// <summary>
		/// String comparison with != is by content, so assigning an equal string held in a
		/// different instance raises no events. Null is allowed because the column is nullable.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaySlipEmail", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string PaySlipEmail
		{
			get
			{
				return this._PaySlipEmail;
			}
			set
			{
				if ((this._PaySlipEmail != value))
				{
					this.SendPropertyChanging();
					this._PaySlipEmail = value;
					this.SendPropertyChanged("PaySlipEmail");
				}
			}
		}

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

		/// <summary>
		/// Not-null decimal column with precision 19 and scale 3, which leaves 16 digits before the
		/// decimal point.
		/// </summary>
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
                    // The converted SqlDecimal is discarded, so the call serves only as a fit
                    // check and the caller's value is stored as given. A value such as
                    // 10,000,000,000,000,000, which has 17 integer digits, cannot convert and is
                    // rejected.
                    try
                    {
                        global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception __ex__)
                    {
                        // Any failure from the conversion is rethrown as HuxleyDataException with
                        // ERR_InvalidParam, keeping the original exception inside it. The field is
                        // not written.
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ERR_InvalidParam, __ex__);
                    }
					this.SendPropertyChanging();
					this._AnnualSalary = value;
					this.SendPropertyChanged("AnnualSalary");
				}
			}
		}

		/// <summary>
		/// Scale 6 leaves 13 integer digits, so 10,000,000,000,000 is rejected while
		/// 9,999,999,999,999.999999 fits.
		/// </summary>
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
                    try
                    {
                        global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception __ex__)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ERR_InvalidParam, __ex__);
                    }
					this.SendPropertyChanging();
					this._HourlyRate = value;
					this.SendPropertyChanged("HourlyRate");
				}
			}
		}

		/// <summary>
		/// Int column accepted without a range check.
		/// </summary>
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

		/// <summary>
		/// Checked against precision 19 and scale 3, with the same fit rule as AnnualSalary.
		/// </summary>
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
                    try
                    {
                        global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception __ex__)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ERR_InvalidParam, __ex__);
                    }
					this.SendPropertyChanging();
					this._WeeklyPayPeriodHours = value;
					this.SendPropertyChanged("WeeklyPayPeriodHours");
				}
			}
		}

		/// <summary>
		/// Nullable text column with no setter validation beyond the change comparison.
		/// </summary>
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

		/// <summary>
		/// Checked against precision 19 and scale 6, which allows 13 integer digits.
		/// </summary>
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
                    try
                    {
                        global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception __ex__)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ERR_InvalidParam, __ex__);
                    }
					this.SendPropertyChanging();
					this._WithholdingVariationRate = value;
					this.SendPropertyChanged("WithholdingVariationRate");
				}
			}
		}

		/// <summary>
		/// Checked against precision 19 and scale 3.
		/// </summary>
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
                    try
                    {
                        global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception __ex__)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ERR_InvalidParam, __ex__);
                    }
					this.SendPropertyChanging();
					this._TotalRebates = value;
					this.SendPropertyChanged("TotalRebates");
				}
			}
		}

		/// <summary>
		/// Checked against precision 19 and scale 3.
		/// </summary>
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
                    try
                    {
                        global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 3);
                    }
                    catch (Exception __ex__)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ERR_InvalidParam, __ex__);
                    }
					this.SendPropertyChanging();
					this._ExtraTax = value;
					this.SendPropertyChanged("ExtraTax");
				}
			}
		}

		/// <summary>
		/// Checked against precision 19 and scale 6.
		/// </summary>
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
                    try
                    {
                        global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception __ex__)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ERR_InvalidParam, __ex__);
                    }
					this.SendPropertyChanging();
					this._BillingRate = value;
					this.SendPropertyChanged("BillingRate");
				}
			}
		}

		/// <summary>
		/// Checked against precision 19 and scale 6, the same as BillingRate.
		/// </summary>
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
                    try
                    {
                        global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception __ex__)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ERR_InvalidParam, __ex__);
                    }
					this.SendPropertyChanging();
					this._CostPerHour = value;
					this.SendPropertyChanged("CostPerHour");
				}
			}
		}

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

		/// <summary>
		/// Not-null bit column; the setter raises events only when the flag actually flips.
		/// </summary>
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

		/// <summary>
		/// Three states: null, false and true. The lifted != operator treats null as different from
		/// false, so switching between them raises events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxablePaymentsReporting", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<bool> TaxablePaymentsReporting
		{
			get
			{
				return this._TaxablePaymentsReporting;
			}
			set
			{
				if ((this._TaxablePaymentsReporting != value))
				{
					this.SendPropertyChanging();
					this._TaxablePaymentsReporting = value;
					this.SendPropertyChanged("TaxablePaymentsReporting");
				}
			}
		}

		/// <summary>
		/// Nullable Guid column. Null and any Guid value are accepted, and null differs from every
		/// Guid in the comparison.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.Guid> UID
		{
			get
			{
				return this._UID;
			}
			set
			{
				if ((this._UID != value))
				{
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
				}
			}
		}

		/// <summary>
		/// Unlike the other two date columns this one is not nullable, so every assigned value is
		/// range-checked.
		/// </summary>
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
                    // The check runs only after the != test passes. Assigning default(DateTime) to
                    // an object whose field is still default therefore returns early without
                    // throwing.
                    if (((value < System.Data.SqlTypes.SqlDateTime.MinValue.Value)
                                || (value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)))
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ERR_InvalidParam, "Invalid Date", new object[] {value});
                    }

					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}

		/// <summary>
		/// Foreign key to PFCard.RecordID, also set by the Card setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeeId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmployeeId
		{
			get
			{
				return this._EmployeeId;
			}
			set
			{
				if ((this._EmployeeId != value))
				{
					// Once Card is loaded or assigned, the key can no longer be changed on its
					// own; assign a different Card instead. Assigning the key's current value
					// still passes, because the equality test comes first.
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EmployeeId = value;
					this.SendPropertyChanged("EmployeeId");
				}
			}
		}

		/// <summary>
		/// Foreign key to PFAccount.RecordID. It is locked once Account is loaded or assigned.
		/// </summary>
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
					if (this._Account.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._WagesExpenseAccountId = value;
					this.SendPropertyChanged("WagesExpenseAccountId");
				}
			}
		}

		/// <summary>
		/// Nullable foreign key to PFEmploymentClassification, which null clears. It is locked once
		/// that reference is loaded or assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmploymentClassificationId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> EmploymentClassificationId
		{
			get
			{
				return this._EmploymentClassificationId;
			}
			set
			{
				if ((this._EmploymentClassificationId != value))
				{
					if (this._EmploymentClassification.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EmploymentClassificationId = value;
					this.SendPropertyChanged("EmploymentClassificationId");
				}
			}
		}

		/// <summary>
		/// Nullable foreign key to PFSuperannuationFund, guarded the same way.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SuperannuationFundId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> SuperannuationFundId
		{
			get
			{
				return this._SuperannuationFundId;
			}
			set
			{
				if ((this._SuperannuationFundId != value))
				{
					if (this._SuperannuationFund.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SuperannuationFundId = value;
					this.SendPropertyChanged("SuperannuationFundId");
				}
			}
		}

		/// <summary>
		/// Nullable foreign key to PFTaxTable, guarded the same way.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxTableId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> TaxTableId
		{
			get
			{
				return this._TaxTableId;
			}
			set
			{
				if ((this._TaxTableId != value))
				{
					if (this._TaxTable.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TaxTableId = value;
					this.SendPropertyChanged("TaxTableId");
				}
			}
		}

		/// <summary>
		/// Nullable foreign key to PFCategory, guarded the same way.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CategoryId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> CategoryId
		{
			get
			{
				return this._CategoryId;
			}
			set
			{
				if ((this._CategoryId != value))
				{
					if (this._Category.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CategoryId = value;
					this.SendPropertyChanged("CategoryId");
				}
			}
		}

		/// <summary>
		/// Nullable foreign key to PFEmployeeTerminationDetails, guarded by that reference rather
		/// than by a field of matching name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TerminationDetailsId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> TerminationDetailsId
		{
			get
			{
				return this._TerminationDetailsId;
			}
			set
			{
				if ((this._TerminationDetailsId != value))
				{
					if (this._EmployeeTerminationDetails.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TerminationDetailsId = value;
					this.SendPropertyChanged("TerminationDetailsId");
				}
			}
		}

		/// <summary>
		/// Reference side of EmployeeId. Setting it updates the EmployeeId field and both cards'
		/// EmployeePayrollDetails collections.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetails_Card", Storage="_Card", ThisKey="EmployeeId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PFCard previousValue = this._Card.Entity;
				// The second test lets an assignment run on a reference that has never been loaded
				// or assigned, even when the new value equals the current one. That assignment
				// marks the reference as assigned and locks EmployeeId.
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The reference is cleared before the old card's collection is told, so a
					// reentrant call that sets this property to null finds null already stored and
					// the reference assigned, and so does nothing.
					if ((previousValue != null))
					{
						this._Card.Entity = null;
						previousValue.EmployeePayrollDetails.Remove(this);
					}
					// The new card is stored before it is added to the card's collection, so a
					// reentrant call that sets this property to the same card finds nothing to
					// change.
					this._Card.Entity = value;
					if ((value != null))
					{
						value.EmployeePayrollDetails.Add(this);
						// The key is copied from the card's RecordID. If the card is new and
						// unsaved, that RecordID is still 0.
						this._EmployeeId = value.RecordID;
					}
					else
					{
						// Removing the card resets the non-nullable key to 0 rather than to null.
						this._EmployeeId = default(int);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}

		/// <summary>
		/// Reference side of WagesExpenseAccountId, following the same unlink, link and key-copy
		/// sequence as Card.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetails_Account", Storage="_Account", ThisKey="WagesExpenseAccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PFAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PFAccount previousValue = this._Account.Entity;
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Account.Entity = null;
						previousValue.EmployeePayrollDetails.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.EmployeePayrollDetails.Add(this);
						this._WagesExpenseAccountId = value.RecordID;
					}
					else
					{
						// With no account assigned, the non-nullable key falls back to 0.
						this._WagesExpenseAccountId = default(int);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}

		/// <summary>
		/// Reference side of EmploymentClassificationId. Because the key is nullable, assigning
		/// null clears it to null instead of 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetails_EmploymentClassification", Storage="_EmploymentClassification", ThisKey="EmploymentClassificationId", OtherKey="RecordID", IsForeignKey=true)]
		public PFEmploymentClassification EmploymentClassification
		{
			get
			{
				return this._EmploymentClassification.Entity;
			}
			set
			{
				PFEmploymentClassification previousValue = this._EmploymentClassification.Entity;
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

		/// <summary>
		/// Reference side of SuperannuationFundId. Null clears the key to null.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetails_SuperannuationFund", Storage="_SuperannuationFund", ThisKey="SuperannuationFundId", OtherKey="RecordID", IsForeignKey=true)]
		public PFSuperannuationFund SuperannuationFund
		{
			get
			{
				return this._SuperannuationFund.Entity;
			}
			set
			{
				PFSuperannuationFund previousValue = this._SuperannuationFund.Entity;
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

		/// <summary>
		/// Reference side of TaxTableId. Null clears the key to null.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetails_TaxTable", Storage="_TaxTable", ThisKey="TaxTableId", OtherKey="RecordID", IsForeignKey=true)]
		public PFTaxTable TaxTable
		{
			get
			{
				return this._TaxTable.Entity;
			}
			set
			{
				PFTaxTable previousValue = this._TaxTable.Entity;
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

		/// <summary>
		/// Reference side of CategoryId. Null clears the key to null.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetails_Category", Storage="_Category", ThisKey="CategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCategory Category
		{
			get
			{
				return this._Category.Entity;
			}
			set
			{
				PFCategory previousValue = this._Category.Entity;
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

		/// <summary>
		/// Reference side of TerminationDetailsId. The key is matched against the RecordId property
		/// of PFEmployeeTerminationDetails, which is also the value copied below.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetails_EmployeeTerminationDetails", Storage="_EmployeeTerminationDetails", ThisKey="TerminationDetailsId", OtherKey="RecordId", IsForeignKey=true)]
		public PFEmployeeTerminationDetails EmployeeTerminationDetails
		{
			get
			{
				return this._EmployeeTerminationDetails.Entity;
			}
			set
			{
				PFEmployeeTerminationDetails previousValue = this._EmployeeTerminationDetails.Entity;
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

		/// <summary>
		/// Child summaries whose EmployeePayrollDetailsId equals this record's RecordID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentSummary_EmployeePayrollDetails", Storage="_EmployeePaymentSummary", ThisKey="RecordID", OtherKey="EmployeePayrollDetailsId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePaymentSummary> EmployeePaymentSummary
		{
			get
			{
				return this._EmployeePaymentSummary;
			}
			set
			{
				// Assign replaces the whole contents. Each removed child goes through the detach
				// callback and each added child through the attach callback, so their back
				// references stay consistent.
				this._EmployeePaymentSummary.Assign(value);
			}
		}

		/// <summary>
		/// Child category-register rows keyed on EmployeePayrollDetailsId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollCategoryRegisters_EmployeePayrollDetails", Storage="_EmployeePayrollCategoryRegisters", ThisKey="RecordID", OtherKey="EmployeePayrollDetailsId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePayrollCategoryRegisters> EmployeePayrollCategoryRegisters
		{
			get
			{
				return this._EmployeePayrollCategoryRegisters;
			}
			set
			{
				this._EmployeePayrollCategoryRegisters.Assign(value);
			}
		}

		/// <summary>
		/// Child detail lines keyed on EmployeePayrollDetailsId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetailsLine_EmployeePayrollDetails", Storage="_EmployeePayrollDetailsLine", ThisKey="RecordID", OtherKey="EmployeePayrollDetailsId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePayrollDetailsLine> EmployeePayrollDetailsLine
		{
			get
			{
				return this._EmployeePayrollDetailsLine;
			}
			set
			{
				this._EmployeePayrollDetailsLine.Assign(value);
			}
		}

		/// <summary>
		/// Child entitlement-accrual rows keyed on EmployeePayrollDetailsId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetailsEntitlementAccrual_EmployeePayrollDetails", Storage="_EmployeePayrollDetailsEntitlementAccrual", ThisKey="RecordID", OtherKey="EmployeePayrollDetailsId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePayrollDetailsEntitlementAccrual> EmployeePayrollDetailsEntitlementAccrual
		{
			get
			{
				return this._EmployeePayrollDetailsEntitlementAccrual;
			}
			set
			{
				this._EmployeePayrollDetailsEntitlementAccrual.Assign(value);
			}
		}

		/// <summary>
		/// Field-targeted NonSerialized keeps the event's delegate list, and with it every
		/// subscriber, out of serialized data.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called by every setter and callback before a value changes. It is virtual so that
		/// subclasses can change how notification is raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this event carries the changed property's name, with new
		/// arguments allocated on each call.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a summary is added to this record's collection. It signals a change on this
		/// object, then points the child's reference here.
		/// </summary>
		private void attach_EmployeePaymentSummary(PFEmployeePaymentSummary entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePayrollDetails = this;
		}
		
		/// <summary>
		/// Runs when a summary is removed. It signals a change on this object, then clears the
		/// child's reference to this record.
		/// </summary>
		private void detach_EmployeePaymentSummary(PFEmployeePaymentSummary entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePayrollDetails = null;
		}
		
		/// <summary>
		/// Attach callback for category registers; same sequence as the summary callback.
		/// </summary>
		private void attach_EmployeePayrollCategoryRegisters(PFEmployeePayrollCategoryRegisters entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePayrollDetails = this;
		}
		
		/// <summary>
		/// Detach callback for category registers; it clears the child's reference to this record.
		/// </summary>
		private void detach_EmployeePayrollCategoryRegisters(PFEmployeePayrollCategoryRegisters entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePayrollDetails = null;
		}

		/// <summary>
		/// Attach callback for detail lines; it points the child's reference at this record.
		/// </summary>
		private void attach_EmployeePayrollDetailsLine(PFEmployeePayrollDetailsLine entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePayrollDetails = this;
		}

		/// <summary>
		/// Detach callback for detail lines; it clears the child's reference to this record.
		/// </summary>
		private void detach_EmployeePayrollDetailsLine(PFEmployeePayrollDetailsLine entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePayrollDetails = null;
		}

		/// <summary>
		/// Attach callback for entitlement accruals; it points the child's reference at this
		/// record.
		/// </summary>
		private void attach_EmployeePayrollDetailsEntitlementAccrual(PFEmployeePayrollDetailsEntitlementAccrual entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePayrollDetails = this;
		}

		/// <summary>
		/// Detach callback for entitlement accruals; it clears the child's reference to this
		/// record.
		/// </summary>
		private void detach_EmployeePayrollDetailsEntitlementAccrual(PFEmployeePayrollDetailsEntitlementAccrual entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePayrollDetails = null;
		}
	}
}
#pragma warning restore 1591
