using System.Data.Linq;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.ComponentModel;
using System;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using Table = global::System.Data.Linq.Mapping.TableAttribute;
	using Column = global::System.Data.Linq.Mapping.ColumnAttribute;
	using Type = global::System.Type;
	using Association = global::System.Data.Linq.Mapping.AssociationAttribute;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="EmployeePaymentTemplateAllocation")]
	[global::System.Serializable()]
	public partial class PEmployeePaymentTemplateAllocation : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		private int _EmployeePaymentTemplateId;
		
		private int _AllocationType;
		
		private decimal _AllocationAmount;
		
		private int _BankingDetailsId;
		
		private int _AllocationIndex;
		
		private EntityRef<PBankingDetails> _BankingDetails;
		
		private EntityRef<PEmployeePaymentTemplate> _EmployeePaymentTemplate;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnRecordIDChanging(int value);
    partial void OnRecordIDChanged();
    partial void OnChangeCtrChanging(global::System.Data.Linq.Binary value);
    partial void OnChangeCtrChanged();
    partial void OnEmployeePaymentTemplateIdChanging(int value);
    partial void OnEmployeePaymentTemplateIdChanged();
    partial void OnAllocationTypeChanging(int value);
    partial void OnAllocationTypeChanged();
    partial void OnAllocationAmountChanging(decimal value);
    partial void OnAllocationAmountChanged();
    partial void OnBankingDetailsIdChanging(int value);
    partial void OnBankingDetailsIdChanged();
    partial void OnAllocationIndexChanging(int value);
    partial void OnAllocationIndexChanged();
    #endregion
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public PEmployeePaymentTemplateAllocation()
		{
			this._BankingDetails = default(EntityRef<PBankingDetails>);
			this._EmployeePaymentTemplate = default(EntityRef<PEmployeePaymentTemplate>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePaymentTemplateId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllocationType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int AllocationType
		{
			get
			{
				return this._AllocationType;
			}
			set
			{
				if ((this._AllocationType != value))
				{
					this.OnAllocationTypeChanging(value);
					this.SendPropertyChanging();
					this._AllocationType = value;
					this.SendPropertyChanged("AllocationType");
					this.OnAllocationTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllocationAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public decimal AllocationAmount
		{
			get
			{
				return this._AllocationAmount;
			}
			set
			{
				if ((this._AllocationAmount != value))
				{
					try 
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DecimalDoesNotFitIntoColumn, ex);
					}
					this.OnAllocationAmountChanging(value);
					this.SendPropertyChanging();
					this._AllocationAmount = value;
					this.SendPropertyChanged("AllocationAmount");
					this.OnAllocationAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankingDetailsId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int BankingDetailsId
		{
			get
			{
				return this._BankingDetailsId;
			}
			set
			{
				if ((this._BankingDetailsId != value))
				{
					if (this._BankingDetails.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnBankingDetailsIdChanging(value);
					this.SendPropertyChanging();
					this._BankingDetailsId = value;
					this.SendPropertyChanged("BankingDetailsId");
					this.OnBankingDetailsIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AllocationIndex", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int AllocationIndex
		{
			get
			{
				return this._AllocationIndex;
			}
			set
			{
				if ((this._AllocationIndex != value))
				{
					this.OnAllocationIndexChanging(value);
					this.SendPropertyChanging();
					this._AllocationIndex = value;
					this.SendPropertyChanged("AllocationIndex");
					this.OnAllocationIndexChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateAllocation_BankingDetails", Storage="_BankingDetails", ThisKey="BankingDetailsId", OtherKey="RecordID", IsForeignKey=true)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public PBankingDetails BankingDetails
		{
			get
			{
				return this._BankingDetails.Entity;
			}
			set
			{
				PBankingDetails previousValue = this._BankingDetails.Entity;
				if (((previousValue != value) 
							|| (this._BankingDetails.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._BankingDetails.Entity = null;
						previousValue.EmployeePaymentTemplateAllocation.Remove(this);
					}
					this._BankingDetails.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentTemplateAllocation.Add(this);
						this._BankingDetailsId = value.RecordID;
					}
					else
					{
						this._BankingDetailsId = default(int);
					}
					this.SendPropertyChanged("BankingDetails");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateAllocation_EmployeePaymentTemplate", Storage="_EmployeePaymentTemplate", ThisKey="EmployeePaymentTemplateId", OtherKey="RecordID", IsForeignKey=true)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public PEmployeePaymentTemplate EmployeePaymentTemplate
		{
			get
			{
				return this._EmployeePaymentTemplate.Entity;
			}
			set
			{
				PEmployeePaymentTemplate previousValue = this._EmployeePaymentTemplate.Entity;
				if (((previousValue != value) 
							|| (this._EmployeePaymentTemplate.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._EmployeePaymentTemplate.Entity = null;
						previousValue.EmployeePaymentTemplateAllocation.Remove(this);
					}
					this._EmployeePaymentTemplate.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentTemplateAllocation.Add(this);
						this._EmployeePaymentTemplateId = value.RecordID;
					}
					else
					{
						this._EmployeePaymentTemplateId = default(int);
					}
					this.SendPropertyChanged("EmployeePaymentTemplate");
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
