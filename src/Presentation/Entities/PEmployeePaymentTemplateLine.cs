/*
 * Maps one database table of payment template lines to a family of entity classes that all share
 * it, and the integer Type column decides which class each row becomes. The base class holds the
 * key, the row version, the discriminator and the link to the owning template. The financial
 * branch adds an account, an amount and job allocations, the hourly branches add hours and a
 * nullable date range, and the leaf classes add payroll category links. Each column setter returns
 * early when the value is unchanged; otherwise it stores the value between the Changing hook with
 * PropertyChanging and PropertyChanged with the Changed hook, and these notifications let the data
 * context track edits. Each foreign key id setter refuses a change once its matching reference has
 * been loaded or assigned, so a caller should set either the id or the reference, not both.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Entities
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name="EmployeePaymentTemplateLine")]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="1", Type=typeof(PEmployeePaymentTemplateLine), IsDefault=true)]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="2", Type=typeof(PEmployeePaymentTemplateTaxLine))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="3", Type=typeof(PEmployeePaymentTemplateDeductionLine))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="4", Type=typeof(PEmployeePaymentTemplateEntitlementLine))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="5", Type=typeof(PEmployeePaymentTemplateExpenseLine))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="6", Type=typeof(PEmployeePaymentTemplateHourlyWagesLine))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="7", Type=typeof(PEmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="8", Type=typeof(PEmployeePaymentTemplateSuperannuationDeductionAfterTaxLine))]
    [global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="9", Type=typeof(PEmployeePaymentTemplateSuperannuationExpenseLine))]
    [Serializable]
    public partial class PEmployeePaymentTemplateLineBase : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is shared by every entity. Its empty property name tells listeners that the
		/// entity is about to change without naming the property, and reusing it avoids an
		/// allocation on each setter call.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		/// <summary>
		/// Declared protected, so derived classes can reach the key field without going through the
		/// notifying setter.
		/// </summary>
		protected int _RecordID;
		
		/// <summary>
		/// Holds the row version used for optimistic concurrency. On update and delete the data
		/// context compares it with the stored row to detect a concurrent edit, and AutoSync.Always
		/// reloads it after each insert and update.
		/// </summary>
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		/// <summary>
		/// Holds the discriminator read by the mapping attributes above. Each code from 1 to 9
		/// selects one class.
		/// </summary>
		private int _Type;
		
		private int _EmployeePaymentTemplateId;
		
		/// <summary>
		/// Holds the owning template. A default EntityRef has neither a loaded nor an assigned
		/// value until it is set or fetched, and EmployeePaymentTemplateId checks exactly that.
		/// </summary>
		private EntityRef<PEmployeePaymentTemplate> _EmployeePaymentTemplate;
		
		#region Extensibility Method Definitions
		/// <summary>
		/// These partial hooks have no body here. Their calls are removed at build time unless
		/// another part of the class implements them.
		/// </summary>
		partial void OnCreated();
		partial void OnRecordIDChanging(int value);
		partial void OnRecordIDChanged();
		partial void OnChangeCtrChanging(global::System.Data.Linq.Binary value);
		partial void OnChangeCtrChanged();
		partial void OnTypeChanging(int value);
		partial void OnTypeChanged();
		partial void OnEmployeePaymentTemplateIdChanging(int value);
		partial void OnEmployeePaymentTemplateIdChanged();
		#endregion
		
		
		/// <summary>
		/// Starts with an empty template holder before OnCreated runs, so the hook sees a fresh
		/// entity with no template link.
		/// </summary>
		public PEmployeePaymentTemplateLineBase()
		{
			this._EmployeePaymentTemplate = default(EntityRef<PEmployeePaymentTemplate>);
			OnCreated();
		}

		/// <summary>
		/// Identity key. It stays 0 on a new object until the insert is submitted, and
		/// AutoSync.OnInsert then copies the generated value back.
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
				if ((this._RecordID != value))
				{
					this.OnRecordIDChanging(value);
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					this.OnRecordIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Marked as the version column and generated by the database, so code normally only reads
		/// it. A value set by hand is replaced by the database's value on the next insert or
		/// update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsVersion=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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
					this.OnChangeCtrChanging(value);
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					this.OnChangeCtrChanged();
				}
			}
		}
		
		/// <summary>
		/// Discriminator. When rows are read, the class is chosen from this value: a row with 6
		/// becomes PEmployeePaymentTemplateHourlyWagesLine and a row with 3 becomes
		/// PEmployeePaymentTemplateDeductionLine. Code 1, and any code not listed, gives
		/// PEmployeePaymentTemplateLine because that mapping is the default. Changing the value on
		/// an object already in memory does not change its class.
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
					this.OnTypeChanging(value);
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
					this.OnTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePaymentTemplateId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmployeePaymentTemplateId
		{
			get
			{
				return this._EmployeePaymentTemplateId;
			}
			set
			{
				if ((this._EmployeePaymentTemplateId != value))
				{
					// Once EmployeePaymentTemplate has been read or assigned, the id can only
					// change through that reference, so the two cannot disagree. A direct change
					// at that point throws ForeignKeyReferenceAlreadyHasValueException.
					if (this._EmployeePaymentTemplate.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnEmployeePaymentTemplateIdChanging(value);
					this.SendPropertyChanging();
					this._EmployeePaymentTemplateId = value;
					this.SendPropertyChanged("EmployeePaymentTemplateId");
					this.OnEmployeePaymentTemplateIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Two-way link to the owning template. Assigning it updates both the template's line
		/// collection and EmployeePaymentTemplateId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateLine_EmployeePaymentTemplate", Storage="_EmployeePaymentTemplate", ThisKey="EmployeePaymentTemplateId", OtherKey="RecordID", IsForeignKey=true)]
		public PEmployeePaymentTemplate EmployeePaymentTemplate
		{
			get
			{
				return this._EmployeePaymentTemplate.Entity;
			}
			set
			{
				PEmployeePaymentTemplate previousValue = this._EmployeePaymentTemplate.Entity;
				// The second condition lets the first assignment run even when the value equals
				// the current entity. For example, assigning null to a reference that was never
				// loaded still marks it as assigned and sets the id to 0.
				if (((previousValue != value) 
							|| (this._EmployeePaymentTemplate.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old template's collection is
						// changed. Any call back into this setter from that collection then finds
						// null on both sides and returns without doing anything.
						this._EmployeePaymentTemplate.Entity = null;
						previousValue.EmployeePaymentTemplateLine.Remove(this);
					}
					this._EmployeePaymentTemplate.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentTemplateLine.Add(this);
						// Writes the field directly, because the EmployeePaymentTemplateId setter
						// would now throw. For a template with RecordID 42, the id becomes 42. A
						// template that has not been saved yet still has RecordID 0.
						this._EmployeePaymentTemplateId = value.RecordID;
					}
					else
					{
						// Detaching sets the id to 0 instead of keeping the old template's id.
						this._EmployeePaymentTemplateId = default(int);
					}
					this.SendPropertyChanged("EmployeePaymentTemplate");
				}
			}
		}
		
		/// <summary>
		/// Subscribers are not serialized, so a deserialized copy starts with no PropertyChanging
		/// or PropertyChanged listeners.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before a value is stored, and only when someone has subscribed. Because the
		/// method is virtual, derived classes can change how it is raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this creates new arguments on each call that carry the
		/// changed property's name.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Serializable()]
	public partial class PEmployeePaymentTemplateFinancialLine : PEmployeePaymentTemplateLineBase
	{
		
		/// <summary>
		/// Middle class for lines that carry an account and an amount. It has no discriminator code
		/// of its own, so rows reach it only through its mapped subclasses.
		/// </summary>
		private int _AccountId;
		
		private decimal _Amount;
		
		private EntityRef<PAccount> _Account;
		
		private EntitySet<PEmployeePaymentTemplateLineJobAllocation> _EmployeePaymentTemplateLineJobAllocation;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnAccountIdChanging(int value);
		partial void OnAccountIdChanged();
		partial void OnAmountChanging(decimal value);
		partial void OnAmountChanged();
		#endregion
		
		
		public PEmployeePaymentTemplateFinancialLine()
		{
			this._Account = default(EntityRef<PAccount>);
			// The set is created with attach and detach callbacks. Adding an allocation to this
			// set, or removing one, also rewrites that allocation's back reference to this line.
			this._EmployeePaymentTemplateLineJobAllocation = new EntitySet<PEmployeePaymentTemplateLineJobAllocation>(new Action<PEmployeePaymentTemplateLineJobAllocation>(this.attach_EmployeePaymentTemplateLineJobAllocation), new Action<PEmployeePaymentTemplateLineJobAllocation>(this.detach_EmployeePaymentTemplateLineJobAllocation));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountId", DbType="Int")]
		public int AccountId
		{
			get
			{
				return this._AccountId;
			}
			set
			{
				if ((this._AccountId != value))
				{
					// Same guard as EmployeePaymentTemplateId: once Account is loaded or assigned,
					// AccountId cannot be changed directly.
					if (this._Account.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnAccountIdChanging(value);
					this.SendPropertyChanging();
					this._AccountId = value;
					this.SendPropertyChanged("AccountId");
					this.OnAccountIdChanged();
				}
			}
		}

		/// <summary>
		/// Stored as Decimal(19,6), which allows 13 digits before the decimal point and 6 after it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Decimal(19,6)")]
		public decimal Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				if ((this._Amount != value))
				{
					try
					{
						// This only checks the value, and the converted result is discarded. A
						// value with more than 13 digits before the point, such as 12345678901234
						// (14 digits), fails the check. Fractional digits beyond 6 are not trimmed
						// from the value that is stored.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception e)
					{
						// Any failure from the check becomes a HuxleyDataException with the
						// DecimalOutOfRange code, with the original exception kept as the inner
						// exception. The field is left unchanged and no events are raised.
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DecimalOutOfRange, e);
					}

					this.OnAmountChanging(value);
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
					this.OnAmountChanged();
				}
			}
		}
		
		/// <summary>
		/// Replaces the referenced account entity. Change events are raised only when the reference
		/// actually differs.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateLine_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PAccount previousValue = this._Account.Entity;
				if ((previousValue != value))
				{
					this.SendPropertyChanging();
					this._Account.Entity = value;
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		/// <summary>
		/// One-to-many link from this line's RecordID to each allocation's
		/// EmployeePaymentTemplateLineId. The setter calls Assign, which replaces the contents but
		/// keeps the same EntitySet instance and its attach and detach callbacks.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateLineJobAllocation_EmployeePaymentTemplateLine", Storage="_EmployeePaymentTemplateLineJobAllocation", ThisKey="RecordID", OtherKey="EmployeePaymentTemplateLineId", DeleteRule="NO ACTION")]
		public EntitySet<PEmployeePaymentTemplateLineJobAllocation> EmployeePaymentTemplateLineJobAllocation
		{
			get
			{
				return this._EmployeePaymentTemplateLineJobAllocation;
			}
			set
			{
				this._EmployeePaymentTemplateLineJobAllocation.Assign(value);
			}
		}
		
		private void attach_EmployeePaymentTemplateLineJobAllocation(PEmployeePaymentTemplateLineJobAllocation entity)
		{
			// Raised first so that the change tracker records this line as changing before the
			// allocation's back reference is pointed at it.
			this.SendPropertyChanging();
			entity.EmployeePaymentTemplateLine = this;
		}
		
		private void detach_EmployeePaymentTemplateLineJobAllocation(PEmployeePaymentTemplateLineJobAllocation entity)
		{
			this.SendPropertyChanging();
			// Clears the allocation's back reference when the allocation is removed from this
			// line's set, again announcing the change on this line first.
			entity.EmployeePaymentTemplateLine = null;
		}
	}
	
	[global::System.Serializable()]
	public partial class PEmployeePaymentTemplateDeductionLine : PEmployeePaymentTemplateFinancialLine
	{
		
		/// <summary>
		/// Deduction line, discriminator code 3. It adds a required payroll category to the account
		/// and amount it inherits.
		/// </summary>
		private int _PayrollCategoryId;
		
		private EntityRef<PPayrollCategory> _PayrollCategory;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnPayrollCategoryIdChanging(int value);
		partial void OnPayrollCategoryIdChanged();
		#endregion
		
		
		public PEmployeePaymentTemplateDeductionLine()
		{
			this._PayrollCategory = default(EntityRef<PPayrollCategory>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayrollCategoryId", DbType="Int NOT NULL")]
		public int PayrollCategoryId
		{
			get
			{
				return this._PayrollCategoryId;
			}
			set
			{
				if ((this._PayrollCategoryId != value))
				{
					// Blocks changing the id directly once the PayrollCategory reference has been
					// read or assigned.
					if (this._PayrollCategory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnPayrollCategoryIdChanging(value);
					this.SendPropertyChanging();
					this._PayrollCategoryId = value;
					this.SendPropertyChanged("PayrollCategoryId");
					this.OnPayrollCategoryIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Replaces only the held category entity, raising events when the reference differs.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateLine_PayrollCategory", Storage="_PayrollCategory", ThisKey="PayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PPayrollCategory PayrollCategory
		{
			get
			{
				return this._PayrollCategory.Entity;
			}
			set
			{
				PPayrollCategory previousValue = this._PayrollCategory.Entity;
				if ((previousValue != value))
				{
					this.SendPropertyChanging();
					this._PayrollCategory.Entity = value;
					this.SendPropertyChanged("PayrollCategory");
				}
			}
		}
	}

	[global::System.Serializable()]
	public partial class PEmployeePaymentTemplateHourlyLine : PEmployeePaymentTemplateLineBase
	{
		
		/// <summary>
		/// Hourly branch taken straight from the base class, with no account or amount. The
		/// entitlement line (code 4) derives from it.
		/// </summary>
		private decimal _Hours;
		
		private System.Nullable<System.DateTime> _StartDate;
		
		private System.Nullable<System.DateTime> _EndDate;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnHoursChanging(decimal value);
		partial void OnHoursChanged();
		partial void OnStartDateChanging(System.Nullable<System.DateTime> value);
		partial void OnStartDateChanged();
		partial void OnEndDateChanging(System.Nullable<System.DateTime> value);
		partial void OnEndDateChanged();
		#endregion
		
		public PEmployeePaymentTemplateHourlyLine()
		{
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Hours", DbType="Decimal(19,6)")]
		public decimal Hours
		{
			get
			{
				return this._Hours;
			}
			set
			{
				if ((this._Hours != value))
				{
					try
					{
						// Same Decimal(19,6) check as Amount. Hours need no more than 13 whole
						// digits, and the result of the conversion is not kept.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception e)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DecimalOutOfRange, e);
					}
					this.OnHoursChanging(value);
					this.SendPropertyChanging();
					this._Hours = value;
					this.SendPropertyChanged("Hours");
					this.OnHoursChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartDate", DbType="DateTime")]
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
					// The Changing hook runs before the range check, so it can see a value that is
					// then rejected and never stored.
					this.OnStartDateChanging(value);
				
					// Null skips the check and is allowed, matching the nullable DateTime column.
					if (value != null)
					{
						// Limits the value to the SQL Server datetime range. For example,
						// DateTime.MinValue lies below SqlDateTime.MinValue and is rejected here
						// instead of failing later at the database.
						if (value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
						{
							// The rejected value is passed into the exception. The field is not
							// changed and no events are raised.
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DecimalOutOfRange, "Invalid Date", value);
						}
					}

					this.SendPropertyChanging();
					this._StartDate = value;
					this.SendPropertyChanged("StartDate");
					this.OnStartDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> EndDate
		{
			get
			{
				return this._EndDate;
			}
			set
			{
				if ((this._EndDate != value))
				{
					// Follows the same order as StartDate: hook, range check, then store. No rule
					// here ties EndDate to StartDate.
					this.OnEndDateChanging(value);
				
					if (value != null)
					{
						if (value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DecimalOutOfRange, "Invalid Date", value);
						}
					}

					this.SendPropertyChanging();
					this._EndDate = value;
					this.SendPropertyChanged("EndDate");
					this.OnEndDateChanged();
				}
			}
		}
	}

	[global::System.Serializable()]
	public partial class PEmployeePaymentTemplateEntitlementLine : PEmployeePaymentTemplateHourlyLine
	{
		
		/// <summary>
		/// Entitlement line, discriminator code 4. It adds a required payroll category to the hours
		/// and dates inherited from the hourly branch.
		/// </summary>
		private int _PayrollCategoryId;
		
		private EntityRef<PPayrollCategory> _PayrollCategory;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnPayrollCategoryIdChanging(int value);
		partial void OnPayrollCategoryIdChanged();
		#endregion
		
		
		public PEmployeePaymentTemplateEntitlementLine()
		{
			this._PayrollCategory = default(EntityRef<PPayrollCategory>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayrollCategoryId", DbType="Int NOT NULL")]
		public int PayrollCategoryId
		{
			get
			{
				return this._PayrollCategoryId;
			}
			set
			{
				if ((this._PayrollCategoryId != value))
				{
					// Prevents changing the id directly after the PayrollCategory reference has a
					// loaded or assigned value.
					if (this._PayrollCategory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnPayrollCategoryIdChanging(value);
					this.SendPropertyChanging();
					this._PayrollCategoryId = value;
					this.SendPropertyChanged("PayrollCategoryId");
					this.OnPayrollCategoryIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateLine_PayrollCategory", Storage="_PayrollCategory", ThisKey="PayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PPayrollCategory PayrollCategory
		{
			get
			{
				return this._PayrollCategory.Entity;
			}
			set
			{
				PPayrollCategory previousValue = this._PayrollCategory.Entity;
				if ((previousValue != value))
				{
					this.SendPropertyChanging();
					this._PayrollCategory.Entity = value;
					this.SendPropertyChanged("PayrollCategory");
				}
			}
		}
	}
	
	[global::System.Serializable()]
	public partial class PEmployeePaymentTemplateExpenseLine : PEmployeePaymentTemplateFinancialLine
	{
		
		/// <summary>
		/// Expense line, discriminator code 5. It has two account links: the inherited Account and
		/// its own ExpenseAccount, stored in separate columns under different foreign keys.
		/// </summary>
		private int _PayrollCategoryId;

		private int _ExpenseAccountId;
		
		private EntityRef<PAccount> _ExpenseAccount;
		
		private EntityRef<PPayrollCategory> _PayrollCategory;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnPayrollCategoryIdChanging(int value);
		partial void OnPayrollCategoryIdChanged();
		partial void OnExpenseAccountIdChanging(int value);
		partial void OnExpenseAccountIdChanged();
		#endregion
		
		
		public PEmployeePaymentTemplateExpenseLine()
		{
			this._ExpenseAccount = default(EntityRef<PAccount>);
			this._PayrollCategory = default(EntityRef<PPayrollCategory>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayrollCategoryId", DbType="Int NOT NULL")]
		public int PayrollCategoryId
		{
			get
			{
				return this._PayrollCategoryId;
			}
			set
			{
				if ((this._PayrollCategoryId != value))
				{
					if (this._PayrollCategory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnPayrollCategoryIdChanging(value);
					this.SendPropertyChanging();
					this._PayrollCategoryId = value;
					this.SendPropertyChanged("PayrollCategoryId");
					this.OnPayrollCategoryIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpenseAccountId", DbType="Int")]
		public int ExpenseAccountId
		{
			get
			{
				return this._ExpenseAccountId;
			}
			set
			{
				if ((this._ExpenseAccountId != value))
				{
					// Once ExpenseAccount is loaded or assigned, the id can only change through
					// that reference.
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
		/// Two-way link that keeps the account's EmployeePaymentTemplateExpenseLineExpenseAccount
		/// collection and ExpenseAccountId in step, in the same way as EmployeePaymentTemplate.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateLine_Account1", Storage="_ExpenseAccount", ThisKey="ExpenseAccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount ExpenseAccount
		{
			get
			{
				return this._ExpenseAccount.Entity;
			}
			set
			{
				PAccount previousValue = this._ExpenseAccount.Entity;
				if (((previousValue != value) 
							|| (this._ExpenseAccount.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing before Remove means a call back from the old account's
						// collection finds nothing left to undo.
						this._ExpenseAccount.Entity = null;
						previousValue.EmployeePaymentTemplateExpenseLineExpenseAccount.Remove(this);
					}
					this._ExpenseAccount.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentTemplateExpenseLineExpenseAccount.Add(this);
						// Set directly, because the ExpenseAccountId setter would throw at this
						// point. An account with RecordID 7 gives 7.
						this._ExpenseAccountId = value.RecordID;
					}
					else
					{
						// Removing the expense account leaves the id at 0.
						this._ExpenseAccountId = default(int);
					}
					this.SendPropertyChanged("ExpenseAccount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateLine_PayrollCategory", Storage="_PayrollCategory", ThisKey="PayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PPayrollCategory PayrollCategory
		{
			get
			{
				return this._PayrollCategory.Entity;
			}
			set
			{
				PPayrollCategory previousValue = this._PayrollCategory.Entity;
				if ((previousValue != value))
				{
					this.SendPropertyChanging();
					this._PayrollCategory.Entity = value;
					this.SendPropertyChanged("PayrollCategory");
				}
			}
		}
	}

	[global::System.Serializable()]
	public partial class PEmployeePaymentTemplateFinancialAndHourlyLine : PEmployeePaymentTemplateFinancialLine
	{
		
		/// <summary>
		/// Declares its own copies of the hours and date members, because it derives from the
		/// financial branch and not from PEmployeePaymentTemplateHourlyLine. A change to the checks
		/// in one copy needs the same change in the other.
		/// </summary>
		private decimal _Hours;
		
		private System.Nullable<System.DateTime> _StartDate;
		
		private System.Nullable<System.DateTime> _EndDate;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnHoursChanging(decimal value);
		partial void OnHoursChanged();
		partial void OnStartDateChanging(System.Nullable<System.DateTime> value);
		partial void OnStartDateChanged();
		partial void OnEndDateChanging(System.Nullable<System.DateTime> value);
		partial void OnEndDateChanged();
		#endregion
		
		public PEmployeePaymentTemplateFinancialAndHourlyLine()
		{
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Hours", DbType="Decimal(19,6)")]
		public decimal Hours
		{
			get
			{
				return this._Hours;
			}
			set
			{
				if ((this._Hours != value))
				{
					try
					{
						// Same Decimal(19,6) check on Hours as in the hourly branch. Invalid
						// values never reach the field.
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception e)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DecimalOutOfRange, e);
					}
					this.OnHoursChanging(value);
					this.SendPropertyChanging();
					this._Hours = value;
					this.SendPropertyChanged("Hours");
					this.OnHoursChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartDate", DbType="DateTime")]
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
					// As in the hourly branch, the Changing hook runs before the datetime range
					// check.
					this.OnStartDateChanging(value);
				
					if (value != null)
					{
						if (value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DecimalOutOfRange, "Invalid Date", value);
						}
					}

					this.SendPropertyChanging();
					this._StartDate = value;
					this.SendPropertyChanged("StartDate");
					this.OnStartDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> EndDate
		{
			get
			{
				return this._EndDate;
			}
			set
			{
				if ((this._EndDate != value))
				{
					// The null and range handling matches StartDate, so an out-of-range EndDate is
					// rejected before any event is raised.
					this.OnEndDateChanging(value);
				
					if (value != null)
					{
						if (value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DecimalOutOfRange, "Invalid Date", value);
						}
					}

					this.SendPropertyChanging();
					this._EndDate = value;
					this.SendPropertyChanged("EndDate");
					this.OnEndDateChanged();
				}
			}
		}
	}
	
	[global::System.Serializable()]
	public partial class PEmployeePaymentTemplateHourlyWagesLine : PEmployeePaymentTemplateFinancialAndHourlyLine
	{
		
		/// <summary>
		/// Hourly wages line, discriminator code 6. It combines an account, amount, hours and dates
		/// with a required payroll category, optional notes and an optional entitlement category.
		/// </summary>
		private int _PayrollCategoryId;
		
		private string _Notes;

		/// <summary>
		/// Nullable: null means there is no entitlement category. Setting null when the value is
		/// already null counts as unchanged and raises no events.
		/// </summary>
		private System.Nullable<int> _EntitlementPayrollCategoryId;
		
		private EntityRef<PPayrollCategory> _PayrollCategory;

		private EntityRef<PPayrollCategory> _EntitlementPayrollCategory;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnPayrollCategoryIdChanging(int value);
		partial void OnPayrollCategoryIdChanged();
		partial void OnNotesChanging(string value);
		partial void OnNotesChanged();
		partial void OnEntitlementPayrollCategoryIdChanging(System.Nullable<int> value);
		partial void OnEntitlementPayrollCategoryIdChanged();
		#endregion
		
		
		public PEmployeePaymentTemplateHourlyWagesLine()
		{
			this._PayrollCategory = default(EntityRef<PPayrollCategory>);
			this._EntitlementPayrollCategory = default(EntityRef<PPayrollCategory>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayrollCategoryId", DbType="Int NOT NULL")]
		public int PayrollCategoryId
		{
			get
			{
				return this._PayrollCategoryId;
			}
			set
			{
				if ((this._PayrollCategoryId != value))
				{
					if (this._PayrollCategory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnPayrollCategoryIdChanging(value);
					this.SendPropertyChanging();
					this._PayrollCategoryId = value;
					this.SendPropertyChanged("PayrollCategoryId");
					this.OnPayrollCategoryIdChanged();
				}
			}
		}
		
		/// <summary>
		/// The column allows up to 255 characters, but the setter does not check the length.
		/// Strings are compared by value, so assigning equal text raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Notes", DbType="NVarChar(255)")]
		public string Notes
		{
			get
			{
				return this._Notes;
			}
			set
			{
				if ((this._Notes != value))
				{
					this.OnNotesChanging(value);
					this.SendPropertyChanging();
					this._Notes = value;
					this.SendPropertyChanged("Notes");
					this.OnNotesChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntitlementPayrollCategoryId", DbType="Int")]
		public System.Nullable<int> EntitlementPayrollCategoryId
		{
			get
			{
				return this._EntitlementPayrollCategoryId;
			}
			set
			{
				if ((this._EntitlementPayrollCategoryId != value))
				{
					// Blocks changing the id directly once EntitlementPayrollCategory has been
					// loaded or assigned. This also applies when setting it back to null.
					if (this._EntitlementPayrollCategory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnEntitlementPayrollCategoryIdChanging(value);
					this.SendPropertyChanging();
					this._EntitlementPayrollCategoryId = value;
					this.SendPropertyChanged("EntitlementPayrollCategoryId");
					this.OnEntitlementPayrollCategoryIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateLine_PayrollCategory", Storage="_PayrollCategory", ThisKey="PayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PPayrollCategory PayrollCategory
		{
			get
			{
				return this._PayrollCategory.Entity;
			}
			set
			{
				PPayrollCategory previousValue = this._PayrollCategory.Entity;
				if ((previousValue != value))
				{
					this.SendPropertyChanging();
					this._PayrollCategory.Entity = value;
					this.SendPropertyChanged("PayrollCategory");
				}
			}
		}

		/// <summary>
		/// Second link to the payroll category table, through EntitlementPayrollCategoryId. It is
		/// kept separate from PayrollCategory by its own foreign key name.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateLine_PayrollCategory1", Storage="_EntitlementPayrollCategory", ThisKey="EntitlementPayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PPayrollCategory EntitlementPayrollCategory
		{
			get
			{
				return this._EntitlementPayrollCategory.Entity;
			}
			set
			{
				PPayrollCategory previousValue = this._EntitlementPayrollCategory.Entity;
				if ((previousValue != value))
				{
					this.SendPropertyChanging();
					this._EntitlementPayrollCategory.Entity = value;
					this.SendPropertyChanged("EntitlementPayrollCategory");
				}
			}
		}
	}
	
	[global::System.Serializable()]
	public partial class PEmployeePaymentTemplateLine : PEmployeePaymentTemplateFinancialLine
	{
		
		/// <summary>
		/// Default line type, discriminator code 1. Rows whose Type matches no listed code are also
		/// read as this class. It adds a required payroll category to the financial members.
		/// </summary>
		private int _PayrollCategoryId;
		
		private EntityRef<PPayrollCategory> _PayrollCategory;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnPayrollCategoryIdChanging(int value);
		partial void OnPayrollCategoryIdChanged();
		#endregion
		
		
		public PEmployeePaymentTemplateLine()
		{
			this._PayrollCategory = default(EntityRef<PPayrollCategory>);
			OnCreated();
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayrollCategoryId", DbType="Int NOT NULL")]
		public int PayrollCategoryId
		{
			get
			{
				return this._PayrollCategoryId;
			}
			set
			{
				if ((this._PayrollCategoryId != value))
				{
					// Prevents changing the id directly once the PayrollCategory reference has a
					// loaded or assigned value.
					if (this._PayrollCategory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnPayrollCategoryIdChanging(value);
					this.SendPropertyChanging();
					this._PayrollCategoryId = value;
					this.SendPropertyChanged("PayrollCategoryId");
					this.OnPayrollCategoryIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateLine_PayrollCategory", Storage="_PayrollCategory", ThisKey="PayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PPayrollCategory PayrollCategory
		{
			get
			{
				return this._PayrollCategory.Entity;
			}
			set
			{
				// Only the held entity is swapped, and events are raised only when the new
				// reference differs from the old one.
				PPayrollCategory previousValue = this._PayrollCategory.Entity;
				if ((previousValue != value))
				{
					this.SendPropertyChanging();
					this._PayrollCategory.Entity = value;
					this.SendPropertyChanged("PayrollCategory");
				}
			}
		}
	}
}
#pragma warning restore 1591
