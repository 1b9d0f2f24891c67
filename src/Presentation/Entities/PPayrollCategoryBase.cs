/*
 * Maps the PayrollCategory table for LINQ to SQL, with the Type column acting as a discriminator
 * so that each row loads as one of the subclasses listed in the mapping attributes. Every scalar
 * setter follows the same pattern: it compares the new value with the old, raises
 * PropertyChanging, stores the value, then raises PropertyChanged with the property name. This
 * lets a DataContext change tracker record the state before the change. The child collections are
 * EntitySets created in the constructor, and all of them key on RecordID. Seven of them register
 * attach/detach callbacks that set or clear the child's back-reference to this category when items
 * are added or removed.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// Single-table inheritance: on load, the value in the Type column picks the CLR type, so a row
	/// with Type 7 becomes a PTaxPayrollCategory. A Type value that matches none of the codes falls
	/// back to PWagesPayrollCategory because that mapping is marked IsDefault.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="PayrollCategory")]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="6", Type=typeof(PWagesGroupPayrollCategory))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="2", Type = typeof(PWagesPayrollCategory), IsDefault = true)]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="3", Type=typeof(PDeductionPayrollCategory))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="4", Type=typeof(PEntitlementPayrollCategory))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="5", Type=typeof(PExpensePayrollCategory))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="9", Type=typeof(PSuperannuationDeductionAfterTaxPayrollCategory))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="8", Type=typeof(PSuperannuationDeductionBeforeTaxPayrollCategory))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="7", Type=typeof(PTaxPayrollCategory))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="10", Type=typeof(PSuperannuationExpensePayrollCategory))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="11", Type=typeof(PHourlyGroupPayrollCategory))]
	[global::System.Serializable()]
	public class PPayrollCategoryBase : IPresentationTable, INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>Protected instance member for property RecordID.</summary>
		protected int _RecordID;
		
		/// <summary>Private instance member for property ChangeCtr.</summary>
		private Binary _ChangeCtr;
		
		/// <summary>Private instance member for property Type.</summary>
		private int _Type;
		
		/// <summary>Private instance member for property Description.</summary>
		private string _Description;
		
		/// <summary>Private instance member for property IsSystem.</summary>
		private bool _IsSystem;
		
		/// <summary>Private instance member for property UID.</summary>
		private Nullable<global::System.Guid> _UID;
		
		/// <summary>Private instance member for property LastModified.</summary>
		private DateTime _LastModified;
		
		/// <summary>Private instance member for property StpCategory.</summary>
		private int _StpCategory;
		
		/// <summary>Private instance member for property ExemptPayrollCategoryMap.</summary>
		private EntitySet<PExemptPayrollCategoryMap> _ExemptPayrollCategoryMap;
		
		/// <summary>Private instance member for property DeductionPayrollCategoryCalculation.</summary>
		private EntitySet<PDeductionPayrollCategory> _DeductionPayrollCategoryCalculation;
		
		/// <summary>Private instance member for property DeductionPayrollCategoryLimit.</summary>
		private EntitySet<PDeductionPayrollCategory> _DeductionPayrollCategoryLimit;
		
		/// <summary>Private instance member for property EntitlementPayrollCategoryCalculation.</summary>
		private EntitySet<PEntitlementPayrollCategory> _EntitlementPayrollCategoryCalculation;
		
		/// <summary>Private instance member for property ExpensepayrollCategoryCalculationBasis.</summary>
		private EntitySet<PExpensePayrollCategory> _ExpensepayrollCategoryCalculationBasis;
		
		/// <summary>Private instance member for property ExpensepayrollCategoryLimit.</summary>
		private EntitySet<PExpensePayrollCategory> _ExpensepayrollCategoryLimit;
		/// <summary>Private instance member for property ActivitySlip.</summary>
		private EntitySet<PActivitySlip> _ActivitySlip;
		/// <summary>Private instance member for property PayLiabilityEventLineBase.</summary>
		private EntitySet<PPayLiabilityEventLineBase> _PayLiabilityEventLineBase;
		/// <summary>Private instance member for property EmployeePaymentEventLine.</summary>
		private EntitySet<PEmployeePaymentEventLine> _EmployeePaymentEventLine;
		
		/// <summary>Private instance member for property EntitlementPayrollRecord.</summary>
		private EntitySet<PEmployeePaymentEventHourlyWagesLine> _EntitlementPayrollRecord;
		/// <summary>Private instance member for property EmployeePaymentTemplateLine.</summary>
		private EntitySet<PEmployeePaymentTemplateLine> _EmployeePaymentTemplateLine;
		
		/// <summary>Private instance member for property EmployeePaymentTemplateLine_PayrollCategory1.</summary>
		private EntitySet<PEmployeePaymentTemplateHourlyWagesLine> _EmployeePaymentTemplateLine_PayrollCategory1;
		/// <summary>Private instance member for property EmployeePayrollCategoryRegisters.</summary>
		private EntitySet<PEmployeePayrollCategoryRegisters> _EmployeePayrollCategoryRegisters;
		/// <summary>Private instance member for property EmployeePayrollDetailsEntitlementAccrual.</summary>
		private EntitySet<PEmployeePayrollDetailsEntitlementAccrual> _EmployeePayrollDetailsEntitlementAccrual;
		
		/// <summary>Private instance member for property EmployeePayrollHistoryPayrollCategory.</summary>
		private EntitySet<PEmployeePayrollHistoryPayrollCategory> _EmployeePayrollHistoryPayrollCategory;
		/// <summary>Private instance member for property ExemptPayrollCategoryMap_ExemptPayrollCategoryId.</summary>
		private EntitySet<PExemptPayrollCategoryMap> _ExemptPayrollCategoryMap_ExemptPayrollCategoryId;
		
		/// <summary>Private instance member for property ReportablePaymentSummaryFieldPayrollCategoryMap.</summary>
		private EntitySet<PReportablePaymentSummaryFieldPayrollCategoryMap> _ReportablePaymentSummaryFieldPayrollCategoryMap;
		/// <summary>Private instance member for property StatePayrollTaxPayrollCategory.</summary>
		private EntitySet<PStatePayrollTaxPayrollCategory> _StatePayrollTaxPayrollCategory;
		/// <summary>Private instance member for property TimesheetEntry.</summary>
		private EntitySet<PTimesheetEntry> _TimesheetEntry;

		/// <summary>
		/// Every EntitySet field is created here, so none of the collection properties ever return
		/// null. Assigning through the setters later reuses these same instances.
		/// </summary>
		public PPayrollCategoryBase()
		{
			_ExemptPayrollCategoryMap = new EntitySet<PExemptPayrollCategoryMap>(new Action<PExemptPayrollCategoryMap>(attach_ExemptPayrollCategoryMap), new Action<PExemptPayrollCategoryMap>(detach_ExemptPayrollCategoryMap));
			_DeductionPayrollCategoryCalculation = new EntitySet<PDeductionPayrollCategory>(new Action<PDeductionPayrollCategory>(attach_DeductionPayrollCategoryCalculation), new Action<PDeductionPayrollCategory>(detach_DeductionPayrollCategoryCalculation));
			_DeductionPayrollCategoryLimit = new EntitySet<PDeductionPayrollCategory>(new Action<PDeductionPayrollCategory>(attach_DeductionPayrollCategoryLimit), new Action<PDeductionPayrollCategory>(detach_DeductionPayrollCategoryLimit));
			_EntitlementPayrollCategoryCalculation = new EntitySet<PEntitlementPayrollCategory>(new Action<PEntitlementPayrollCategory>(attach_EntitlementPayrollCategoryCalculation), new Action<PEntitlementPayrollCategory>(detach_EntitlementPayrollCategoryCalculation));
			_ExpensepayrollCategoryCalculationBasis = new EntitySet<PExpensePayrollCategory>(new Action<PExpensePayrollCategory>(attach_ExpensepayrollCategoryCalculationBasis), new Action<PExpensePayrollCategory>(detach_ExpensepayrollCategoryCalculationBasis));
			_ExpensepayrollCategoryLimit = new EntitySet<PExpensePayrollCategory>(new Action<PExpensePayrollCategory>(attach_ExpensepayrollCategoryLimit), new Action<PExpensePayrollCategory>(detach_ExpensepayrollCategoryLimit));
			// The remaining twelve sets have no callbacks, so adding or removing an item here does
			// not touch that item's reference to this category in memory; the child side has to be
			// set separately.
			_ActivitySlip = new EntitySet<PActivitySlip>();
			_PayLiabilityEventLineBase = new EntitySet<PPayLiabilityEventLineBase>();
			_EmployeePaymentEventLine = new EntitySet<PEmployeePaymentEventLine>();
			_EntitlementPayrollRecord = new EntitySet<PEmployeePaymentEventHourlyWagesLine>();
			_EmployeePaymentTemplateLine = new EntitySet<PEmployeePaymentTemplateLine>();
			_EmployeePaymentTemplateLine_PayrollCategory1 = new EntitySet<PEmployeePaymentTemplateHourlyWagesLine>();
			_EmployeePayrollCategoryRegisters = new EntitySet<PEmployeePayrollCategoryRegisters>();
			_EmployeePayrollDetailsEntitlementAccrual = new EntitySet<PEmployeePayrollDetailsEntitlementAccrual>();
			_EmployeePayrollHistoryPayrollCategory = new EntitySet<PEmployeePayrollHistoryPayrollCategory>();
			// This is a second collection of exempt maps over the same child type, distinguished
			// from the first by its foreign key column ExemptPayrollCategoryId rather than
			// SourcePayrollCategoryId.
			_ExemptPayrollCategoryMap_ExemptPayrollCategoryId = new EntitySet<PExemptPayrollCategoryMap>(new Action<PExemptPayrollCategoryMap>(attach_ExemptPayrollCategoryMap_ExemptPayrollCategoryId), new Action<PExemptPayrollCategoryMap>(detach_ExemptPayrollCategoryMap_ExemptPayrollCategoryId));
			_ReportablePaymentSummaryFieldPayrollCategoryMap = new EntitySet<PReportablePaymentSummaryFieldPayrollCategoryMap>();
			_StatePayrollTaxPayrollCategory = new EntitySet<PStatePayrollTaxPayrollCategory>();
			_TimesheetEntry = new EntitySet<PTimesheetEntry>();
		}

		/// <summary>
		/// The database generates this identity primary key, and AutoSync.OnInsert reads it back
		/// after an insert, so a new unsaved instance holds 0 until changes are submitted. Every
		/// association below uses RecordID as ThisKey.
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
				// The guard means that assigning the current value raises no events, so the entity
				// is not reported as changed.
				if ((this._RecordID != value))
				{
					// PropertyChanging must fire before the field is overwritten so the tracker
					// can capture the original values; raising it after the assignment would
					// record the new value as the original.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// ChangeCtr is the row version used for optimistic concurrency, which is why every other
		/// column sets UpdateCheck.Never. AutoSync.Always refreshes it from the database after each
		/// insert and update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
		public Binary ChangeCtr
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
		/// Type is the inheritance discriminator. Changing it on a loaded object updates only the
		/// stored column value and cannot change the object's CLR type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never, IsDiscriminator=true)]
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
		/// The column allows 255 characters, but this setter does no length check. An over-long
		/// string is accepted here and only the database can reject it.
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
		/// IsSystem is a non-null bit column; it defaults to false on a new instance and follows
		/// the plain compare-notify-assign pattern.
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
		/// The != comparison on Nullable&lt;Guid&gt; is lifted, so setting null when the value is
		/// already null counts as no change and raises nothing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
		public Nullable<global::System.Guid> UID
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
		/// LastModified is the only setter here that validates its input: values outside the SQL
		/// Server datetime range are refused.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public DateTime LastModified
		{
			get
			{
				return this._LastModified;
			}
			set
			{
				if ((this._LastModified != value))
				{
					// The range check runs only after the equality check, so re-assigning the
					// current value returns without throwing even if it is out of range. Assigning
					// default(DateTime), which is year 1, falls below SqlDateTime.MinValue and
					// throws.
					if (((value < global::System.Data.SqlTypes.SqlDateTime.MinValue.Value) 
								|| (value > global::System.Data.SqlTypes.SqlDateTime.MaxValue.Value)))
					{
						// The exception is thrown before SendPropertyChanging, so a rejected value
						// leaves the field unchanged and no events are raised.
						throw new HuxleyDataException(ExceptionCodes.DateNullOutOfRange, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}
		
		/// <summary>
		/// StpCategory is a plain integer with no range check; any int is stored and reported.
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
		/// This set holds exempt-map rows whose SourcePayrollCategoryId equals this RecordID. Its
		/// callbacks set the child's PayrollCategoryBase.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ExemptPayrollCategoryMap_PayrollCategory", Storage="_ExemptPayrollCategoryMap", ThisKey="RecordID", OtherKey="SourcePayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PExemptPayrollCategoryMap> ExemptPayrollCategoryMap
		{
			get
			{
				return this._ExemptPayrollCategoryMap;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than swapping the field,
				// so the callbacks registered in the constructor remain attached.
				this._ExemptPayrollCategoryMap.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayrollCategory_PayrollCategory", Storage="_DeductionPayrollCategoryCalculation", ThisKey="RecordID", OtherKey="CalculationBasisPayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PDeductionPayrollCategory> DeductionPayrollCategoryCalculation
		{
			get
			{
				return this._DeductionPayrollCategoryCalculation;
			}
			set
			{
				this._DeductionPayrollCategoryCalculation.Assign(value);
			}
		}
		
		/// <summary>
		/// This set holds deduction categories that use this category as their limit, matched
		/// through LimitPayrollCategoryId. Adding one sets its LimitPayrollCategory.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayrollCategory_PayrollCategory1", Storage="_DeductionPayrollCategoryLimit", ThisKey="RecordID", OtherKey="LimitPayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PDeductionPayrollCategory> DeductionPayrollCategoryLimit
		{
			get
			{
				return this._DeductionPayrollCategoryLimit;
			}
			set
			{
				this._DeductionPayrollCategoryLimit.Assign(value);
			}
		}
		
		/// <summary>
		/// This set holds entitlement categories calculated from this one. Their attach callback
		/// sets CalculationBasisPayrollCategory, the same way as for deductions.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayrollCategory_PayrollCategory", Storage="_EntitlementPayrollCategoryCalculation", ThisKey="RecordID", OtherKey="CalculationBasisPayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PEntitlementPayrollCategory> EntitlementPayrollCategoryCalculation
		{
			get
			{
				return this._EntitlementPayrollCategoryCalculation;
			}
			set
			{
				this._EntitlementPayrollCategoryCalculation.Assign(value);
			}
		}
		
		/// <summary>
		/// This set holds expense categories whose calculation basis is this category, matched on
		/// CalculationBasisPayrollCategoryId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayrollCategory_PayrollCategory", Storage="_ExpensepayrollCategoryCalculationBasis", ThisKey="RecordID", OtherKey="CalculationBasisPayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PExpensePayrollCategory> ExpensepayrollCategoryCalculationBasis
		{
			get
			{
				return this._ExpensepayrollCategoryCalculationBasis;
			}
			set
			{
				this._ExpensepayrollCategoryCalculationBasis.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayrollCategory_PayrollCategory1", Storage="_ExpensepayrollCategoryLimit", ThisKey="RecordID", OtherKey="LimitPayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PExpensePayrollCategory> ExpensepayrollCategoryLimit
		{
			get
			{
				return this._ExpensepayrollCategoryLimit;
			}
			set
			{
				this._ExpensepayrollCategoryLimit.Assign(value);
			}
		}
		
		/// <summary>
		/// Activity slips match through HourlySalaryPayrollCategoryId. This set has no callbacks,
		/// so adding a slip does not link it back.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ActivitySlip_PayrollCategory", Storage="_ActivitySlip", ThisKey="RecordID", OtherKey="HourlySalaryPayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PActivitySlip> ActivitySlip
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
		/// This set holds pay liability lines whose PayrollCategoryId is this RecordID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_PayrollCategory", Storage="_PayLiabilityEventLineBase", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PPayLiabilityEventLineBase> PayLiabilityEventLineBase
		{
			get
			{
				return this._PayLiabilityEventLineBase;
			}
			set
			{
				this._PayLiabilityEventLineBase.Assign(value);
			}
		}
		
		/// <summary>
		/// This set holds payment event lines that reference this category through
		/// PayrollCategoryId. A line can also reference it through a second column; see the next
		/// set.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventLine_PayrollCategory", Storage="_EmployeePaymentEventLine", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePaymentEventLine> EmployeePaymentEventLine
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
		/// This set holds hourly wages lines whose EntitlementPayrollCategoryId is this RecordID.
		/// The same category can therefore be reached both as a line's main category and as its
		/// entitlement category.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventLine_PayrollCategory1", Storage="_EntitlementPayrollRecord", ThisKey="RecordID", OtherKey="EntitlementPayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePaymentEventHourlyWagesLine> EntitlementPayrollRecord
		{
			get
			{
				return this._EntitlementPayrollRecord;
			}
			set
			{
				this._EntitlementPayrollRecord.Assign(value);
			}
		}
		
		/// <summary>
		/// This set holds template lines referencing this category through PayrollCategoryId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateLine_PayrollCategory", Storage="_EmployeePaymentTemplateLine", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePaymentTemplateLine> EmployeePaymentTemplateLine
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateLine_PayrollCategory1", Storage="_EmployeePaymentTemplateLine_PayrollCategory1", ThisKey="RecordID", OtherKey="EntitlementPayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePaymentTemplateHourlyWagesLine> EmployeePaymentTemplateLine_PayrollCategory1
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
		/// This set holds register rows matched on PayrollCategoryId; it has no callbacks.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollCategoryRegisters_PayrollCategory", Storage="_EmployeePayrollCategoryRegisters", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePayrollCategoryRegisters> EmployeePayrollCategoryRegisters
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
		/// This set holds accrual rows that reference this category as their entitlement, matched
		/// through EntitlementPayrollCategoryId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetailsEntitlementAccrual_PayrollCategory", Storage="_EmployeePayrollDetailsEntitlementAccrual", ThisKey="RecordID", OtherKey="EntitlementPayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePayrollDetailsEntitlementAccrual> EmployeePayrollDetailsEntitlementAccrual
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
		/// This set holds history rows matched on PayrollCategoryId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollHistoryPayrollCategory_PayrollCategory", Storage="_EmployeePayrollHistoryPayrollCategory", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePayrollHistoryPayrollCategory> EmployeePayrollHistoryPayrollCategory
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
		/// This set holds exempt-map rows where this category is the exempt one rather than the
		/// source. Its callbacks set ExemptPayrollCategory instead of PayrollCategoryBase.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ExemptPayrollCategoryMap_PayrollCategory1", Storage="_ExemptPayrollCategoryMap_ExemptPayrollCategoryId", ThisKey="RecordID", OtherKey="ExemptPayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PExemptPayrollCategoryMap> ExemptPayrollCategoryMap_ExemptPayrollCategoryId
		{
			get
			{
				return this._ExemptPayrollCategoryMap_ExemptPayrollCategoryId;
			}
			set
			{
				this._ExemptPayrollCategoryMap_ExemptPayrollCategoryId.Assign(value);
			}
		}
		
		/// <summary>
		/// This set holds reportable payment summary map rows matched on PayrollCategoryId; it has
		/// no callbacks.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ReportablePaymentSummaryFieldPayrollCategoryMap_PayrollCategory", Storage="_ReportablePaymentSummaryFieldPayrollCategoryMap", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PReportablePaymentSummaryFieldPayrollCategoryMap> ReportablePaymentSummaryFieldPayrollCategoryMap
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
		/// This set holds state payroll tax rows matched on PayrollCategoryId; it has no callbacks.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_StatePayrollTaxPayrollCategory_PayrollCategory", Storage="_StatePayrollTaxPayrollCategory", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PStatePayrollTaxPayrollCategory> StatePayrollTaxPayrollCategory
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
		/// Timesheet entries match through HourlyWagesPayrollCategoryId rather than
		/// PayrollCategoryId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_TimesheetEntry_PayrollCategory", Storage="_TimesheetEntry", ThisKey="RecordID", OtherKey="HourlyWagesPayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PTimesheetEntry> TimesheetEntry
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
		/// The class is marked Serializable, so the event's backing field is excluded from
		/// serialization. A deserialized copy starts with no subscribers, which the null checks in
		/// the Send methods handle.
		/// </summary>
		[field: global::System.NonSerialized()]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: global::System.NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This method always passes the shared empty-named args, so handlers learn only that some
		/// property is about to change, not which one.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// When no handler is subscribed, the call does nothing, so setters work the same with
			// or without a change tracker listening.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this one creates a new args object carrying the property name
		/// on every call.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// The EntitySet invokes this when an entity is added. Raising PropertyChanging on this
		/// parent first marks it as modified, then the child's reference is pointed here.
		/// </summary>
		private void attach_ExemptPayrollCategoryMap(PExemptPayrollCategoryMap entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategoryBase = this;
		}
		
		/// <summary>
		/// The EntitySet invokes this on removal. It clears the child's PayrollCategoryBase so the
		/// child no longer refers to this category.
		/// </summary>
		private void detach_ExemptPayrollCategoryMap(PExemptPayrollCategoryMap entity)
		{
			this.SendPropertyChanging();
			entity.PayrollCategoryBase = null;
		}
		
		/// <summary>
		/// Adding a deduction to the calculation set makes this category its calculation basis.
		/// </summary>
		private void attach_DeductionPayrollCategoryCalculation(PDeductionPayrollCategory entity)
		{
			this.SendPropertyChanging();
			entity.CalculationBasisPayrollCategory = this;
		}
		
		/// <summary>
		/// Removing a deduction from the calculation set nulls its calculation basis. It does not
		/// delete the deduction itself.
		/// </summary>
		private void detach_DeductionPayrollCategoryCalculation(PDeductionPayrollCategory entity)
		{
			this.SendPropertyChanging();
			entity.CalculationBasisPayrollCategory = null;
		}
		
		/// <summary>
		/// The limit callbacks write LimitPayrollCategory, so one deduction can sit in the
		/// calculation set of one category and the limit set of another.
		/// </summary>
		private void attach_DeductionPayrollCategoryLimit(PDeductionPayrollCategory entity)
		{
			this.SendPropertyChanging();
			entity.LimitPayrollCategory = this;
		}
		
		/// <summary>
		/// Clears the deduction's limit reference when it leaves this set.
		/// </summary>
		private void detach_DeductionPayrollCategoryLimit(PDeductionPayrollCategory entity)
		{
			this.SendPropertyChanging();
			entity.LimitPayrollCategory = null;
		}
		
		/// <summary>
		/// Same pattern for entitlements: the child's CalculationBasisPayrollCategory becomes this
		/// category.
		/// </summary>
		private void attach_EntitlementPayrollCategoryCalculation(PEntitlementPayrollCategory entity)
		{
			this.SendPropertyChanging();
			entity.CalculationBasisPayrollCategory = this;
		}
		
		/// <summary>
		/// Detaching an entitlement nulls its calculation basis.
		/// </summary>
		private void detach_EntitlementPayrollCategoryCalculation(PEntitlementPayrollCategory entity)
		{
			this.SendPropertyChanging();
			entity.CalculationBasisPayrollCategory = null;
		}
		
		/// <summary>
		/// Same pattern for expense categories, assigning this category as their calculation basis.
		/// </summary>
		private void attach_ExpensepayrollCategoryCalculationBasis(PExpensePayrollCategory entity)
		{
			this.SendPropertyChanging();
			entity.CalculationBasisPayrollCategory = this;
		}
		
		/// <summary>
		/// Detaching an expense category nulls its calculation basis.
		/// </summary>
		private void detach_ExpensepayrollCategoryCalculationBasis(PExpensePayrollCategory entity)
		{
			this.SendPropertyChanging();
			entity.CalculationBasisPayrollCategory = null;
		}
		
		/// <summary>
		/// Adding an expense category here makes this category its limit.
		/// </summary>
		private void attach_ExpensepayrollCategoryLimit(PExpensePayrollCategory entity)
		{
			this.SendPropertyChanging();
			entity.LimitPayrollCategory = this;
		}
		
		/// <summary>
		/// Removing an expense category here nulls its limit.
		/// </summary>
		private void detach_ExpensepayrollCategoryLimit(PExpensePayrollCategory entity)
		{
			this.SendPropertyChanging();
			entity.LimitPayrollCategory = null;
		}

		/// <summary>
		/// This callback serves the second exempt-map set, so it writes ExemptPayrollCategory and
		/// leaves PayrollCategoryBase untouched.
		/// </summary>
		private void attach_ExemptPayrollCategoryMap_ExemptPayrollCategoryId(PExemptPayrollCategoryMap entity)
		{
			this.SendPropertyChanging();
			entity.ExemptPayrollCategory = this;
		}
		
		/// <summary>
		/// Clears only the exempt side of the map row; the row's source category reference is left
		/// as it was.
		/// </summary>
		private void detach_ExemptPayrollCategoryMap_ExemptPayrollCategoryId(PExemptPayrollCategoryMap entity)
		{
			this.SendPropertyChanging();
			entity.ExemptPayrollCategory = null;
		}

		/// <summary>
		/// A single static args instance is shared by all instances. This is possible because
		/// PropertyChangingEventArgs only exposes a read-only property name, and it avoids an
		/// allocation on each change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
