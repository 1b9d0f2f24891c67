using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="PayrollSettings")]
	public class PFPayrollSettings : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private int _CurrentYear;
		
		private decimal _HoursInWorkWeek;
		
		private int _RoundNetPay;
		
		private System.Nullable<int> _DefaultSuperannuationFundId;
		
		private int _DefaultSalaryWagesPayrollCategoryId;
		
		private int _DefaultHourlyWagesPayrollCategoryId;
		
		private int _DefaultGrossWagesPayrollCategoryId;
		
		private int _DefaultGrossHoursPayrollCategoryId;
		
		private int _DefaultFederalWagesPayrollCategoryId;
		
		private int _DefaultFederalHoursPayrollCategoryId;
		
		private string _WithholdingPayerNumber;
		
		private int _SuperRateAssistantExecutionState;
		
		private System.Nullable<int> _ActiveStatePayrollTaxRecordId;
		
		private System.Nullable<int> _ActivePayRunId;
		
		private EntityRef<PFStatePayrollTax> _StatePayrollTax;
		
		private EntityRef<PFPayRun> _PayRun;

		public PFPayrollSettings()
		{
			this._StatePayrollTax = default(EntityRef<PFStatePayrollTax>);
			this._PayRun = default(EntityRef<PFPayRun>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RecordID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrentYear", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CurrentYear
		{
			get
			{
				return this._CurrentYear;
			}
			set
			{
				if ((this._CurrentYear != value))
				{
					this.SendPropertyChanging();
					this._CurrentYear = value;
					this.SendPropertyChanged("CurrentYear");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HoursInWorkWeek", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal HoursInWorkWeek
		{
			get
			{
				return this._HoursInWorkWeek;
			}
			set
			{
				if ((this._HoursInWorkWeek != value))
				{
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (System.Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DatabaseNumericFormatException, ex);
                    }
					this.SendPropertyChanging();
					this._HoursInWorkWeek = value;
					this.SendPropertyChanged("HoursInWorkWeek");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RoundNetPay", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int RoundNetPay
		{
			get
			{
				return this._RoundNetPay;
			}
			set
			{
				if ((this._RoundNetPay != value))
				{
					this.SendPropertyChanging();
					this._RoundNetPay = value;
					this.SendPropertyChanged("RoundNetPay");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultSuperannuationFundId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> DefaultSuperannuationFundId
		{
			get
			{
				return this._DefaultSuperannuationFundId;
			}
			set
			{
				if ((this._DefaultSuperannuationFundId != value))
				{
					this.SendPropertyChanging();
					this._DefaultSuperannuationFundId = value;
					this.SendPropertyChanged("DefaultSuperannuationFundId");
				}
			}
		}
        
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultSalaryWagesPayrollCategoryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int DefaultSalaryWagesPayrollCategoryId
		{
			get
			{
				return this._DefaultSalaryWagesPayrollCategoryId;
			}
			set
			{
				if ((this._DefaultSalaryWagesPayrollCategoryId != value))
				{
					this.SendPropertyChanging();
					this._DefaultSalaryWagesPayrollCategoryId = value;
					this.SendPropertyChanged("DefaultSalaryWagesPayrollCategoryId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultHourlyWagesPayrollCategoryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int DefaultHourlyWagesPayrollCategoryId
		{
			get
			{
				return this._DefaultHourlyWagesPayrollCategoryId;
			}
			set
			{
				if ((this._DefaultHourlyWagesPayrollCategoryId != value))
				{
					this.SendPropertyChanging();
					this._DefaultHourlyWagesPayrollCategoryId = value;
					this.SendPropertyChanged("DefaultHourlyWagesPayrollCategoryId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultGrossWagesPayrollCategoryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int DefaultGrossWagesPayrollCategoryId
		{
			get
			{
				return this._DefaultGrossWagesPayrollCategoryId;
			}
			set
			{
				if ((this._DefaultGrossWagesPayrollCategoryId != value))
				{
					this.SendPropertyChanging();
					this._DefaultGrossWagesPayrollCategoryId = value;
					this.SendPropertyChanged("DefaultGrossWagesPayrollCategoryId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultGrossHoursPayrollCategoryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int DefaultGrossHoursPayrollCategoryId
		{
			get
			{
				return this._DefaultGrossHoursPayrollCategoryId;
			}
			set
			{
				if ((this._DefaultGrossHoursPayrollCategoryId != value))
				{
					this.SendPropertyChanging();
					this._DefaultGrossHoursPayrollCategoryId = value;
					this.SendPropertyChanged("DefaultGrossHoursPayrollCategoryId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultFederalWagesPayrollCategoryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int DefaultFederalWagesPayrollCategoryId
		{
			get
			{
				return this._DefaultFederalWagesPayrollCategoryId;
			}
			set
			{
				if ((this._DefaultFederalWagesPayrollCategoryId != value))
				{
					this.SendPropertyChanging();
					this._DefaultFederalWagesPayrollCategoryId = value;
					this.SendPropertyChanged("DefaultFederalWagesPayrollCategoryId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefaultFederalHoursPayrollCategoryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int DefaultFederalHoursPayrollCategoryId
		{
			get
			{
				return this._DefaultFederalHoursPayrollCategoryId;
			}
			set
			{
				if ((this._DefaultFederalHoursPayrollCategoryId != value))
				{
					this.SendPropertyChanging();
					this._DefaultFederalHoursPayrollCategoryId = value;
					this.SendPropertyChanged("DefaultFederalHoursPayrollCategoryId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WithholdingPayerNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string WithholdingPayerNumber
		{
			get
			{
				return this._WithholdingPayerNumber;
			}
			set
			{
				if ((this._WithholdingPayerNumber != value))
				{
					this.SendPropertyChanging();
					this._WithholdingPayerNumber = value;
					this.SendPropertyChanged("WithholdingPayerNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SuperRateAssistantExecutionState", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int SuperRateAssistantExecutionState
		{
			get
			{
				return this._SuperRateAssistantExecutionState;
			}
			set
			{
				if ((this._SuperRateAssistantExecutionState != value))
				{
					this.SendPropertyChanging();
					this._SuperRateAssistantExecutionState = value;
					this.SendPropertyChanged("SuperRateAssistantExecutionState");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActiveStatePayrollTaxRecordId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ActiveStatePayrollTaxRecordId
		{
			get
			{
				return this._ActiveStatePayrollTaxRecordId;
			}
			set
			{
                if ((this._ActiveStatePayrollTaxRecordId != value))
                {
                    if (this._StatePayrollTax.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ActiveStatePayrollTaxRecordId = value;
                    this.SendPropertyChanged("ActiveStatePayrollTaxRecordId");
                }


			}

			
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ActivePayRunId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<int> ActivePayRunId
		{
			get
			{
                return this._ActivePayRunId;
			}
			set
            {               
                if ((this._ActivePayRunId != value))
                {
                    if (this._PayRun.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._ActivePayRunId = value;
                    this.SendPropertyChanged("ActivePayRunId");
                }


			}

            
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayrollSettings_StatePayrollTax", Storage="_StatePayrollTax", ThisKey="ActiveStatePayrollTaxRecordId", OtherKey="RecordId", IsForeignKey=true)]
        public PFStatePayrollTax StatePayrollTax
		{
			get
			{
				
                return this._StatePayrollTax.Entity;
			}
			set
			{
                PFStatePayrollTax previousValue = this._StatePayrollTax.Entity;
                if (((previousValue != value) 
                            || (this._StatePayrollTax.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._StatePayrollTax.Entity = null;
                        previousValue.PayrollSettings.Remove(this);
                    }
                    this._StatePayrollTax.Entity = value;
                    if ((value != null))
                    {
                        value.PayrollSettings.Add(this);
                        this._ActiveStatePayrollTaxRecordId = value.RecordId;
                    }
                    else
                    {
                        this._ActiveStatePayrollTaxRecordId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("StatePayrollTax");
                }
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_PayrollSettings_PayRun", Storage="_PayRun", ThisKey="ActivePayRunId", OtherKey="RecordID", IsForeignKey=true)]
        public PFPayRun PayRun
		{
			get
			{
				
                return this._PayRun.Entity;
			}
			set
			{
                PFPayRun previousValue = this._PayRun.Entity;
                if (((previousValue != value) 
                            || (this._PayRun.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._PayRun.Entity = null;
                        previousValue.PayrollSettings.Remove(this);
                    }
                    this._PayRun.Entity = value;
                    if ((value != null))
                    {
                        value.PayrollSettings.Add(this);
                        this._ActivePayRunId = value.RecordID;
                    }
                    else
                    {
                        this._ActivePayRunId = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("PayRun");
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
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
