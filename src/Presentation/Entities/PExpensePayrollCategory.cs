/*
 * Maps an expense payroll category row for LINQ to SQL, adding calculation-basis, limit, threshold
 * and expense-account columns on top of PPayrollCategory. Every column setter follows one path:
 * return if the value is unchanged, run the Changing hook, raise the changing notification, store
 * the value, raise the changed notification, then run the Changed hook. Three foreign-key ids
 * share state with their EntityRef associations. Once an association has been loaded or assigned,
 * its id can change only through the association setter, which also keeps the related object's
 * reverse collection in step. Decimal columns are checked against Decimal(19,6) before any hook or
 * notification runs.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System;
	using VALNEVIK.Huxley.API;
	
	
	
	
	[global::System.Serializable()]
	public partial class PExpensePayrollCategory : PPayrollCategory
	{

		private bool _PrintOnPayAdvice;

		private int _CalculationBasis;

		private decimal _CalculationBasisPercentage;

		private decimal _CalculationBasisAmount;

		private int _CalculationBasisPeriod;

		private int _LimitType;

		private decimal _LimitPercentage;

		private decimal _LimitAmount;

		private int _LimitBasisPeriod;

		private int _CalculationBasisPayrollCategoryId;

		/// <summary>
		/// A plain column that no association uses, so it is never written by the
		/// CalculationBasisPayrollCategory setter and has no guard.
		/// </summary>
		private int _CalculationBasisPayrollCategoryType;

		private int _LimitPayrollCategoryId;

		private int _LimitPayrollCategoryType;

		private decimal _Threshold;

		/// <summary>
		/// Nullable so an expense category can have no account; the ExpenseAccount setter writes
		/// null here when the account is cleared.
		/// </summary>
		private System.Nullable<int> _ExpenseAccountId;

		/// <summary>
		/// Starts unloaded. LINQ to SQL fills it on load, or the association setter assigns it.
		/// After either, HasLoadedOrAssignedValue is true and the matching id setter refuses
		/// changes; the same holds for the two payroll category references below.
		/// </summary>
		private EntityRef<PAccount> _ExpenseAccount;

		private EntityRef<PPayrollCategoryBase> _CalculationBasisPayrollCategory;

		private EntityRef<PPayrollCategoryBase> _LimitPayrollCategory;

		/// <summary>
		/// The lines that point back at this category by PayrollCategoryId. It is built in the
		/// constructor with callbacks that set each line's ExpensesPayrollCategory.
		/// </summary>
		private EntitySet<PEmployeePayrollDetailsExpensesLine> _EmployeePayrollDetailsExpensesLine;

		/// <summary>
		/// These are optional extension points. If no other part of the class implements one, calls
		/// to it do nothing. Each Changing hook runs before the field changes and can throw to stop
		/// the change; each Changed hook runs after.
		/// </summary>
		partial void OnCreated();
		partial void OnPrintOnPayAdviceChanging(bool value);
		partial void OnPrintOnPayAdviceChanged();
		partial void OnCalculationBasisChanging(int value);
		partial void OnCalculationBasisChanged();
		partial void OnCalculationBasisPercentageChanging(decimal value);
		partial void OnCalculationBasisPercentageChanged();
		partial void OnCalculationBasisAmountChanging(decimal value);
		partial void OnCalculationBasisAmountChanged();
		partial void OnCalculationBasisPeriodChanging(int value);
		partial void OnCalculationBasisPeriodChanged();
		partial void OnLimitTypeChanging(int value);
		partial void OnLimitTypeChanged();
		partial void OnLimitPercentageChanging(decimal value);
		partial void OnLimitPercentageChanged();
		partial void OnLimitAmountChanging(decimal value);
		partial void OnLimitAmountChanged();
		partial void OnLimitBasisPeriodChanging(int value);
		partial void OnLimitBasisPeriodChanged();
		partial void OnCalculationBasisPayrollCategoryIdChanging(int value);
		partial void OnCalculationBasisPayrollCategoryIdChanged();
		partial void OnCalculationBasisPayrollCategoryTypeChanging(int value);
		partial void OnCalculationBasisPayrollCategoryTypeChanged();
		partial void OnLimitPayrollCategoryIdChanging(int value);
		partial void OnLimitPayrollCategoryIdChanged();
		partial void OnLimitPayrollCategoryTypeChanging(int value);
		partial void OnLimitPayrollCategoryTypeChanged();
		partial void OnThresholdChanging(decimal value);
		partial void OnThresholdChanged();
		partial void OnExpenseAccountIdChanging(System.Nullable<int> value);
		partial void OnExpenseAccountIdChanged();

		/// <summary>
		/// The EntitySet must be created here with its attach and detach callbacks, so that adding
		/// or removing a line also updates the line's back reference. OnCreated runs last, so a
		/// hook sees a fully built object.
		/// </summary>
		public PExpensePayrollCategory()
		{
			// Setting the default leaves each reference neither loaded nor assigned, so the id
			// setters accept changes until an association is set.
			_ExpenseAccount = default(EntityRef<PAccount>);
			_CalculationBasisPayrollCategory = default(EntityRef<PPayrollCategoryBase>);
			_LimitPayrollCategory = default(EntityRef<PPayrollCategoryBase>);
			_EmployeePayrollDetailsExpensesLine = new EntitySet<PEmployeePayrollDetailsExpensesLine>(new Action<PEmployeePayrollDetailsExpensesLine>(this.attach_EmployeePayrollDetailsExpensesLine), new Action<PEmployeePayrollDetailsExpensesLine>(this.detach_EmployeePayrollDetailsExpensesLine));
			OnCreated();
		}

		/// <summary>
		/// Order matters in every setter below. The Changing hook can throw before any notification
		/// fires. SendPropertyChanging runs while the old value is still stored, so change tracking
		/// can capture it before the assignment.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrintOnPayAdvice", DbType="Bit")]
		public bool PrintOnPayAdvice
		{
			get
			{
				return this._PrintOnPayAdvice;
			}
			set
			{
				// Equal values return early, so setting the current value again raises no hooks or
				// events.
				if ((this._PrintOnPayAdvice != value))
				{
					this.OnPrintOnPayAdviceChanging(value);
					this.SendPropertyChanging();
					this._PrintOnPayAdvice = value;
					this.SendPropertyChanged("PrintOnPayAdvice");
					this.OnPrintOnPayAdviceChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculationBasis", DbType="Int")]
		public int CalculationBasis
		{
			get
			{
				return this._CalculationBasis;
			}
			set
			{
				if ((this._CalculationBasis != value))
				{
					this.OnCalculationBasisChanging(value);
					this.SendPropertyChanging();
					this._CalculationBasis = value;
					this.SendPropertyChanged("CalculationBasis");
					this.OnCalculationBasisChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculationBasisPercentage", DbType="Decimal(19,6)")]
		public decimal CalculationBasisPercentage
		{
			get
			{
				return this._CalculationBasisPercentage;
			}
			set
			{
				if ((this._CalculationBasisPercentage != value))
				{
					try
					{
						// The converted value is discarded; the call only tests that the value
						// fits Decimal(19,6). That type leaves 13 digits before the point, so
						// 10000000000000 fails here while 9999999999999.5 passes.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						// Wrapping the failure means the field, hooks and notifications all stay
						// untouched when a value is rejected. Callers see HuxleyDataException with
						// DecimalPrecisionAndScaleMismatch, and the original exception is inside
						// it.
						throw new HuxleyDataException(ExceptionCodes.DecimalPrecisionAndScaleMismatch, ex);
					}
					this.OnCalculationBasisPercentageChanging(value);
					this.SendPropertyChanging();
					this._CalculationBasisPercentage = value;
					this.SendPropertyChanged("CalculationBasisPercentage");
					this.OnCalculationBasisPercentageChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculationBasisAmount", DbType="Decimal(19,6)")]
		public decimal CalculationBasisAmount
		{
			get
			{
				return this._CalculationBasisAmount;
			}
			set
			{
				if ((this._CalculationBasisAmount != value))
				{
					try
					{
						// The same Decimal(19,6) test as CalculationBasisPercentage. It runs
						// before the Changing hook, so an oversized amount triggers no hook or
						// notification.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.DecimalPrecisionAndScaleMismatch, ex);
					}
					this.OnCalculationBasisAmountChanging(value);
					this.SendPropertyChanging();
					this._CalculationBasisAmount = value;
					this.SendPropertyChanged("CalculationBasisAmount");
					this.OnCalculationBasisAmountChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculationBasisPeriod", DbType="Int")]
		public int CalculationBasisPeriod
		{
			get
			{
				return this._CalculationBasisPeriod;
			}
			set
			{
				if ((this._CalculationBasisPeriod != value))
				{
					this.OnCalculationBasisPeriodChanging(value);
					this.SendPropertyChanging();
					this._CalculationBasisPeriod = value;
					this.SendPropertyChanged("CalculationBasisPeriod");
					this.OnCalculationBasisPeriodChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitType", DbType="Int")]
		public int LimitType
		{
			get
			{
				return this._LimitType;
			}
			set
			{
				if ((this._LimitType != value))
				{
					this.OnLimitTypeChanging(value);
					this.SendPropertyChanging();
					this._LimitType = value;
					this.SendPropertyChanged("LimitType");
					this.OnLimitTypeChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitPercentage", DbType="Decimal(19,6)")]
		public decimal LimitPercentage
		{
			get
			{
				return this._LimitPercentage;
			}
			set
			{
				if ((this._LimitPercentage != value))
				{
					try
					{
						// The same range test again. A limit percentage needing more than 13
						// integer digits is rejected here.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.DecimalPrecisionAndScaleMismatch, ex);
					}
					this.OnLimitPercentageChanging(value);
					this.SendPropertyChanging();
					this._LimitPercentage = value;
					this.SendPropertyChanged("LimitPercentage");
					this.OnLimitPercentageChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitAmount", DbType="Decimal(19,6)")]
		public decimal LimitAmount
		{
			get
			{
				return this._LimitAmount;
			}
			set
			{
				if ((this._LimitAmount != value))
				{
					try
					{
						// The same Decimal(19,6) test, applied to the limit amount before any
						// state changes.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.DecimalPrecisionAndScaleMismatch, ex);
					}
					this.OnLimitAmountChanging(value);
					this.SendPropertyChanging();
					this._LimitAmount = value;
					this.SendPropertyChanged("LimitAmount");
					this.OnLimitAmountChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitBasisPeriod", DbType="Int")]
		public int LimitBasisPeriod
		{
			get
			{
				return this._LimitBasisPeriod;
			}
			set
			{
				if ((this._LimitBasisPeriod != value))
				{
					this.OnLimitBasisPeriodChanging(value);
					this.SendPropertyChanging();
					this._LimitBasisPeriod = value;
					this.SendPropertyChanged("LimitBasisPeriod");
					this.OnLimitBasisPeriodChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculationBasisPayrollCategoryId", DbType="Int")]
		public int CalculationBasisPayrollCategoryId
		{
			get
			{
				return this._CalculationBasisPayrollCategoryId;
			}
			set
			{
				if ((this._CalculationBasisPayrollCategoryId != value))
				{
					// Once CalculationBasisPayrollCategory has been loaded or assigned, the id
					// must be changed by assigning that association, so the id and the object
					// cannot disagree. While the reference is still unloaded, changing the id
					// directly is allowed.
					if (this._CalculationBasisPayrollCategory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCalculationBasisPayrollCategoryIdChanging(value);
					this.SendPropertyChanging();
					this._CalculationBasisPayrollCategoryId = value;
					this.SendPropertyChanged("CalculationBasisPayrollCategoryId");
					this.OnCalculationBasisPayrollCategoryIdChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CalculationBasisPayrollCategoryType", DbType="Int")]
		public int CalculationBasisPayrollCategoryType
		{
			get
			{
				return this._CalculationBasisPayrollCategoryType;
			}
			set
			{
				// No association guard applies here, so the type can be changed at any time,
				// independently of the basis category reference.
				if ((this._CalculationBasisPayrollCategoryType != value))
				{
					this.OnCalculationBasisPayrollCategoryTypeChanging(value);
					this.SendPropertyChanging();
					this._CalculationBasisPayrollCategoryType = value;
					this.SendPropertyChanged("CalculationBasisPayrollCategoryType");
					this.OnCalculationBasisPayrollCategoryTypeChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitPayrollCategoryId", DbType="Int")]
		public int LimitPayrollCategoryId
		{
			get
			{
				return this._LimitPayrollCategoryId;
			}
			set
			{
				if ((this._LimitPayrollCategoryId != value))
				{
					// The same guard as CalculationBasisPayrollCategoryId, tied here to
					// LimitPayrollCategory.
					if (this._LimitPayrollCategory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnLimitPayrollCategoryIdChanging(value);
					this.SendPropertyChanging();
					this._LimitPayrollCategoryId = value;
					this.SendPropertyChanged("LimitPayrollCategoryId");
					this.OnLimitPayrollCategoryIdChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LimitPayrollCategoryType", DbType="Int")]
		public int LimitPayrollCategoryType
		{
			get
			{
				return this._LimitPayrollCategoryType;
			}
			set
			{
				if ((this._LimitPayrollCategoryType != value))
				{
					this.OnLimitPayrollCategoryTypeChanging(value);
					this.SendPropertyChanging();
					this._LimitPayrollCategoryType = value;
					this.SendPropertyChanged("LimitPayrollCategoryType");
					this.OnLimitPayrollCategoryTypeChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Threshold", DbType="Decimal(19,6)")]
		public decimal Threshold
		{
			get
			{
				return this._Threshold;
			}
			set
			{
				if ((this._Threshold != value))
				{
					try
					{
						// The threshold passes the same Decimal(19,6) test before any state
						// changes.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.DecimalPrecisionAndScaleMismatch, ex);
					}
					this.OnThresholdChanging(value);
					this.SendPropertyChanging();
					this._Threshold = value;
					this.SendPropertyChanged("Threshold");
					this.OnThresholdChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpenseAccountId", DbType="Int")]
		public System.Nullable<int> ExpenseAccountId
		{
			get
			{
				return this._ExpenseAccountId;
			}
			set
			{
				// With Nullable<int> the comparison treats null and 0 as different, so going from
				// null to 0 counts as a change and raises the events.
				if ((this._ExpenseAccountId != value))
				{
					// Once ExpenseAccount is loaded or assigned, change the account by assigning
					// ExpenseAccount instead.
					if (this._ExpenseAccount.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnExpenseAccountIdChanging(value);
					this.SendPropertyChanging();
					this._ExpenseAccountId = value;
					this.SendPropertyChanged("ExpenseAccountId");
					this.OnExpenseAccountIdChanged();
				}
			}
		}

		/// <summary>
		/// Links ExpenseAccountId to PAccount.RecordID. This setter keeps the reverse collection,
		/// PAccount.ExpensePayrollCategoryExpenseAccount, in step.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayrollCategory_Account1", Storage="_ExpenseAccount", ThisKey="ExpenseAccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount ExpenseAccount
		{
			get
			{
				return this._ExpenseAccount.Entity;
			}
			set
			{
				PAccount previousValue = this._ExpenseAccount.Entity;


				// The second test lets a first assignment through even when the value equals the
				// current null Entity. Assigning null to an unloaded reference therefore still
				// marks it assigned and clears the id.
				if (((previousValue != value) 
							|| (this._ExpenseAccount.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old account's collection is told. If
						// that removal calls back into this setter with null, previousValue
						// already equals value and the call does nothing.
						this._ExpenseAccount.Entity = null;
						previousValue.ExpensePayrollCategoryExpenseAccount.Remove(this);
					}
					this._ExpenseAccount.Entity = value;
					if ((value != null))
					{
						// The account's collection is updated after Entity is set. A call back
						// into this setter with this same account therefore finds nothing to
						// change.
						value.ExpensePayrollCategoryExpenseAccount.Add(this);
						// The id field is written directly, bypassing the ExpenseAccountId setter,
						// whose guard would throw now that the reference is assigned. No
						// ExpenseAccountId notification is raised, only the one for
						// ExpenseAccount.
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
		/// Links CalculationBasisPayrollCategoryId to the RecordID of another payroll category. The
		/// reverse collection is ExpensepayrollCategoryCalculationBasis, and the setter follows the
		/// same clear, remove, assign and add order as ExpenseAccount.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayrollCategory_PayrollCategory", Storage="_CalculationBasisPayrollCategory", ThisKey="CalculationBasisPayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PPayrollCategoryBase CalculationBasisPayrollCategory
		{
			get
			{
				return this._CalculationBasisPayrollCategory.Entity;
			}
			set
			{
				PPayrollCategoryBase previousValue = this._CalculationBasisPayrollCategory.Entity;


				if (((previousValue != value) 
							|| (this._CalculationBasisPayrollCategory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._CalculationBasisPayrollCategory.Entity = null;
						previousValue.ExpensepayrollCategoryCalculationBasis.Remove(this);
					}
					this._CalculationBasisPayrollCategory.Entity = value;
					if ((value != null))
					{
						value.ExpensepayrollCategoryCalculationBasis.Add(this);
						this._CalculationBasisPayrollCategoryId = value.RecordID;
					}
					else
					{
						// The id is a non-nullable int, so removing the basis category leaves 0,
						// not null. For example, assigning null after category 42 changes
						// CalculationBasisPayrollCategoryId from 42 to 0.
						this._CalculationBasisPayrollCategoryId = default(int);
					}
					this.SendPropertyChanged("CalculationBasisPayrollCategory");
				}
			}
		}

		/// <summary>
		/// The same shape as CalculationBasisPayrollCategory, over LimitPayrollCategoryId and the
		/// reverse collection ExpensepayrollCategoryLimit.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayrollCategory_PayrollCategory1", Storage="_LimitPayrollCategory", ThisKey="LimitPayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PPayrollCategoryBase LimitPayrollCategory
		{
			get
			{
				return this._LimitPayrollCategory.Entity;
			}
			set
			{
				PPayrollCategoryBase previousValue = this._LimitPayrollCategory.Entity;


				if (((previousValue != value) 
							|| (this._LimitPayrollCategory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._LimitPayrollCategory.Entity = null;
						previousValue.ExpensepayrollCategoryLimit.Remove(this);
					}
					this._LimitPayrollCategory.Entity = value;
					if ((value != null))
					{
						value.ExpensepayrollCategoryLimit.Add(this);
						this._LimitPayrollCategoryId = value.RecordID;
					}
					else
					{
						// As with the basis category, clearing the limit category leaves the id at
						// 0.
						this._LimitPayrollCategoryId = default(int);
					}
					this.SendPropertyChanged("LimitPayrollCategory");
				}
			}
		}

		/// <summary>
		/// A one-to-many link from this category's RecordID to each line's PayrollCategoryId. The
		/// mapped delete rule is NO ACTION, so no cascade is declared for the lines.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetailsLine_PayrollCategory", Storage="_EmployeePayrollDetailsExpensesLine", ThisKey="RecordID", OtherKey="PayrollCategoryId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePayrollDetailsExpensesLine> EmployeePayrollDetailsExpensesLine
		{
			get
			{
				return this._EmployeePayrollDetailsExpensesLine;
			}
			set
			{
				// Assign copies the given entities into the existing set instead of swapping the
				// set object, so the attach and detach callbacks stay wired.
				this._EmployeePayrollDetailsExpensesLine.Assign(value);
			}
		}

		/// <summary>
		/// The EntitySet calls this when a line is added. The category raises its own changing
		/// notification first, then points the line back at itself.
		/// </summary>
		private void attach_EmployeePayrollDetailsExpensesLine(PEmployeePayrollDetailsExpensesLine entity)
		{
			this.SendPropertyChanging();
			entity.ExpensesPayrollCategory = this;
		}

		/// <summary>
		/// The EntitySet calls this when a line leaves the set. Setting the line's reference to
		/// null severs the line's link to this category.
		/// </summary>
		private void detach_EmployeePayrollDetailsExpensesLine(PEmployeePayrollDetailsExpensesLine entity)
		{
			this.SendPropertyChanging();
			entity.ExpensesPayrollCategory = null;
		}
	}
}
