#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="EmployeePayrollDetailsLine")]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="1", Type=typeof(PEmployeePayrollDetailsLine), IsDefault=true)]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="2", Type=typeof(PEmployeePayrollDetailsTaxLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="3", Type=typeof(PEmployeePayrollDetailsDeductionLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="4", Type=typeof(PEmployeePayrollDetailsUserDefinedDeductionLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="5", Type=typeof(PEmployeePayrollDetailsEntitlementLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="6", Type=typeof(PEmployeePayrollDetailsUserDefinedEntitlementLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="7", Type=typeof(PEmployeePayrollDetailsExpensesLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="8", Type=typeof(PEmployeePayrollDetailsHourlyWagesLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="9", Type=typeof(PEmployeePayrollDetailsSuperannuationExpenseLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="10", Type=typeof(PEmployeePayrollDetailsSuperannuationDeductionBeforeTaxLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="11", Type=typeof(PEmployeePayrollDetailsSuperannuationDeductionAfterTaxLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="12", Type=typeof(PEmployeePayrollDetailsUserDefinedSuperannuationExpenseLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="13", Type=typeof(PEmployeePayrollDetailsUserDefinedSuperannuationDeductionBeforeTaxLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="14", Type=typeof(PEmployeePayrollDetailsUserDefinedSuperannuationDeductionAfterTaxLine))]
	public partial class PEmployeePayrollDetailsLineBase : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		protected int _RecordID;

		private System.Data.Linq.Binary _ChangeCtr;

		private int _Type;

		private int _EmployeePayrollDetailsId;

		private System.Nullable<decimal> _Amount;

		private EntityRef<PEmployeePayrollDetails> _EmployeePayrollDetails;

		#region Extensibility Method Definitions
		partial void OnRecordIDChanging(int value);
		partial void OnRecordIDChanged();
		partial void OnChangeCtrChanging(System.Data.Linq.Binary value);
		partial void OnChangeCtrChanged();
		partial void OnTypeChanging(int value);
		partial void OnTypeChanged();
		partial void OnEmployeePayrollDetailsIdChanging(int value);
		partial void OnEmployeePayrollDetailsIdChanged();
		partial void OnAmountChanging(System.Nullable<decimal> value);
		partial void OnAmountChanged();
		#endregion

		public PEmployeePayrollDetailsLineBase()
		{
			this._EmployeePayrollDetails = default(EntityRef<PEmployeePayrollDetails>);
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
					this.OnRecordIDChanging(value);
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					this.OnRecordIDChanged();
				}
			}
		}
		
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
					this.OnChangeCtrChanging(value);
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					this.OnChangeCtrChanged();
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePayrollDetailsId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmployeePayrollDetailsId
		{
			get
			{
				return this._EmployeePayrollDetailsId;
			}
			set
			{
				if ((this._EmployeePayrollDetailsId != value))
				{
					if (this._EmployeePayrollDetails.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnEmployeePayrollDetailsIdChanging(value);
					this.SendPropertyChanging();
					this._EmployeePayrollDetailsId = value;
					this.SendPropertyChanged("EmployeePayrollDetailsId");
					this.OnEmployeePayrollDetailsIdChanged();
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
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception ex)
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DecimalOutOfRange, ex);
						}
					}
					this.OnAmountChanging(value);
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
					this.OnAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetailsLine_EmployeePayrollDetails", Storage="_EmployeePayrollDetails", ThisKey="EmployeePayrollDetailsId", OtherKey="RecordID", IsForeignKey=true)]
		public PEmployeePayrollDetails EmployeePayrollDetails
		{
			get
			{
				return this._EmployeePayrollDetails.Entity;
			}
			set
			{
				PEmployeePayrollDetails previousValue = this._EmployeePayrollDetails.Entity;
				if (((previousValue != value) 
							|| (this._EmployeePayrollDetails.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._EmployeePayrollDetails.Entity = null;
						previousValue.EmployeePayrollDetailsLine.Remove(this);
					}
					this._EmployeePayrollDetails.Entity = value;

                    if (value != null)
                    {
                        value.EmployeePayrollDetailsLine.Add(this);
                        this._EmployeePayrollDetailsId = value.RecordID;
                    }
                    else
                    {
                        this._EmployeePayrollDetailsId = default(int);
                    }
					this.SendPropertyChanged("EmployeePayrollDetails");
				}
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
	}
	
	[global::System.Serializable]
	public partial class PEmployeePayrollDetailsFinancialLine : PEmployeePayrollDetailsLineBase
	{
		
		private System.Nullable<int> _JobId;

		private EntityRef<PJob> _Job;

		#region Extensibility Method Definitions
		partial void OnJobIdChanging(System.Nullable<int> value);
		partial void OnJobIdChanged();
		#endregion

		public PEmployeePayrollDetailsFinancialLine()
		{
			this._Job = default(EntityRef<PJob>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int")]
		public System.Nullable<int> JobId
		{
			get
			{
				return this._JobId;
			}
			set
			{
				if ((this._JobId != value))
				{
					if (this._Job.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnJobIdChanging(value);
					this.SendPropertyChanging();
					this._JobId = value;
					this.SendPropertyChanged("JobId");
					this.OnJobIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetailsLine_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
		public PJob Job
		{
			get
			{
				return this._Job.Entity;
			}
			set
			{
				PJob previousValue = this._Job.Entity;
				if (((previousValue != value) 
							|| (this._Job.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Job.Entity = null;
						previousValue.EmployeePayrollDetailsLine.Remove(this);
					}
					this._Job.Entity = value;

                    if (value != null)
                    {
                        value.EmployeePayrollDetailsLine.Add(this);
                        this._JobId = value.RecordID;
                    }
                    else
                    {
                        this._JobId = default(Nullable<int>);
                    }
					this.SendPropertyChanged("Job");
				}
			}
		}
	}
	
	[global::System.Serializable]
	public partial class PEmployeePayrollDetailsDeductionLine : PEmployeePayrollDetailsFinancialLine
	{
		
		private int _PayrollCategoryId;

		private EntityRef<PDeductionPayrollCategory> _DeductionPayrollCategory;

		#region Extensibility Method Definitions
		partial void OnPayrollCategoryIdChanging(int value);
		partial void OnPayrollCategoryIdChanged();
		#endregion

		public PEmployeePayrollDetailsDeductionLine()
		{
			this._DeductionPayrollCategory = default(EntityRef<PDeductionPayrollCategory>);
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
					if (this._DeductionPayrollCategory.HasLoadedOrAssignedValue)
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetailsLine_PayrollCategory", Storage="_DeductionPayrollCategory", ThisKey="PayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PDeductionPayrollCategory DeductionPayrollCategory
		{
			get
			{
				return this._DeductionPayrollCategory.Entity;
			}
			set
			{
				PDeductionPayrollCategory previousValue = this._DeductionPayrollCategory.Entity;
				if (((previousValue != value) 
							|| (this._DeductionPayrollCategory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._DeductionPayrollCategory.Entity = null;
						previousValue.EmployeePayrollDetailsDeductionLine.Remove(this);
					}
					this._DeductionPayrollCategory.Entity = value;

                    if (value != null)
                    {
                        value.EmployeePayrollDetailsDeductionLine.Add(this);
                        this._PayrollCategoryId = value.RecordID;
                    }
                    else
                    {
                        this._PayrollCategoryId = default(int);
                    }
					this.SendPropertyChanged("DeductionPayrollCategory");
				}
			}
		}
	}
	
	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="EmployeePayrollDetailsEntitlementAccrual")]
	public partial class PEmployeePayrollDetailsEntitlementAccrual : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;

		private System.Data.Linq.Binary _ChangeCtr;

		private int _EmployeePayrollDetailsId;

		private int _EntitlementPayrollCategoryId;

		private decimal _CarryOver;

		private int _PayrollYear;

        private EntityRef<PEmployeePayrollDetails> _EmployeePayrollDetails;
		
		private EntityRef<PPayrollCategory> _PayrollCategory;

		#region Extensibility Method Definitions
		partial void OnRecordIDChanging(int value);
		partial void OnRecordIDChanged();
		partial void OnChangeCtrChanging(System.Data.Linq.Binary value);
		partial void OnChangeCtrChanged();
		partial void OnEmployeePayrollDetailsIdChanging(int value);
		partial void OnEmployeePayrollDetailsIdChanged();
		partial void OnEntitlementPayrollCategoryIdChanging(int value);
		partial void OnEntitlementPayrollCategoryIdChanged();
		partial void OnCarryOverChanging(decimal value);
		partial void OnCarryOverChanged();
		partial void OnPayrollYearChanging(int value);
		partial void OnPayrollYearChanged();
		#endregion

        public PEmployeePayrollDetailsEntitlementAccrual()
		{
            this._EmployeePayrollDetails = default(EntityRef<PEmployeePayrollDetails>);
			this._PayrollCategory = default(EntityRef<PPayrollCategory>);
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
					this.OnRecordIDChanging(value);
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					this.OnRecordIDChanged();
				}
			}
		}
		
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
					this.OnChangeCtrChanging(value);
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
					this.OnChangeCtrChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePayrollDetailsId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
        public int EmployeePayrollDetailsId
		{
			get
			{
				return this._EmployeePayrollDetailsId;
			}
			set
			{
				if ((this._EmployeePayrollDetailsId != value))
				{
                    if (this._EmployeePayrollDetails.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
                    this.OnEmployeePayrollDetailsIdChanging(value);
					this.SendPropertyChanging();
					this._EmployeePayrollDetailsId = value;
                    this.SendPropertyChanged("EmployeePayrollDetailsId");
                    this.OnEmployeePayrollDetailsIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntitlementPayrollCategoryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EntitlementPayrollCategoryId
		{
			get
			{
				return this._EntitlementPayrollCategoryId;
			}
			set
			{
				if ((this._EntitlementPayrollCategoryId != value))
				{
					if (this._PayrollCategory.HasLoadedOrAssignedValue)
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CarryOver", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal CarryOver
		{
			get
			{
				return this._CarryOver;
			}
			set
			{
				if ((this._CarryOver != value))
				{
					try
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DecimalOutOfRange, ex);
					}
					this.OnCarryOverChanging(value);
					this.SendPropertyChanging();
					this._CarryOver = value;
					this.SendPropertyChanged("CarryOver");
					this.OnCarryOverChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayrollYear", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int PayrollYear
		{
			get
			{
				return this._PayrollYear;
			}
			set
			{
				if ((this._PayrollYear != value))
				{
					this.OnPayrollYearChanging(value);
					this.SendPropertyChanging();
					this._PayrollYear = value;
					this.SendPropertyChanged("PayrollYear");
					this.OnPayrollYearChanged();
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "FK_EmployeePayrollDetailsEntitlementAccrual_EmployeePayrollDetails", Storage="_EmployeePayrollDetails", ThisKey="EmployeePayrollDetailsId", OtherKey="RecordID", IsForeignKey=true)]
		public PEmployeePayrollDetails EmployeePayrollDetails
		{
			get
			{
                return this._EmployeePayrollDetails.Entity;
			}
			set
			{
                PEmployeePayrollDetails previousValue = this._EmployeePayrollDetails.Entity;
                if (((previousValue != value)
                            || (this._EmployeePayrollDetails.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._EmployeePayrollDetails.Entity = null;
						previousValue.EmployeePayrollDetailsEntitlementAccrual.Remove(this);
					}
					this._EmployeePayrollDetails.Entity = value;

                    if (value != null)
                    {
                        value.EmployeePayrollDetailsEntitlementAccrual.Add(this);
                        this._EmployeePayrollDetailsId = value.RecordID;
                    }
                    else
                    {
                        this._EmployeePayrollDetailsId = default(int);
                    }
                    this.SendPropertyChanged("EmployeePayrollDetails");
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "FK_EmployeePayrollDetailsEntitlementAccrual_PayrollCategory", Storage = "_PayrollCategory", ThisKey = "EntitlementPayrollCategoryId", OtherKey = "RecordID", IsForeignKey=true)]
		public PPayrollCategory PayrollCategory
		{
			get
			{
				return this._PayrollCategory.Entity;
			}
			set
			{
				if ((this._PayrollCategory.Entity != value))
				{
					this.SendPropertyChanging();
					this._PayrollCategory.Entity = value;
					if (value != null)
					{
						this._EntitlementPayrollCategoryId = value.RecordID;
					}
					else
					{
						this._EntitlementPayrollCategoryId = default(int);
					}
					this.SendPropertyChanged("PayrollCategory");
				}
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
	}
	
	[global::System.Serializable]
	public partial class PEmployeePayrollDetailsEntitlementLine : PEmployeePayrollDetailsLineBase
	{
		
		private int _PayrollCategoryId;

		private EntityRef<PEntitlementPayrollCategory> _EntitlementPayrollCategory;

		#region Extensibility Method Definitions
		partial void OnPayrollCategoryIdChanging(int value);
		partial void OnPayrollCategoryIdChanged();
		#endregion

		public PEmployeePayrollDetailsEntitlementLine()
		{
			this._EntitlementPayrollCategory = default(EntityRef<PEntitlementPayrollCategory>);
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
					if (this._EntitlementPayrollCategory.HasLoadedOrAssignedValue)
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetailsLine_PayrollCategory", Storage="_EntitlementPayrollCategory", ThisKey="PayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PEntitlementPayrollCategory EntitlementPayrollCategory
		{
			get
			{
				return this._EntitlementPayrollCategory.Entity;
			}
			set
			{
				PEntitlementPayrollCategory previousValue = this._EntitlementPayrollCategory.Entity;
				if (((previousValue != value) 
							|| (this._EntitlementPayrollCategory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._EntitlementPayrollCategory.Entity = null;
						previousValue.EmployeePayrollDetailsEntitlementLine.Remove(this);
					}
					this._EntitlementPayrollCategory.Entity = value;

                    if (value != null)
                    {
                        value.EmployeePayrollDetailsEntitlementLine.Add(this);
                        this._PayrollCategoryId = value.RecordID;
                    }
                    else
                    {
                        this._PayrollCategoryId = default(int);
                    }
					this.SendPropertyChanged("EntitlementPayrollCategory");
				}
			}
		}
	}
	
	[global::System.Serializable]
	public partial class PEmployeePayrollDetailsExpensesLine : PEmployeePayrollDetailsFinancialLine
	{
		
		private int _PayrollCategoryId;

		private EntityRef<PExpensePayrollCategory> _ExpensesPayrollCategory;

		#region Extensibility Method Definitions
		partial void OnPayrollCategoryIdChanging(int value);
		partial void OnPayrollCategoryIdChanged();
		#endregion

		public PEmployeePayrollDetailsExpensesLine()
		{
			this._ExpensesPayrollCategory = default(EntityRef<PExpensePayrollCategory>);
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
					if (this._ExpensesPayrollCategory.HasLoadedOrAssignedValue)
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePayrollDetailsLine_PayrollCategory", Storage="_ExpensesPayrollCategory", ThisKey="PayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PExpensePayrollCategory ExpensesPayrollCategory
		{
			get
			{
				return this._ExpensesPayrollCategory.Entity;
			}
			set
			{
				PExpensePayrollCategory previousValue = this._ExpensesPayrollCategory.Entity;
				if (((previousValue != value) 
							|| (this._ExpensesPayrollCategory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ExpensesPayrollCategory.Entity = null;
						previousValue.EmployeePayrollDetailsExpensesLine.Remove(this);
					}
					this._ExpensesPayrollCategory.Entity = value;

                    if (value != null)
                    {
                        value.EmployeePayrollDetailsExpensesLine.Add(this);
                        this._PayrollCategoryId = value.RecordID;
                    }
                    else
                    {
                        this._PayrollCategoryId = default(int);
                    }
					this.SendPropertyChanged("ExpensesPayrollCategory");
				}
			}
		}
	}

    [global::System.Serializable]
    public partial class PEmployeePayrollDetailsSettableFinancialLine : PEmployeePayrollDetailsFinancialLine
    {
        public PEmployeePayrollDetailsSettableFinancialLine()
        {
        }
    }
}
#pragma warning restore 1591
