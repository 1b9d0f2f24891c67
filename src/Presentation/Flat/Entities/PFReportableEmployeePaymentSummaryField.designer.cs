#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Data.SqlTypes;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using VALNEVIK.Huxley.API;

	[Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ReportableEmployeePaymentSummaryField")]
	public class PFReportableEmployeePaymentSummaryField : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private int _Type;
		
		private decimal _GeneratedAmount;
		
		private decimal _Amount;
		
		private int _LineNumber;
		
		private string _Description;
		
		private int _EmployeePaymentSummaryId;
		
		private System.Nullable<int> _ReportablePaymentSummaryFieldId;
		
		private EntityRef<PFEmployeePaymentSummary> _EmployeePaymentSummary;
		
		private EntityRef<PFReportablePaymentSummaryField> _ReportablePaymentSummaryField;
		
		public PFReportableEmployeePaymentSummaryField()
		{
			this._EmployeePaymentSummary = default(EntityRef<PFEmployeePaymentSummary>);
			this._ReportablePaymentSummaryField = default(EntityRef<PFReportablePaymentSummaryField>);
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GeneratedAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public decimal GeneratedAmount
		{
			get
			{
				return this._GeneratedAmount;
			}
			set
			{
				if ((this._GeneratedAmount != value))
				{
					try
					{
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.DecimalPrecisionExceeded, ex);
					}
					this.SendPropertyChanging();
					this._GeneratedAmount = value;
					this.SendPropertyChanged("GeneratedAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
						SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
					}
					catch (Exception ex)
					{
						throw new HuxleyDataException(ExceptionCodes.DecimalPrecisionExceeded, ex);
					}
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LineNumber", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int LineNumber
		{
			get
			{
				return this._LineNumber;
			}
			set
			{
				if ((this._LineNumber != value))
				{
					this.SendPropertyChanging();
					this._LineNumber = value;
					this.SendPropertyChanged("LineNumber");
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePaymentSummaryId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmployeePaymentSummaryId
		{
			get
			{
				return this._EmployeePaymentSummaryId;
			}
			set
			{
				if ((this._EmployeePaymentSummaryId != value))
				{
					if (this._EmployeePaymentSummary.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EmployeePaymentSummaryId = value;
					this.SendPropertyChanged("EmployeePaymentSummaryId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReportablePaymentSummaryFieldId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ReportablePaymentSummaryFieldId
		{
			get
			{
				return this._ReportablePaymentSummaryFieldId;
			}
			set
			{
				if ((this._ReportablePaymentSummaryFieldId != value))
				{
					if (this._ReportablePaymentSummaryField.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ReportablePaymentSummaryFieldId = value;
					this.SendPropertyChanged("ReportablePaymentSummaryFieldId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ReportableEmployeePaymentSummaryField_EmployeePaymentSummary", Storage="_EmployeePaymentSummary", ThisKey="EmployeePaymentSummaryId", OtherKey="RecordID", IsForeignKey=true)]
		public PFEmployeePaymentSummary EmployeePaymentSummary
		{
			get
			{
				return this._EmployeePaymentSummary.Entity;
			}
			set
			{
				PFEmployeePaymentSummary previousValue = this._EmployeePaymentSummary.Entity;
				if (((previousValue != value) 
							|| (this._EmployeePaymentSummary.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._EmployeePaymentSummary.Entity = null;
						previousValue.ReportableEmployeePaymentSummaryField.Remove(this);
					}
					this._EmployeePaymentSummary.Entity = value;
					if ((value != null))
					{
						value.ReportableEmployeePaymentSummaryField.Add(this);
						this._EmployeePaymentSummaryId = value.RecordID;
					}
					else
					{
						this._EmployeePaymentSummaryId = default(int);
					}
					this.SendPropertyChanged("EmployeePaymentSummary");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ReportableEmployeePaymentSummaryField_ReportablePaymentSummaryField", Storage="_ReportablePaymentSummaryField", ThisKey="ReportablePaymentSummaryFieldId", OtherKey="RecordID", IsForeignKey=true)]
		public PFReportablePaymentSummaryField ReportablePaymentSummaryField
		{
			get
			{
				return this._ReportablePaymentSummaryField.Entity;
			}
			set
			{
				PFReportablePaymentSummaryField previousValue = this._ReportablePaymentSummaryField.Entity;
				if (((previousValue != value) 
							|| (this._ReportablePaymentSummaryField.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ReportablePaymentSummaryField.Entity = null;
						previousValue.ReportableEmployeePaymentSummaryField.Remove(this);
					}
					this._ReportablePaymentSummaryField.Entity = value;
					if ((value != null))
					{
						value.ReportableEmployeePaymentSummaryField.Add(this);
						this._ReportablePaymentSummaryFieldId = value.RecordID;
					}
					else
					{
						this._ReportablePaymentSummaryFieldId = default(Nullable<int>);
					}
					this.SendPropertyChanged("ReportablePaymentSummaryField");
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
}
#pragma warning restore 1591
