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
	using VALNEVIK.Huxley.API;
	using System.Data.Linq.SqlClient;
	using System.Data.SqlTypes;
	
	[global::System.Serializable()]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="EmployeePaymentTemplateLineJobAllocation")]
	public class PEmployeePaymentTemplateLineJobAllocation : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private int _EmployeePaymentTemplateLineId;
		
		private int _JobId;
		
		private System.Nullable<decimal> _Amount;
		
		private EntityRef<PEmployeePaymentTemplateFinancialLine> _EmployeePaymentTemplateLine;
		
		private EntityRef<PJob> _Job;
		
		public PEmployeePaymentTemplateLineJobAllocation()
		{
			this._EmployeePaymentTemplateLine = default(EntityRef<PEmployeePaymentTemplateFinancialLine>);
			this._Job = default(EntityRef<PJob>);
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePaymentTemplateLineId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmployeePaymentTemplateLineId
		{
			get
			{
				return this._EmployeePaymentTemplateLineId;
			}
			set
			{
				if ((this._EmployeePaymentTemplateLineId != value))
				{
					if (this._EmployeePaymentTemplateLine.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EmployeePaymentTemplateLineId = value;
					this.SendPropertyChanged("EmployeePaymentTemplateLineId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int JobId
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
					this.SendPropertyChanging();
					this._JobId = value;
					this.SendPropertyChanged("JobId");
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
                    if (value != null)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale((SqlDecimal)value.Value, 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.SqlDecimalOverflow, ex);
                        }
                    }
                    this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateLineJobAllocation_EmployeePaymentTemplateLine", Storage="_EmployeePaymentTemplateLine", ThisKey="EmployeePaymentTemplateLineId", OtherKey="RecordID", IsForeignKey=true)]
		public PEmployeePaymentTemplateFinancialLine EmployeePaymentTemplateLine
		{
			get
			{
				return this._EmployeePaymentTemplateLine.Entity;
			}
			set
			{
				PEmployeePaymentTemplateFinancialLine previousValue = this._EmployeePaymentTemplateLine.Entity;
				if (((previousValue != value) 
							|| (this._EmployeePaymentTemplateLine.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._EmployeePaymentTemplateLine.Entity = null;
						previousValue.EmployeePaymentTemplateLineJobAllocation.Remove(this);
					}
					this._EmployeePaymentTemplateLine.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentTemplateLineJobAllocation.Add(this);
						this._EmployeePaymentTemplateLineId = value.RecordID;
					}
					else
					{
						this._EmployeePaymentTemplateLineId = default(int);
					}
					this.SendPropertyChanged("EmployeePaymentTemplateLine");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateLineJobAllocation_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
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
						previousValue.EmployeePaymentTemplateLineJobAllocation.Remove(this);
					}
					this._Job.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentTemplateLineJobAllocation.Add(this);
						this._JobId = value.RecordID;
					}
					else
					{
						this._JobId = default(int);
					}
					this.SendPropertyChanged("Job");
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
	
	[global::System.Serializable()]
	public class PEmployeePaymentTemplateSuperannuationDeductionAfterTaxLine : PEmployeePaymentTemplateFinancialLine
	{
		
		private int _PayrollCategoryId;
		
		private EntityRef<PSuperannuationDeductionAfterTaxPayrollCategory> _PayrollCategory;
		
		public PEmployeePaymentTemplateSuperannuationDeductionAfterTaxLine()
		{
			this._PayrollCategory = default(EntityRef<PSuperannuationDeductionAfterTaxPayrollCategory>);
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
					this.SendPropertyChanging();
					this._PayrollCategoryId = value;
					this.SendPropertyChanged("PayrollCategoryId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateLine_PayrollCategory", Storage="_PayrollCategory", ThisKey="PayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PSuperannuationDeductionAfterTaxPayrollCategory PayrollCategory
		{
			get
			{
				return this._PayrollCategory.Entity;
			}
			set
			{
				PSuperannuationDeductionAfterTaxPayrollCategory previousValue = this._PayrollCategory.Entity;
				if (((previousValue != value) 
							|| (this._PayrollCategory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PayrollCategory.Entity = null;
						previousValue.EmployeePaymentTemplateSuperannuationDeductionAfterTaxLine.Remove(this);
					}
					this._PayrollCategory.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentTemplateSuperannuationDeductionAfterTaxLine.Add(this);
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
	}
	
	[global::System.Serializable()]
	public class PEmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine : PEmployeePaymentTemplateFinancialLine
	{
		
		private int _PayrollCategoryId;
		
		private EntityRef<PSuperannuationDeductionBeforeTaxPayrollCategory> _PayrollCategory;
		
		public PEmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine()
		{
			this._PayrollCategory = default(EntityRef<PSuperannuationDeductionBeforeTaxPayrollCategory>);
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
					this.SendPropertyChanging();
					this._PayrollCategoryId = value;
					this.SendPropertyChanged("PayrollCategoryId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateLine_PayrollCategory", Storage="_PayrollCategory", ThisKey="PayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PSuperannuationDeductionBeforeTaxPayrollCategory PayrollCategory
		{
			get
			{
				return this._PayrollCategory.Entity;
			}
			set
			{
				PSuperannuationDeductionBeforeTaxPayrollCategory previousValue = this._PayrollCategory.Entity;
				if (((previousValue != value) 
							|| (this._PayrollCategory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PayrollCategory.Entity = null;
						previousValue.EmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine.Remove(this);
					}
					this._PayrollCategory.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentTemplateSuperannuationDeductionBeforeTaxLine.Add(this);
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
	}
	
	[global::System.Serializable()]
	public class PEmployeePaymentTemplateSuperannuationExpenseLine : PEmployeePaymentTemplateFinancialLine
	{
		
		private int _PayrollCategoryId;
		
		private int _ExpenseAccountId;
		
		private EntityRef<PSuperannuationExpensePayrollCategory> _PayrollCategory;
		
		private EntityRef<PAccount> _ExpenseAccount;
		
		public PEmployeePaymentTemplateSuperannuationExpenseLine()
		{
			this._PayrollCategory = default(EntityRef<PSuperannuationExpensePayrollCategory>);
			this._ExpenseAccount = default(EntityRef<PAccount>);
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
					this.SendPropertyChanging();
					this._PayrollCategoryId = value;
					this.SendPropertyChanged("PayrollCategoryId");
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateLine_PayrollCategory", Storage="_PayrollCategory", ThisKey="PayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PSuperannuationExpensePayrollCategory PayrollCategory
		{
			get
			{
				return this._PayrollCategory.Entity;
			}
			set
			{
				PSuperannuationExpensePayrollCategory previousValue = this._PayrollCategory.Entity;
				if (((previousValue != value) 
							|| (this._PayrollCategory.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PayrollCategory.Entity = null;
						previousValue.EmployeePaymentTemplateSuperannuationExpenseLine.Remove(this);
					}
					this._PayrollCategory.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentTemplateSuperannuationExpenseLine.Add(this);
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
						this._ExpenseAccount.Entity = null;
						previousValue.EmployeePaymentTemplateSuperannuationExpenseLine.Remove(this);
					}
					this._ExpenseAccount.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentTemplateSuperannuationExpenseLine.Add(this);
						this._ExpenseAccountId = value.RecordID;
					}
					else
					{
						this._ExpenseAccountId = default(int);
					}
					this.SendPropertyChanged("ExpenseAccount");
				}
			}
		}
	}
	
	[global::System.Serializable()]
	public class PEmployeePaymentTemplateTaxLine : PEmployeePaymentTemplateFinancialLine
	{
		
		private int _PayrollCategoryId;
		
		private EntityRef<PTaxPayrollCategory> _TaxPayrollCategory;
		
		public PEmployeePaymentTemplateTaxLine()
		{
			this._TaxPayrollCategory = default(EntityRef<PTaxPayrollCategory>);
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
					if (this._TaxPayrollCategory.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PayrollCategoryId = value;
					this.SendPropertyChanged("PayrollCategoryId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateLine_PayrollCategory", Storage="_TaxPayrollCategory", ThisKey="PayrollCategoryId", OtherKey="RecordID", IsForeignKey=true)]
		public PTaxPayrollCategory TaxPayrollCategory
		{
			get
			{
				return this._TaxPayrollCategory.Entity;
			}
			set
			{
				if ((this._TaxPayrollCategory.Entity != value))
				{
					this.SendPropertyChanging();
					this._TaxPayrollCategory.Entity = value;
					this.SendPropertyChanged("TaxPayrollCategory");
				}
			}
		}
	}
}
#pragma warning restore 1591
