/*
 * Maps one row of the PayrollCategory table to an object for LINQ to SQL. It holds the scalar
 * columns, four outgoing references (two to accounts, two back to other payroll categories) and
 * many collections of rows whose foreign keys point at this category. Each scalar column setter
 * compares the new value with the stored one and, only on a change, raises PropertyChanging,
 * writes the field and raises PropertyChanged. Decimal and date setters first check the value
 * against the SQL column's limits and throw the program's invalid-input exception when it does not
 * fit. The reference setters and the private attach and detach callbacks keep both ends of each
 * association and the matching foreign-key fields in step.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/* --Auto Generated Code --*/
	[Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="PayrollCategory")]
	public class PFPayrollCategory : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Every PropertyChanging notification shares this one instance. Its empty property name
		/// says only that some property on this object is about to change, and reusing a static
		/// instance avoids allocating arguments on each edit. PropertyChanged, by contrast, gets
		/// fresh arguments carrying the real property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Each column's Storage setting names one of these backing fields. When LINQ to SQL
		/// materializes a row it writes the fields directly, so no setter validation or
		/// notification runs then. Only assignments made through the public properties are checked
		/// and reported.
		/// </summary>
		private int _RecordID;
		
		/// <summary>
		/// Holds the rowversion the database issues for the row. It is treated as opaque bytes and
		/// is never computed in this class.
		/// </summary>
		private System.Data.Linq.Binary _ChangeCtr;
		
		private int _Type;
		
		private string _Description;
		
		private bool _IsSystem;
		
		private System.Nullable<System.Guid> _UID;
		
		private System.DateTime _LastModified;
		
		private int _StpCategory;

		private string _GroupCalculatorKey;
		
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
		
		private System.Nullable<int> _ContributionBasis;
		
		private System.Nullable<int> _AccountId;
		
		private System.Nullable<int> _CalculationBasisPayrollCategoryId;
		
		private System.Nullable<int> _LimitPayrollCategoryId;
		
		private System.Nullable<int> _ExpenseAccountId;
		
		/// <summary>
		/// Single-valued references that sit behind the four foreign keys. A default EntityRef has
		/// nothing loaded or assigned, and that is the state the foreign-key id setters test before
		/// they allow a direct id change.
		/// </summary>
		private EntityRef<PFAccount> _Account;
		
		private EntityRef<PFPayrollCategory> _CalculationBasisPayrollCategory;
		
		private EntityRef<PFPayrollCategory> _LimitPayrollCategory;
		
		private EntityRef<PFAccount> _ExpenseAccount;
		
		/// <summary>
		/// Collections of rows, in other tables or in this one, whose foreign key holds this
		/// category's RecordID. The constructor creates each one with attach and detach callbacks,
		/// so adding or removing a member also sets or clears that member's back-reference.
		/// </summary>
		private EntitySet<PFExemptPayrollCategoryMap> _ExemptPayrollCategoryMap;

		/// <summary>
		/// Inverse side of CalculationBasisPayrollCategory: the categories whose calculation basis
		/// is this one.
		/// </summary>
		private EntitySet<PFPayrollCategory> _PayrollCategory_PayrollCategory;

		/// <summary>
		/// Inverse side of LimitPayrollCategory: the categories whose limit refers to this one.
		/// </summary>
		private EntitySet<PFPayrollCategory> _PayrollCategory_PayrollCategory1;
		
		private EntitySet<PFActivitySlip> _ActivitySlip;
		
		private EntitySet<PFBusinessEventLine> _BusinessEventLine;
		
		private EntitySet<PFEmployeePaymentEventLine> _EmployeePaymentEventLine;
		
		/// <summary>
		/// Payment event lines linked through EntitlementPayrollCategoryId rather than
		/// PayrollCategoryId. The join column is the only thing that separates this set from
		/// _EmployeePaymentEventLine.
		/// </summary>
		private EntitySet<PFEmployeePaymentEventLine> _Record;
		
		private EntitySet<PFEmployeePaymentTemplateLine> _EmployeePaymentTemplateLine;
		
		/// <summary>
		/// Template lines linked through EntitlementPayrollCategoryId, kept apart from those in
		/// _EmployeePaymentTemplateLine.
		/// </summary>
		private EntitySet<PFEmployeePaymentTemplateLine> _EmployeePaymentTemplateLine_PayrollCategory1;
		
		private EntitySet<PFEmployeePayrollCategoryRegisters> _EmployeePayrollCategoryRegisters;
		
		private EntitySet<PFEmployeePayrollDetailsEntitlementAccrual> _EmployeePayrollDetailsEntitlementAccrual;
		
		private EntitySet<PFEmployeePayrollHistoryPayrollCategory> _EmployeePayrollHistoryPayrollCategory;
		
		private EntitySet<PFExemptPayrollCategoryMap> _ExemptPayrollCategoryMap_PayrollCategory1;
		
		private EntitySet<PFReportablePaymentSummaryFieldPayrollCategoryMap> _ReportablePaymentSummaryFieldPayrollCategoryMap;
		
		private EntitySet<PFStatePayrollTaxPayrollCategory> _StatePayrollTaxPayrollCategory;
		
		private EntitySet<PFTimesheetEntry> _TimesheetEntry;

		private EntitySet<PFGroupPayrollCategoryMap> _GroupPayrollCategoryMap;

		private EntitySet<PFGroupPayrollCategoryMap> _GroupPayrollCategoryMap_PayrollCategory1;

		private EntitySet<PFEmployeePayrollDetailsLine> _EmployeePayrollDetailsLine;

		private EntitySet<PFLinkedPayrollCategoryMap> _LinkedPayrollCategoryMap;

		private EntitySet<PFLinkedPayrollCategoryMap> _LinkedPayrollCategoryMap_PayrollCategory1;

		
		/// <summary>
		/// The getters return the collection fields without null checks, so every collection must
		/// be built here. The references are only reset to their default, unloaded state.
		/// </summary>
		public PFPayrollCategory()
		{
			// default(EntityRef) reports HasLoadedOrAssignedValue as false. A fresh object
			// therefore lets its foreign-key ids be set directly until a reference is assigned.
			this._Account = default(EntityRef<PFAccount>);
			this._CalculationBasisPayrollCategory = default(EntityRef<PFPayrollCategory>);
			this._LimitPayrollCategory = default(EntityRef<PFPayrollCategory>);
			this._ExpenseAccount = default(EntityRef<PFAccount>);
			// EntitySet invokes the first delegate when a member is added and the second when one
			// is removed. Each callback writes this object, or null, into the member's matching
			// reference property.
			this._ExemptPayrollCategoryMap = new EntitySet<PFExemptPayrollCategoryMap>(new Action<PFExemptPayrollCategoryMap>(this.attach_ExemptPayrollCategoryMap), new Action<PFExemptPayrollCategoryMap>(this.detach_ExemptPayrollCategoryMap));
			this._PayrollCategory_PayrollCategory = new EntitySet<PFPayrollCategory>(new Action<PFPayrollCategory>(this.attach_PayrollCategory_PayrollCategory), new Action<PFPayrollCategory>(this.detach_PayrollCategory_PayrollCategory));
			this._PayrollCategory_PayrollCategory1 = new EntitySet<PFPayrollCategory>(new Action<PFPayrollCategory>(this.attach_PayrollCategory_PayrollCategory1), new Action<PFPayrollCategory>(this.detach_PayrollCategory_PayrollCategory1));
			this._ActivitySlip = new EntitySet<PFActivitySlip>(new Action<PFActivitySlip>(this.attach_ActivitySlip), new Action<PFActivitySlip>(this.detach_ActivitySlip));
			this._BusinessEventLine = new EntitySet<PFBusinessEventLine>(new Action<PFBusinessEventLine>(this.attach_BusinessEventLine), new Action<PFBusinessEventLine>(this.detach_BusinessEventLine));
			this._EmployeePaymentEventLine = new EntitySet<PFEmployeePaymentEventLine>(new Action<PFEmployeePaymentEventLine>(this.attach_EmployeePaymentEventLine), new Action<PFEmployeePaymentEventLine>(this.detach_EmployeePaymentEventLine));
			this._Record = new EntitySet<PFEmployeePaymentEventLine>(new Action<PFEmployeePaymentEventLine>(this.attach_Record), new Action<PFEmployeePaymentEventLine>(this.detach_Record));
			this._EmployeePaymentTemplateLine = new EntitySet<PFEmployeePaymentTemplateLine>(new Action<PFEmployeePaymentTemplateLine>(this.attach_EmployeePaymentTemplateLine), new Action<PFEmployeePaymentTemplateLine>(this.detach_EmployeePaymentTemplateLine));
			this._EmployeePaymentTemplateLine_PayrollCategory1 = new EntitySet<PFEmployeePaymentTemplateLine>(new Action<PFEmployeePaymentTemplateLine>(this.attach_EmployeePaymentTemplateLine_PayrollCategory1), new Action<PFEmployeePaymentTemplateLine>(this.detach_EmployeePaymentTemplateLine_PayrollCategory1));
			this._EmployeePayrollCategoryRegisters = new EntitySet<PFEmployeePayrollCategoryRegisters>(new Action<PFEmployeePayrollCategoryRegisters>(this.attach_EmployeePayrollCategoryRegisters), new Action<PFEmployeePayrollCategoryRegisters>(this.detach_EmployeePayrollCategoryRegisters));
			this._EmployeePayrollDetailsEntitlementAccrual = new EntitySet<PFEmployeePayrollDetailsEntitlementAccrual>(new Action<PFEmployeePayrollDetailsEntitlementAccrual>(this.attach_EmployeePayrollDetailsEntitlementAccrual), new Action<PFEmployeePayrollDetailsEntitlementAccrual>(this.detach_EmployeePayrollDetailsEntitlementAccrual));
			this._EmployeePayrollHistoryPayrollCategory = new EntitySet<PFEmployeePayrollHistoryPayrollCategory>(new Action<PFEmployeePayrollHistoryPayrollCategory>(this.attach_EmployeePayrollHistoryPayrollCategory), new Action<PFEmployeePayrollHistoryPayrollCategory>(this.detach_EmployeePayrollHistoryPayrollCategory));
			this._ExemptPayrollCategoryMap_PayrollCategory1 = new EntitySet<PFExemptPayrollCategoryMap>(new Action<PFExemptPayrollCategoryMap>(this.attach_ExemptPayrollCategoryMap_PayrollCategory1), new Action<PFExemptPayrollCategoryMap>(this.detach_ExemptPayrollCategoryMap_PayrollCategory1));
			this._ReportablePaymentSummaryFieldPayrollCategoryMap = new EntitySet<PFReportablePaymentSummaryFieldPayrollCategoryMap>(new Action<PFReportablePaymentSummaryFieldPayrollCategoryMap>(this.attach_ReportablePaymentSummaryFieldPayrollCategoryMap), new Action<PFReportablePaymentSummaryFieldPayrollCategoryMap>(this.detach_ReportablePaymentSummaryFieldPayrollCategoryMap));
			this._StatePayrollTaxPayrollCategory = new EntitySet<PFStatePayrollTaxPayrollCategory>(new Action<PFStatePayrollTaxPayrollCategory>(this.attach_StatePayrollTaxPayrollCategory), new Action<PFStatePayrollTaxPayrollCategory>(this.detach_StatePayrollTaxPayrollCategory));
			this._TimesheetEntry = new EntitySet<PFTimesheetEntry>(new Action<PFTimesheetEntry>(this.attach_TimesheetEntry), new Action<PFTimesheetEntry>(this.detach_TimesheetEntry));
			this._GroupPayrollCategoryMap = new EntitySet<PFGroupPayrollCategoryMap>(new Action<PFGroupPayrollCategoryMap>(this.attach_GroupPayrollCategoryMap), new Action<PFGroupPayrollCategoryMap>(this.detach_GroupPayrollCategoryMap));
			this._GroupPayrollCategoryMap_PayrollCategory1 = new EntitySet<PFGroupPayrollCategoryMap>(new Action<PFGroupPayrollCategoryMap>(this.attach_GroupPayrollCategoryMap_PayrollCategory1), new Action<PFGroupPayrollCategoryMap>(this.detach_GroupPayrollCategoryMap_PayrollCategory1));
			this._EmployeePayrollDetailsLine = new EntitySet<PFEmployeePayrollDetailsLine>(new Action<PFEmployeePayrollDetailsLine>(this.attach_EmployeePayrollDetailsLine), new Action<PFEmployeePayrollDetailsLine>(this.detach_EmployeePayrollDetailsLine));
			this._LinkedPayrollCategoryMap = new EntitySet<PFLinkedPayrollCategoryMap>(new Action<PFLinkedPayrollCategoryMap>(this.attach_LinkedPayrollCategoryMap), new Action<PFLinkedPayrollCategoryMap>(this.detach_LinkedPayrollCategoryMap));
			this._LinkedPayrollCategoryMap_PayrollCategory1 = new EntitySet<PFLinkedPayrollCategoryMap>(new Action<PFLinkedPayrollCategoryMap>(this.attach_LinkedPayrollCategoryMap_PayrollCategory1), new Action<PFLinkedPayrollCategoryMap>(this.detach_LinkedPayrollCategoryMap_PayrollCategory1));
		}
		
		/// <summary>
		/// Identity primary key generated by the database. With AutoSync.OnInsert it is read back
		/// only after an insert, so a new, unsaved object reports 0. Anything that copies RecordID
		/// before the insert gets that 0.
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
				// Assigning the value already stored is a no-op: no notification fires and the
				// change tracker records nothing to save.
				if ((this._RecordID != value))
				{
					// PropertyChanging is raised before the field is written. A DataContext
					// listening for it can then copy the original values before the first
					// modification; reversing the order would hand it the new value as the
					// original.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// Row version used for optimistic concurrency. IsVersion makes it the conflict check,
		/// which is why every other column uses UpdateCheck.Never. AutoSync.Always reloads it after
		/// each insert or update of the row, so any value set through this property is replaced
		/// after the next submit that writes the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary ChangeCtr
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
		/// Required int column. The setter accepts any int, and only the equality guard decides
		/// whether a change is recorded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				if ((this._Type != value))
				{
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
				}
			}
		}
		
		/// <summary>
		/// Nullable text column. Null and the empty string compare as different, so switching
		/// between them counts as a change and raises both notifications.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		/// <summary>
		/// Non-nullable bit. Unlike the Nullable&lt;bool&gt; columns further down it cannot express
		/// an unset state, and a new object starts as false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsSystem", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsSystem
		{
			get
			{
				return this._IsSystem;
			}
			set
			{
				if ((this._IsSystem != value))
				{
					this.SendPropertyChanging();
					this._IsSystem = value;
					this.SendPropertyChanged("IsSystem");
				}
			}
		}
		
		/// <summary>
		/// Comparison is lifted over Nullable&lt;Guid&gt;: null to null is no change, while null to
		/// any Guid value is a change.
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
		/// Date column restricted to the range of SQL Server's datetime type, which is checked
		/// before any notification.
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
				// The equality guard runs before the range check. Assigning DateTime.MinValue to a
				// new object, whose field already holds that default, therefore changes nothing
				// and does not throw.
				if ((this._LastModified != value))
				{
					// SqlDateTime.MinValue lies far later than DateTime.MinValue, so
					// default(DateTime) and other very early dates are rejected here. The
					// exception carries the rejected value.
					if (value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.InvalidInput, "Invalid Date", value);

					// Notification happens only after the check succeeds. A rejected date leaves
					// both the field and the change tracker untouched.
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}
		
		/// <summary>
		/// Required int. Being NOT NULL it defaults to 0 on a new object rather than to null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StpCategory", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int StpCategory
		{
			get
			{
				return this._StpCategory;
			}
			set
			{
				if ((this._StpCategory != value))
				{
					this.SendPropertyChanging();
					this._StpCategory = value;
					this.SendPropertyChanged("StpCategory");
				}
			}
		}

		/// <summary>
		/// Compared with C# string equality, which is ordinal and case-sensitive, so a change of
		/// letter case alone is recorded as a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GroupCalculatorKey", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string GroupCalculatorKey
		{
			get
			{
				return this._GroupCalculatorKey;
			}
			set
			{
				if ((this._GroupCalculatorKey != value))
				{
					this.SendPropertyChanging();
					this._GroupCalculatorKey = value;
					this.SendPropertyChanged("GroupCalculatorKey");
				}
			}
		}
		
		/// <summary>
		/// Nullable int. Under the lifted != operator, moving from null to 0 is a change, so zero
		/// and unset stay distinct.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculationBasis", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> CalculationBasis
		{
			get
			{
				return this._CalculationBasis;
			}
			set
			{
				if ((this._CalculationBasis != value))
				{
					this.SendPropertyChanging();
					this._CalculationBasis = value;
					this.SendPropertyChanged("CalculationBasis");
				}
			}
		}
		
		/// <summary>
		/// First of the Decimal(19,6) columns. Each of these setters runs the same precision check
		/// after the equality guard and before notifying.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculationBasisPercentage", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> CalculationBasisPercentage
		{
			get
			{
				return this._CalculationBasisPercentage;
			}
			set
			{
				// decimal equality ignores trailing zeros. Assigning 1.50m over a stored 1.5m is
				// therefore treated as no change, and the stored scale is kept.
				if ((this._CalculationBasisPercentage != value))
				{
					// Null is accepted without any check, which clears the column.
					if (value != null)
					{
						try
						{
							// The converted result is discarded; the call only tests whether the
							// value fits 19 digits with 6 after the point, which leaves 13 before
							// it. 12345678901234m has 14 whole digits and does not fit, while
							// 1234567890123.5m does. The field receives the original decimal, not
							// a converted copy.
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
						}
						catch (Exception e)
						{
							// A failure of any exception type is rethrown as the program's data
							// exception, with the invalid-input code and the caught exception
							// passed along.
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.InvalidInput, e);
						}
					}
					// Reached only when the value is null or passed the check, so a rejected
					// number raises no PropertyChanging.
					this.SendPropertyChanging();
					this._CalculationBasisPercentage = value;
					this.SendPropertyChanged("CalculationBasisPercentage");
				}
			}
		}
		
		/// <summary>
		/// Shares the Decimal(19,6) type with CalculationBasisPercentage, so an amount and a
		/// percentage face the same 13-digit limit on whole numbers.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculationBasisAmount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> CalculationBasisAmount
		{
			get
			{
				return this._CalculationBasisAmount;
			}
			set
			{
				if ((this._CalculationBasisAmount != value))
				{
					if (value != null)
					{
						try
						{
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
						}
						catch (Exception e)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.InvalidInput, e);
						}
					}
					this.SendPropertyChanging();
					this._CalculationBasisAmount = value;
					this.SendPropertyChanged("CalculationBasisAmount");
				}
			}
		}
		
		/// <summary>
		/// Nullable int, stored as given with no check beyond the equality guard.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculationBasisPeriod", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> CalculationBasisPeriod
		{
			get
			{
				return this._CalculationBasisPeriod;
			}
			set
			{
				if ((this._CalculationBasisPeriod != value))
				{
					this.SendPropertyChanging();
					this._CalculationBasisPeriod = value;
					this.SendPropertyChanged("CalculationBasisPeriod");
				}
			}
		}
		
		/// <summary>
		/// Nullable int written on its own. The setter does not tie it to LimitPercentage or
		/// LimitAmount.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitType", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> LimitType
		{
			get
			{
				return this._LimitType;
			}
			set
			{
				if ((this._LimitType != value))
				{
					this.SendPropertyChanging();
					this._LimitType = value;
					this.SendPropertyChanged("LimitType");
				}
			}
		}
		
		/// <summary>
		/// Only the digit limits of the column are checked. A percentage is not bounded to any
		/// range such as 0 to 100 here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitPercentage", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> LimitPercentage
		{
			get
			{
				return this._LimitPercentage;
			}
			set
			{
				if ((this._LimitPercentage != value))
				{
					if (value != null)
					{
						try
						{
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
						}
						catch (Exception e)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.InvalidInput, e);
						}
					}
					this.SendPropertyChanging();
					this._LimitPercentage = value;
					this.SendPropertyChanged("LimitPercentage");
				}
			}
		}
		
		/// <summary>
		/// Written independently of LimitPercentage, so as far as this class is concerned both can
		/// hold values at once.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitAmount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> LimitAmount
		{
			get
			{
				return this._LimitAmount;
			}
			set
			{
				if ((this._LimitAmount != value))
				{
					if (value != null)
					{
						try
						{
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
						}
						catch (Exception e)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.InvalidInput, e);
						}
					}
					this.SendPropertyChanging();
					this._LimitAmount = value;
					this.SendPropertyChanged("LimitAmount");
				}
			}
		}
		
		/// <summary>
		/// Nullable int, accepted without validation.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitBasisPeriod", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> LimitBasisPeriod
		{
			get
			{
				return this._LimitBasisPeriod;
			}
			set
			{
				if ((this._LimitBasisPeriod != value))
				{
					this.SendPropertyChanging();
					this._LimitBasisPeriod = value;
					this.SendPropertyChanged("LimitBasisPeriod");
				}
			}
		}
		
		/// <summary>
		/// Kept separately from CalculationBasisPayrollCategoryId. The setter does not compare it
		/// with the Type of the referenced category.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculationBasisPayrollCategoryType", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> CalculationBasisPayrollCategoryType
		{
			get
			{
				return this._CalculationBasisPayrollCategoryType;
			}
			set
			{
				if ((this._CalculationBasisPayrollCategoryType != value))
				{
					this.SendPropertyChanging();
					this._CalculationBasisPayrollCategoryType = value;
					this.SendPropertyChanged("CalculationBasisPayrollCategoryType");
				}
			}
		}
		
		/// <summary>
		/// Stored independently of LimitPayrollCategoryId and of the referenced category's Type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitPayrollCategoryType", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> LimitPayrollCategoryType
		{
			get
			{
				return this._LimitPayrollCategoryType;
			}
			set
			{
				if ((this._LimitPayrollCategoryType != value))
				{
					this.SendPropertyChanging();
					this._LimitPayrollCategoryType = value;
					this.SendPropertyChanged("LimitPayrollCategoryType");
				}
			}
		}
		
		/// <summary>
		/// Decimal(19,6) like the other numeric amounts, so hours with more than 13 whole digits
		/// fail the same check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculationBasisHours", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> CalculationBasisHours
		{
			get
			{
				return this._CalculationBasisHours;
			}
			set
			{
				if ((this._CalculationBasisHours != value))
				{
					if (value != null)
					{
						try
						{
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
						}
						catch (Exception e)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.InvalidInput, e);
						}
					}
					this.SendPropertyChanging();
					this._CalculationBasisHours = value;
					this.SendPropertyChanged("CalculationBasisHours");
				}
			}
		}
		
		/// <summary>
		/// Nullable bit: null, false and true are three distinct stored states, and moving between
		/// any two of them is a change.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrintOnPayAdvice", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<bool> PrintOnPayAdvice
		{
			get
			{
				return this._PrintOnPayAdvice;
			}
			set
			{
				if ((this._PrintOnPayAdvice != value))
				{
					this.SendPropertyChanging();
					this._PrintOnPayAdvice = value;
					this.SendPropertyChanged("PrintOnPayAdvice");
				}
			}
		}
		
		/// <summary>
		/// Another three-state flag. Assigning null stores null; it is not turned into false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndYearCarryOverEntitlement", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<bool> EndYearCarryOverEntitlement
		{
			get
			{
				return this._EndYearCarryOverEntitlement;
			}
			set
			{
				if ((this._EndYearCarryOverEntitlement != value))
				{
					this.SendPropertyChanging();
					this._EndYearCarryOverEntitlement = value;
					this.SendPropertyChanged("EndYearCarryOverEntitlement");
				}
			}
		}
		
		/// <summary>
		/// Threshold and Exclusion are each validated alone. No ordering between the two is
		/// enforced in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Threshold", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> Threshold
		{
			get
			{
				return this._Threshold;
			}
			set
			{
				if ((this._Threshold != value))
				{
					if (value != null)
					{
						try
						{
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
						}
						catch (Exception e)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.InvalidInput, e);
						}
					}
					this.SendPropertyChanging();
					this._Threshold = value;
					this.SendPropertyChanged("Threshold");
				}
			}
		}
		
		/// <summary>
		/// Null clears the column. Any other value must pass the shared digit-limit check before
		/// notification.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Exclusion", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> Exclusion
		{
			get
			{
				return this._Exclusion;
			}
			set
			{
				if ((this._Exclusion != value))
				{
					if (value != null)
					{
						try
						{
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
						}
						catch (Exception e)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.InvalidInput, e);
						}
					}
					this.SendPropertyChanging();
					this._Exclusion = value;
					this.SendPropertyChanged("Exclusion");
				}
			}
		}
		
		/// <summary>
		/// Zero or a negative multiplier passes, since only the digit limits of Decimal(19,6) are
		/// checked.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayRateMultiplier", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> PayRateMultiplier
		{
			get
			{
				return this._PayRateMultiplier;
			}
			set
			{
				if ((this._PayRateMultiplier != value))
				{
					if (value != null)
					{
						try
						{
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
						}
						catch (Exception e)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.InvalidInput, e);
						}
					}
					this.SendPropertyChanging();
					this._PayRateMultiplier = value;
					this.SendPropertyChanged("PayRateMultiplier");
				}
			}
		}
		
		/// <summary>
		/// Six places after the point let a rate such as 25.123456m be held exactly at the column's
		/// scale.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FixedHourlyPayRate", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> FixedHourlyPayRate
		{
			get
			{
				return this._FixedHourlyPayRate;
			}
			set
			{
				if ((this._FixedHourlyPayRate != value))
				{
					if (value != null)
					{
						try
						{
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(value.Value, 19, 6);
						}
						catch (Exception e)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.InvalidInput, e);
						}
					}
					this.SendPropertyChanging();
					this._FixedHourlyPayRate = value;
					this.SendPropertyChanged("FixedHourlyPayRate");
				}
			}
		}
		
		/// <summary>
		/// Unlike FixedHourlyPayRate, this is a nullable int and gets no precision check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayRate", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> PayRate
		{
			get
			{
				return this._PayRate;
			}
			set
			{
				if ((this._PayRate != value))
				{
					this.SendPropertyChanging();
					this._PayRate = value;
					this.SendPropertyChanged("PayRate");
				}
			}
		}
		
		/// <summary>
		/// Nullable flag written as given. Setting it does not touch any other column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AutoAdjustBase", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<bool> AutoAdjustBase
		{
			get
			{
				return this._AutoAdjustBase;
			}
			set
			{
				if ((this._AutoAdjustBase != value))
				{
					this.SendPropertyChanging();
					this._AutoAdjustBase = value;
					this.SendPropertyChanged("AutoAdjustBase");
				}
			}
		}
		
		/// <summary>
		/// Nullable int stored as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WageType", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> WageType
		{
			get
			{
				return this._WageType;
			}
			set
			{
				if ((this._WageType != value))
				{
					this.SendPropertyChanging();
					this._WageType = value;
					this.SendPropertyChanged("WageType");
				}
			}
		}
		
		/// <summary>
		/// Nullable int stored as given. This class does not link it to CalculationBasis.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContributionBasis", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ContributionBasis
		{
			get
			{
				return this._ContributionBasis;
			}
			set
			{
				if ((this._ContributionBasis != value))
				{
					this.SendPropertyChanging();
					this._ContributionBasis = value;
					this.SendPropertyChanged("ContributionBasis");
				}
			}
		}
		
		/// <summary>
		/// Raw foreign key behind Account. It can be set directly only while the Account reference
		/// has not been loaded or assigned.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> AccountId
		{
			get
			{
				return this._AccountId;
			}
			set
			{
				if ((this._AccountId != value))
				{
					// Once Account holds a loaded or assigned value, changing only the id would
					// leave the reference pointing at another row. The exception forces the change
					// through Account, which updates both. After Account = someAccount, AccountId
					// = 9 throws whatever 9 refers to; on a fresh object AccountId = 9 is simply
					// stored.
					if (this._Account.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._AccountId = value;
					this.SendPropertyChanged("AccountId");
				}
			}
		}
		
		/// <summary>
		/// Foreign key for the self-referencing calculation-basis link. Once that reference holds a
		/// value, changes must go through CalculationBasisPayrollCategory.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculationBasisPayrollCategoryId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> CalculationBasisPayrollCategoryId
		{
			get
			{
				return this._CalculationBasisPayrollCategoryId;
			}
			set
			{
				if ((this._CalculationBasisPayrollCategoryId != value))
				{
					if (this._CalculationBasisPayrollCategory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CalculationBasisPayrollCategoryId = value;
					this.SendPropertyChanged("CalculationBasisPayrollCategoryId");
				}
			}
		}
		
		/// <summary>
		/// Guarded in the same way and paired with LimitPayrollCategory.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitPayrollCategoryId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> LimitPayrollCategoryId
		{
			get
			{
				return this._LimitPayrollCategoryId;
			}
			set
			{
				if ((this._LimitPayrollCategoryId != value))
				{
					if (this._LimitPayrollCategory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._LimitPayrollCategoryId = value;
					this.SendPropertyChanged("LimitPayrollCategoryId");
				}
			}
		}
		
		/// <summary>
		/// Guarded foreign key for the second account link, paired with ExpenseAccount.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpenseAccountId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ExpenseAccountId
		{
			get
			{
				return this._ExpenseAccountId;
			}
			set
			{
				if ((this._ExpenseAccountId != value))
				{
					if (this._ExpenseAccount.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ExpenseAccountId = value;
					this.SendPropertyChanged("ExpenseAccountId");
				}
			}
		}
		
		/// <summary>
		/// Reference to the account whose RecordID matches AccountId. The setter keeps three things
		/// in step: this object's reference, the account's PayrollCategory collection and the
		/// AccountId field.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayrollCategory_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PFAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PFAccount previousValue = this._Account.Entity;
				// The second condition lets assigning null to a never-assigned reference still
				// run. That marks the reference assigned and clears AccountId: a new object with
				// AccountId 5 set directly ends with AccountId null after Account = null, and from
				// then on AccountId can no longer be set directly.
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// The reference is cleared before Remove. If removal calls back into this
					// setter with null, that inner call finds the reference already null and
					// assigned, and returns without doing anything.
					if ((previousValue != null))
					{
						this._Account.Entity = null;
						previousValue.PayrollCategory.Remove(this);
					}
					// Assigned before Add for the same reason: a callback that sets Account to
					// this same value again sees no change and stops.
					this._Account.Entity = value;
					if ((value != null))
					{
						value.PayrollCategory.Add(this);
						// The id is copied from the account at this moment. This setter does not
						// refresh it later if the account's RecordID changes.
						this._AccountId = value.RecordID;
					}
					else
					{
						// Clearing the reference also clears the foreign key, which becomes null
						// rather than 0.
						this._AccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		/// <summary>
		/// Self-reference to the category used as calculation basis. Its inverse is that category's
		/// PayrollCategory_PayrollCategory set, whose attach and detach callbacks below call back
		/// into this setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayrollCategory_PayrollCategory", Storage="_CalculationBasisPayrollCategory", ThisKey="CalculationBasisPayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPayrollCategory CalculationBasisPayrollCategory
		{
			get
			{
				return this._CalculationBasisPayrollCategory.Entity;
			}
			set
			{
				PFPayrollCategory previousValue = this._CalculationBasisPayrollCategory.Entity;
				if (((previousValue != value) 
							|| (this._CalculationBasisPayrollCategory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._CalculationBasisPayrollCategory.Entity = null;
						previousValue.PayrollCategory_PayrollCategory.Remove(this);
					}
					this._CalculationBasisPayrollCategory.Entity = value;
					if ((value != null))
					{
						// Trace with categories A (RecordID 42) and B.
						// B.CalculationBasisPayrollCategory = A first stores A in the reference.
						// Add then runs A's attach_PayrollCategory_PayrollCategory(B), which
						// assigns B.CalculationBasisPayrollCategory = A again. That inner call
						// sees A already stored in an assigned reference and does nothing. B's id
						// then becomes 42.
						value.PayrollCategory_PayrollCategory.Add(this);
						this._CalculationBasisPayrollCategoryId = value.RecordID;
					}
					else
					{
						this._CalculationBasisPayrollCategoryId = default(Nullable<int>);
					}
					this.SendPropertyChanged("CalculationBasisPayrollCategory");
				}
			}
		}
		
		/// <summary>
		/// Follows the same steps as CalculationBasisPayrollCategory, using the target's
		/// PayrollCategory_PayrollCategory1 set and LimitPayrollCategoryId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayrollCategory_PayrollCategory1", Storage="_LimitPayrollCategory", ThisKey="LimitPayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPayrollCategory LimitPayrollCategory
		{
			get
			{
				return this._LimitPayrollCategory.Entity;
			}
			set
			{
				PFPayrollCategory previousValue = this._LimitPayrollCategory.Entity;
				if (((previousValue != value) 
							|| (this._LimitPayrollCategory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._LimitPayrollCategory.Entity = null;
						previousValue.PayrollCategory_PayrollCategory1.Remove(this);
					}
					this._LimitPayrollCategory.Entity = value;
					if ((value != null))
					{
						value.PayrollCategory_PayrollCategory1.Add(this);
						this._LimitPayrollCategoryId = value.RecordID;
					}
					else
					{
						this._LimitPayrollCategoryId = default(Nullable<int>);
					}
					this.SendPropertyChanged("LimitPayrollCategory");
				}
			}
		}
		
		/// <summary>
		/// Second link to an account, through ExpenseAccountId. On the account side it is tracked
		/// in PayrollCategory_Account1 rather than PayrollCategory, so the two account links stay
		/// separate even when both point to the same account.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayrollCategory_Account1", Storage="_ExpenseAccount", ThisKey="ExpenseAccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PFAccount ExpenseAccount
		{
			get
			{
				return this._ExpenseAccount.Entity;
			}
			set
			{
				PFAccount previousValue = this._ExpenseAccount.Entity;
				if (((previousValue != value) 
							|| (this._ExpenseAccount.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ExpenseAccount.Entity = null;
						previousValue.PayrollCategory_Account1.Remove(this);
					}
					this._ExpenseAccount.Entity = value;
					if ((value != null))
					{
						value.PayrollCategory_Account1.Add(this);
						this._ExpenseAccountId = value.RecordID;
					}
					else
					{
						this._ExpenseAccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("ExpenseAccount");
				}
			}
		}
		
		/// <summary>
		/// Collection side of a one-to-many link: rows whose SourcePayrollCategoryId equals this
		/// RecordID. DeleteRule NO ACTION means the database does not cascade deletes to these
		/// rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ExemptPayrollCategoryMap_PayrollCategory", Storage="_ExemptPayrollCategoryMap", ThisKey="RecordID", OtherKey="SourcePayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFExemptPayrollCategoryMap> ExemptPayrollCategoryMap
		{
			get
			{
				return this._ExemptPayrollCategoryMap;
			}
			set
			{
				// Assign replaces the set's contents with the given sequence. The EntitySet object
				// created in the constructor is kept, so its attach and detach callbacks stay
				// wired.
				this._ExemptPayrollCategoryMap.Assign(value);
			}
		}
		
		/// <summary>
		/// Categories whose CalculationBasisPayrollCategoryId is this RecordID. Adding one here
		/// sets its CalculationBasisPayrollCategory to this object through the attach callback.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayrollCategory_PayrollCategory", Storage="_PayrollCategory_PayrollCategory", ThisKey="RecordID", OtherKey="CalculationBasisPayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFPayrollCategory> PayrollCategory_PayrollCategory
		{
			get
			{
				return this._PayrollCategory_PayrollCategory;
			}
			set
			{
				this._PayrollCategory_PayrollCategory.Assign(value);
			}
		}
		
		/// <summary>
		/// Categories whose LimitPayrollCategoryId points here. Membership is kept in step with
		/// their LimitPayrollCategory property.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayrollCategory_PayrollCategory1", Storage="_PayrollCategory_PayrollCategory1", ThisKey="RecordID", OtherKey="LimitPayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFPayrollCategory> PayrollCategory_PayrollCategory1
		{
			get
			{
				return this._PayrollCategory_PayrollCategory1;
			}
			set
			{
				this._PayrollCategory_PayrollCategory1.Assign(value);
			}
		}
		
		/// <summary>
		/// Activity slips joined on HourlySalaryPayrollCategoryId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivitySlip_PayrollCategory", Storage="_ActivitySlip", ThisKey="RecordID", OtherKey="HourlySalaryPayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFActivitySlip> ActivitySlip
		{
			get
			{
				return this._ActivitySlip;
			}
			set
			{
				this._ActivitySlip.Assign(value);
			}
		}
		
		/// <summary>
		/// Business event lines whose PayrollCategoryId is this RecordID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_PayrollCategory", Storage="_BusinessEventLine", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFBusinessEventLine> BusinessEventLine
		{
			get
			{
				return this._BusinessEventLine;
			}
			set
			{
				this._BusinessEventLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Payment event lines joined on PayrollCategoryId. The same line type also appears in
		/// Record, joined on a different column, so one line can sit in two categories' sets.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventLine_PayrollCategory", Storage="_EmployeePaymentEventLine", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePaymentEventLine> EmployeePaymentEventLine
		{
			get
			{
				return this._EmployeePaymentEventLine;
			}
			set
			{
				this._EmployeePaymentEventLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Payment event lines joined on EntitlementPayrollCategoryId. Attach and detach drive the
		/// line's EntitlementPayrollCategory, not its PayrollCategory.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventLine_PayrollCategory1", Storage="_Record", ThisKey="RecordID", OtherKey="EntitlementPayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePaymentEventLine> Record
		{
			get
			{
				return this._Record;
			}
			set
			{
				this._Record.Assign(value);
			}
		}
		
		/// <summary>
		/// Template lines joined on PayrollCategoryId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateLine_PayrollCategory", Storage="_EmployeePaymentTemplateLine", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePaymentTemplateLine> EmployeePaymentTemplateLine
		{
			get
			{
				return this._EmployeePaymentTemplateLine;
			}
			set
			{
				this._EmployeePaymentTemplateLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Template lines joined on EntitlementPayrollCategoryId, the entitlement counterpart of
		/// EmployeePaymentTemplateLine.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateLine_PayrollCategory1", Storage="_EmployeePaymentTemplateLine_PayrollCategory1", ThisKey="RecordID", OtherKey="EntitlementPayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePaymentTemplateLine> EmployeePaymentTemplateLine_PayrollCategory1
		{
			get
			{
				return this._EmployeePaymentTemplateLine_PayrollCategory1;
			}
			set
			{
				this._EmployeePaymentTemplateLine_PayrollCategory1.Assign(value);
			}
		}
		
		/// <summary>
		/// Register rows joined on PayrollCategoryId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollCategoryRegisters_PayrollCategory", Storage="_EmployeePayrollCategoryRegisters", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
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
		/// Accrual rows joined on EntitlementPayrollCategoryId. Their attach and detach callbacks
		/// set the member's PayrollCategory property.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetailsEntitlementAccrual_PayrollCategory", Storage="_EmployeePayrollDetailsEntitlementAccrual", ThisKey="RecordID", OtherKey="EntitlementPayrollCategoryId", DeleteRule="NO ACTION")]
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
		/// History rows joined on PayrollCategoryId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollHistoryPayrollCategory_PayrollCategory", Storage="_EmployeePayrollHistoryPayrollCategory", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePayrollHistoryPayrollCategory> EmployeePayrollHistoryPayrollCategory
		{
			get
			{
				return this._EmployeePayrollHistoryPayrollCategory;
			}
			set
			{
				this._EmployeePayrollHistoryPayrollCategory.Assign(value);
			}
		}
		
		/// <summary>
		/// Exemption map rows in which this category is the exempt one (ExemptPayrollCategoryId).
		/// ExemptPayrollCategoryMap holds the rows in which it is the source.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ExemptPayrollCategoryMap_PayrollCategory1", Storage="_ExemptPayrollCategoryMap_PayrollCategory1", ThisKey="RecordID", OtherKey="ExemptPayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFExemptPayrollCategoryMap> ExemptPayrollCategoryMap_PayrollCategory1
		{
			get
			{
				return this._ExemptPayrollCategoryMap_PayrollCategory1;
			}
			set
			{
				this._ExemptPayrollCategoryMap_PayrollCategory1.Assign(value);
			}
		}
		
		/// <summary>
		/// Map rows joined on PayrollCategoryId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ReportablePaymentSummaryFieldPayrollCategoryMap_PayrollCategory", Storage="_ReportablePaymentSummaryFieldPayrollCategoryMap", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFReportablePaymentSummaryFieldPayrollCategoryMap> ReportablePaymentSummaryFieldPayrollCategoryMap
		{
			get
			{
				return this._ReportablePaymentSummaryFieldPayrollCategoryMap;
			}
			set
			{
				this._ReportablePaymentSummaryFieldPayrollCategoryMap.Assign(value);
			}
		}
		
		/// <summary>
		/// State payroll tax rows joined on PayrollCategoryId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_StatePayrollTaxPayrollCategory_PayrollCategory", Storage="_StatePayrollTaxPayrollCategory", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFStatePayrollTaxPayrollCategory> StatePayrollTaxPayrollCategory
		{
			get
			{
				return this._StatePayrollTaxPayrollCategory;
			}
			set
			{
				this._StatePayrollTaxPayrollCategory.Assign(value);
			}
		}
		
		/// <summary>
		/// Timesheet entries joined on HourlyWagesPayrollCategoryId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TimesheetEntry_PayrollCategory", Storage="_TimesheetEntry", ThisKey="RecordID", OtherKey="HourlyWagesPayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFTimesheetEntry> TimesheetEntry
		{
			get
			{
				return this._TimesheetEntry;
			}
			set
			{
				this._TimesheetEntry.Assign(value);
			}
		}
		
		/// <summary>
		/// Group map rows in which this category is the parent group
		/// (ParentGroupPayrollCategoryId).
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_GroupPayrollCategoryMap_PayrollCategory", Storage="_GroupPayrollCategoryMap", ThisKey="RecordID", OtherKey="ParentGroupPayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFGroupPayrollCategoryMap> GroupPayrollCategoryMap
		{
			get
			{
				return this._GroupPayrollCategoryMap;
			}
			set
			{
				this._GroupPayrollCategoryMap.Assign(value);
			}
		}
		
		/// <summary>
		/// Group map rows in which this category is a member. Their callbacks set the row's
		/// MemberPayrollCategory.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_GroupPayrollCategoryMap_PayrollCategory1", Storage="_GroupPayrollCategoryMap_PayrollCategory1", ThisKey="RecordID", OtherKey="MemberPayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFGroupPayrollCategoryMap> GroupPayrollCategoryMap_PayrollCategory1
		{
			get
			{
				return this._GroupPayrollCategoryMap_PayrollCategory1;
			}
			set
			{
				this._GroupPayrollCategoryMap_PayrollCategory1.Assign(value);
			}
		}

		/// <summary>
		/// Payroll details lines joined on PayrollCategoryId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetailsLine_PayrollCategory", Storage="_EmployeePayrollDetailsLine", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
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
		/// Linked map rows in which this category is the parent (ParentPayrollCategoryId).
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_LinkedPayrollCategoryMap_PayrollCategory", Storage="_LinkedPayrollCategoryMap", ThisKey="RecordID", OtherKey="ParentPayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFLinkedPayrollCategoryMap> LinkedPayrollCategoryMap
		{
			get
			{
				return this._LinkedPayrollCategoryMap;
			}
			set
			{
				this._LinkedPayrollCategoryMap.Assign(value);
			}
		}
		
		/// <summary>
		/// Linked map rows in which this category is the linked hourly wages category.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_LinkedPayrollCategoryMap_PayrollCategory1", Storage="_LinkedPayrollCategoryMap_PayrollCategory1", ThisKey="RecordID", OtherKey="LinkedHourlyWagesPayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PFLinkedPayrollCategoryMap> LinkedPayrollCategoryMap_PayrollCategory1
		{
			get
			{
				return this._LinkedPayrollCategoryMap_PayrollCategory1;
			}
			set
			{
				this._LinkedPayrollCategoryMap_PayrollCategory1.Assign(value);
			}
		}
		
		/// <summary>
		/// The delegate field behind each event is excluded from serialization, so serializing this
		/// object does not carry its subscribers along. After deserialization both events start
		/// with no handlers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Every scalar setter, reference setter and attach or detach callback routes through here.
		/// It is protected and virtual, so a subclass can change how the notification goes out.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscriber the call does nothing, for example when nothing tracks or binds
			// this object.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing notification, this one names the property, and it allocates new
		/// arguments for each change.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// The ExemptPayrollCategoryMap set calls this when a row is added. This object raises
		/// PropertyChanging first, then points the row's PayrollCategory reference here.
		/// </summary>
		private void attach_ExemptPayrollCategoryMap(PFExemptPayrollCategoryMap entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = this;
		}
		
		/// <summary>
		/// Called on removal. Setting the row's PayrollCategory to null detaches it from this
		/// category.
		/// </summary>
		private void detach_ExemptPayrollCategoryMap(PFExemptPayrollCategoryMap entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = null;
		}
		
		/// <summary>
		/// Adding B to A.PayrollCategory_PayrollCategory runs this with B. It calls B's
		/// CalculationBasisPayrollCategory setter with A, which stores A and copies A's RecordID
		/// into B's CalculationBasisPayrollCategoryId.
		/// </summary>
		private void attach_PayrollCategory_PayrollCategory(PFPayrollCategory entity)
		{
			this.SendPropertyChanging();
			entity.CalculationBasisPayrollCategory = this;
		}
		
		/// <summary>
		/// Removing B from A's set runs this. B's setter then finds A as the previous value, clears
		/// the reference and sets B's CalculationBasisPayrollCategoryId to null.
		/// </summary>
		private void detach_PayrollCategory_PayrollCategory(PFPayrollCategory entity)
		{
			this.SendPropertyChanging();
			entity.CalculationBasisPayrollCategory = null;
		}
		
		/// <summary>
		/// Adding a category to PayrollCategory_PayrollCategory1 makes this object its limit
		/// category, and the member's setter copies this RecordID into its LimitPayrollCategoryId.
		/// </summary>
		private void attach_PayrollCategory_PayrollCategory1(PFPayrollCategory entity)
		{
			this.SendPropertyChanging();
			entity.LimitPayrollCategory = this;
		}
		
		/// <summary>
		/// Removing the member routes through its LimitPayrollCategory setter, which sets
		/// LimitPayrollCategoryId to null.
		/// </summary>
		private void detach_PayrollCategory_PayrollCategory1(PFPayrollCategory entity)
		{
			this.SendPropertyChanging();
			entity.LimitPayrollCategory = null;
		}
		
		/// <summary>
		/// The slip set is keyed on HourlySalaryPayrollCategoryId, and the property written on the
		/// slip is PayrollCategory.
		/// </summary>
		private void attach_ActivitySlip(PFActivitySlip entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = this;
		}
		
		private void detach_ActivitySlip(PFActivitySlip entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = null;
		}
		
		private void attach_BusinessEventLine(PFBusinessEventLine entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = this;
		}
		
		private void detach_BusinessEventLine(PFBusinessEventLine entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = null;
		}
		
		private void attach_EmployeePaymentEventLine(PFEmployeePaymentEventLine entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = this;
		}
		
		private void detach_EmployeePaymentEventLine(PFEmployeePaymentEventLine entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = null;
		}
		
		/// <summary>
		/// Record members get their EntitlementPayrollCategory set, so a line can be linked to one
		/// category here and another through EmployeePaymentEventLine.
		/// </summary>
		private void attach_Record(PFEmployeePaymentEventLine entity)
		{
			this.SendPropertyChanging();
			entity.EntitlementPayrollCategory = this;
		}
		
		private void detach_Record(PFEmployeePaymentEventLine entity)
		{
			this.SendPropertyChanging();
			entity.EntitlementPayrollCategory = null;
		}
		
		private void attach_EmployeePaymentTemplateLine(PFEmployeePaymentTemplateLine entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = this;
		}
		
		private void detach_EmployeePaymentTemplateLine(PFEmployeePaymentTemplateLine entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = null;
		}
		
		/// <summary>
		/// Entitlement counterpart for template lines, writing EntitlementPayrollCategory instead
		/// of PayrollCategory.
		/// </summary>
		private void attach_EmployeePaymentTemplateLine_PayrollCategory1(PFEmployeePaymentTemplateLine entity)
		{
			this.SendPropertyChanging();
			entity.EntitlementPayrollCategory = this;
		}
		
		private void detach_EmployeePaymentTemplateLine_PayrollCategory1(PFEmployeePaymentTemplateLine entity)
		{
			this.SendPropertyChanging();
			entity.EntitlementPayrollCategory = null;
		}
		
		private void attach_EmployeePayrollCategoryRegisters(PFEmployeePayrollCategoryRegisters entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = this;
		}
		
		private void detach_EmployeePayrollCategoryRegisters(PFEmployeePayrollCategoryRegisters entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = null;
		}
		
		/// <summary>
		/// Although the accrual set joins on EntitlementPayrollCategoryId, the member property set
		/// here is PayrollCategory.
		/// </summary>
		private void attach_EmployeePayrollDetailsEntitlementAccrual(PFEmployeePayrollDetailsEntitlementAccrual entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = this;
		}
		
		private void detach_EmployeePayrollDetailsEntitlementAccrual(PFEmployeePayrollDetailsEntitlementAccrual entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = null;
		}
		
		private void attach_EmployeePayrollHistoryPayrollCategory(PFEmployeePayrollHistoryPayrollCategory entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = this;
		}
		
		private void detach_EmployeePayrollHistoryPayrollCategory(PFEmployeePayrollHistoryPayrollCategory entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = null;
		}
		
		/// <summary>
		/// Writes the row's ExemptPayrollCategory, the exempt side of the map, rather than its
		/// PayrollCategory.
		/// </summary>
		private void attach_ExemptPayrollCategoryMap_PayrollCategory1(PFExemptPayrollCategoryMap entity)
		{
			this.SendPropertyChanging();
			entity.ExemptPayrollCategory = this;
		}
		
		private void detach_ExemptPayrollCategoryMap_PayrollCategory1(PFExemptPayrollCategoryMap entity)
		{
			this.SendPropertyChanging();
			entity.ExemptPayrollCategory = null;
		}
		
		private void attach_ReportablePaymentSummaryFieldPayrollCategoryMap(PFReportablePaymentSummaryFieldPayrollCategoryMap entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = this;
		}
		
		private void detach_ReportablePaymentSummaryFieldPayrollCategoryMap(PFReportablePaymentSummaryFieldPayrollCategoryMap entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = null;
		}
		
		private void attach_StatePayrollTaxPayrollCategory(PFStatePayrollTaxPayrollCategory entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = this;
		}
		
		private void detach_StatePayrollTaxPayrollCategory(PFStatePayrollTaxPayrollCategory entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = null;
		}
		
		private void attach_TimesheetEntry(PFTimesheetEntry entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = this;
		}
		
		private void detach_TimesheetEntry(PFTimesheetEntry entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = null;
		}
		
		private void attach_GroupPayrollCategoryMap(PFGroupPayrollCategoryMap entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = this;
		}
		
		private void detach_GroupPayrollCategoryMap(PFGroupPayrollCategoryMap entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = null;
		}
		
		/// <summary>
		/// Group members are linked through MemberPayrollCategory, the counterpart of the parent
		/// link set in attach_GroupPayrollCategoryMap.
		/// </summary>
		private void attach_GroupPayrollCategoryMap_PayrollCategory1(PFGroupPayrollCategoryMap entity)
		{
			this.SendPropertyChanging();
			entity.MemberPayrollCategory = this;
		}
		
		private void detach_GroupPayrollCategoryMap_PayrollCategory1(PFGroupPayrollCategoryMap entity)
		{
			this.SendPropertyChanging();
			entity.MemberPayrollCategory = null;
		}
		
		private void attach_EmployeePayrollDetailsLine(PFEmployeePayrollDetailsLine entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = this;
		}
		
		private void detach_EmployeePayrollDetailsLine(PFEmployeePayrollDetailsLine entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = null;
		}

		private void attach_LinkedPayrollCategoryMap(PFLinkedPayrollCategoryMap entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = this;
		}
		
		private void detach_LinkedPayrollCategoryMap(PFLinkedPayrollCategoryMap entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategory = null;
		}
		
		/// <summary>
		/// Points the map row's LinkedHourlyWagesPayrollCategory here; the parent side is handled
		/// by attach_LinkedPayrollCategoryMap.
		/// </summary>
		private void attach_LinkedPayrollCategoryMap_PayrollCategory1(PFLinkedPayrollCategoryMap entity)
		{
			this.SendPropertyChanging();
			entity.LinkedHourlyWagesPayrollCategory = this;
		}
		
		/// <summary>
		/// Clears only the linked hourly wages side and leaves the row's parent link as it was.
		/// </summary>
		private void detach_LinkedPayrollCategoryMap_PayrollCategory1(PFLinkedPayrollCategoryMap entity)
		{
			this.SendPropertyChanging();
			entity.LinkedHourlyWagesPayrollCategory = null;
		}
	}

}
