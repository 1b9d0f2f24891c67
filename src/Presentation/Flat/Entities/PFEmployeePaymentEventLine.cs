namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System;
	using System.Data;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using VALNEVIK.Huxley.API;
	#if MONO
	using SD.LLBLGen.Pro.ORMSupportClasses;
	#endif

	[Table(Name="EmployeePaymentEventLine")]
	[Serializable()]
	public class PFEmployeePaymentEventLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _RecordID;

		private Binary _ChangeCtr;

		private int _Type;

		private System.Nullable<decimal> _Amount;

		private System.Nullable<decimal> _Hours;

		private System.Nullable<System.DateTime> _StartDate;

		private System.Nullable<System.DateTime> _EndDate;

		private System.Nullable<bool> _IsLiabilityPaid;

		private string _Notes;

		private int _EmployeePaymentEventId;

		private System.Nullable<int> _AccountId;

		private int _PayrollCategoryId;

		private System.Nullable<int> _ExpenseAccountId;

		private System.Nullable<int> _EntitlementPayrollCategoryId;

		private EntityRef<PFBusinessEvent> _BusinessEvent;

		private EntityRef<PFAccount> _Account;

		private EntityRef<PFPayrollCategory> _PayrollCategory;

		private EntityRef<PFAccount> _ExpenseAccount;

		private EntityRef<PFPayrollCategory> _EntitlementPayrollCategory;

		private EntitySet<PFBusinessEventLine> _BusinessEventLine;

		private EntitySet<PFEmployeePaymentEventFinancialLineJobAllocation> _EmployeePaymentEventFinancialLineJobAllocation;

		private EntitySet<PFPayLiabilityDetails> _PayLiabilityDetails;

		public PFEmployeePaymentEventLine()
		{
			_BusinessEvent = default(EntityRef<PFBusinessEvent>);
			_Account = default(EntityRef<PFAccount>);
			_PayrollCategory = default(EntityRef<PFPayrollCategory>);
			_ExpenseAccount = default(EntityRef<PFAccount>);
			_EntitlementPayrollCategory = default(EntityRef<PFPayrollCategory>);
			this._BusinessEventLine = new EntitySet<PFBusinessEventLine>(new Action<PFBusinessEventLine>(this.attach_BusinessEventLine), new Action<PFBusinessEventLine>(this.detach_BusinessEventLine));
			this._EmployeePaymentEventFinancialLineJobAllocation = new EntitySet<PFEmployeePaymentEventFinancialLineJobAllocation>(new Action<PFEmployeePaymentEventFinancialLineJobAllocation>(this.attach_EmployeePaymentEventFinancialLineJobAllocation), new Action<PFEmployeePaymentEventFinancialLineJobAllocation>(this.detach_EmployeePaymentEventFinancialLineJobAllocation));
			this._PayLiabilityDetails = new EntitySet<PFPayLiabilityDetails>(new Action<PFPayLiabilityDetails>(this.attach_PayLiabilityDetails), new Action<PFPayLiabilityDetails>(this.detach_PayLiabilityDetails));
		}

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
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}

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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				if ((this._Amount != value))
				{
					if (value.HasValue)
					{
						try
						{
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6)
;
						}
						catch(Exception e)
						{
							throw new HuxleyDataException(ExceptionCodes.DataOverflow, e);
						}
					}
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Hours", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> Hours
		{
			get
			{
				return this._Hours;
			}
			set
			{
				if ((this._Hours != value))
				{
					if (value.HasValue)
					{
						try
						{
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6)
;
						}
						catch(Exception e)
						{
							throw new HuxleyDataException(ExceptionCodes.DataOverflow, e);
						}
					}
					this.SendPropertyChanging();
					this._Hours = value;
					this.SendPropertyChanged("Hours");
				}
			}
		}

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
					if (value.HasValue && (value.Value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue))
					{
						throw new HuxleyDataException(ExceptionCodes.DataOverflow, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._StartDate = value;
					this.SendPropertyChanged("StartDate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EndDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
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
					if (value.HasValue && (value.Value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue))
					{
						throw new HuxleyDataException(ExceptionCodes.DataOverflow, "Invalid Date", value);
					}
					this.SendPropertyChanging();
					this._EndDate = value;
					this.SendPropertyChanged("EndDate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsLiabilityPaid", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<bool> IsLiabilityPaid
		{
			get
			{
				return this._IsLiabilityPaid;
			}
			set
			{
				if ((this._IsLiabilityPaid != value))
				{
					this.SendPropertyChanging();
					this._IsLiabilityPaid = value;
					this.SendPropertyChanged("IsLiabilityPaid");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Notes", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._Notes = value;
					this.SendPropertyChanged("Notes");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePaymentEventId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmployeePaymentEventId
		{
			get
			{
				return this._EmployeePaymentEventId;
			}
			set
			{
				if ((this._EmployeePaymentEventId != value))
				{
					if (this._BusinessEvent.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EmployeePaymentEventId = value;
					this.SendPropertyChanged("EmployeePaymentEventId");
				}
			}
		}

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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayrollCategoryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._PayrollCategoryId = value;
					this.SendPropertyChanged("PayrollCategoryId");
				}
			}
		}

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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntitlementPayrollCategoryId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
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
					if (this._EntitlementPayrollCategory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EntitlementPayrollCategoryId = value;
					this.SendPropertyChanged("EntitlementPayrollCategoryId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventLine_BusinessEvent", Storage="_BusinessEvent", ThisKey="EmployeePaymentEventId", OtherKey="RecordID", IsForeignKey=true)]
		public PFBusinessEvent BusinessEvent
		{
			get
			{
				return this._BusinessEvent.Entity;
			}
			set
			{
				PFBusinessEvent previousValue = this._BusinessEvent.Entity;
				if (((previousValue != value) 
							|| (this._BusinessEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._BusinessEvent.Entity = null;
						previousValue.EmployeePaymentEventLine.Remove(this);
					}
					this._BusinessEvent.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentEventLine.Add(this);
						this._EmployeePaymentEventId = value.RecordID;
					}
					else
					{
						this._EmployeePaymentEventId = default(int);
					}
					this.SendPropertyChanged("BusinessEvent");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventLine_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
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
						previousValue.EmployeePaymentEventLine.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentEventLine.Add(this);
						this._AccountId = value.RecordID;
					}
					else
					{
						this._AccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventLine_PayrollCategory", Storage="_PayrollCategory", ThisKey="PayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPayrollCategory PayrollCategory
		{
			get
			{
				return this._PayrollCategory.Entity;
			}
			set
			{
				PFPayrollCategory previousValue = this._PayrollCategory.Entity;
				if (((previousValue != value) 
							|| (this._PayrollCategory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PayrollCategory.Entity = null;
						previousValue.EmployeePaymentEventLine.Remove(this);
					}
					this._PayrollCategory.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentEventLine.Add(this);
						this._PayrollCategoryId = value.RecordID;
					}
					else
					{
						this._PayrollCategoryId = default(int);
					}
					this.SendPropertyChanged("PayrollCategory");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventLine_Account1", Storage="_ExpenseAccount", ThisKey="ExpenseAccountId", OtherKey="RecordID", IsForeignKey=true)]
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
						previousValue.EmployeePaymentEventLine_Account1.Remove(this);
					}
					this._ExpenseAccount.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentEventLine_Account1.Add(this);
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentEventLine_PayrollCategory1", Storage="_EntitlementPayrollCategory", ThisKey="EntitlementPayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPayrollCategory EntitlementPayrollCategory
		{
			get
			{
				return this._EntitlementPayrollCategory.Entity;
			}
			set
			{
				PFPayrollCategory previousValue = this._EntitlementPayrollCategory.Entity;
				if (((previousValue != value) 
							|| (this._EntitlementPayrollCategory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._EntitlementPayrollCategory.Entity = null;
						previousValue.Record.Remove(this);
					}
					this._EntitlementPayrollCategory.Entity = value;
					if ((value != null))
					{
						value.Record.Add(this);
						this._EntitlementPayrollCategoryId = value.RecordID;
					}
					else
					{
						this._EntitlementPayrollCategoryId = default(Nullable<int>);
					}
					this.SendPropertyChanged("EntitlementPayrollCategory");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_EmployeePaymentEventLine", Storage="_BusinessEventLine", ThisKey="RecordID", OtherKey="EmployeePaymentEventLineId", DeleteRule="NO ACTION")]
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

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentLineJobAllocation_EmployeePaymentEventLine", Storage="_EmployeePaymentEventFinancialLineJobAllocation", ThisKey="RecordID", OtherKey="EmployeePaymentLineId", DeleteRule="NO ACTION")]
		public EntitySet<PFEmployeePaymentEventFinancialLineJobAllocation> EmployeePaymentEventFinancialLineJobAllocation
		{
			get
			{
				return this._EmployeePaymentEventFinancialLineJobAllocation;
			}
			set
			{
				this._EmployeePaymentEventFinancialLineJobAllocation.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayLiabilityDetails_EmployeeEventLine", Storage="_PayLiabilityDetails", ThisKey="RecordID", OtherKey="EmployeePaymentEventLineId", DeleteRule="NO ACTION")]
		public EntitySet<PFPayLiabilityDetails> PayLiabilityDetails
		{
			get
			{
				return this._PayLiabilityDetails;
			}
			set
			{
				this._PayLiabilityDetails.Assign(value);
			}
		}

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private void attach_BusinessEventLine(PFBusinessEventLine entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentEventLine = this;
		}

		private void detach_BusinessEventLine(PFBusinessEventLine entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentEventLine = null;
		}

		private void attach_EmployeePaymentEventFinancialLineJobAllocation(PFEmployeePaymentEventFinancialLineJobAllocation entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentEventLine = this;
		}

		private void detach_EmployeePaymentEventFinancialLineJobAllocation(PFEmployeePaymentEventFinancialLineJobAllocation entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentEventLine = null;
		}

		private void attach_PayLiabilityDetails(PFPayLiabilityDetails entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentEventLine = this;
		}

		private void detach_PayLiabilityDetails(PFPayLiabilityDetails entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentEventLine = null;
		}
	}
}
