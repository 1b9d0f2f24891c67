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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="EmployeePaymentTemplate")]
	[global::System.Serializable()]
	public partial class PEmployeePaymentTemplate : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		private int _PayRunId;
		
		private int _CardId;
		
		private string _Address;
		
		private string _Memo;
		
		private string _TransactionNumber;
		
		private bool _ChequeAlreadyPrinted;
		
		private int _DeliveryStatus;
		
		private System.Nullable<int> _CategoryId;
		
		private decimal _NetAmount;
		
		private int _EmployeePaymentMethod;
		
		private bool _IsActive;
		
		private EntityRef<PCard> _Card;
		
		private EntityRef<PCategory> _Category;
		
		private EntityRef<PPayRun> _PayRun;
		
		private EntitySet<PEmployeePaymentTemplateAllocation> _EmployeePaymentTemplateAllocation;
		
		private EntitySet<PEmployeePaymentTemplateLineBase> _EmployeePaymentTemplateLine;
		
		private EntitySet<PEmployeePaymentTemplateTimeAllocation> _EmployeePaymentTemplateTimeAllocation;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnRecordIDChanging(int value);
    partial void OnRecordIDChanged();
    partial void OnChangeCtrChanging(global::System.Data.Linq.Binary value);
    partial void OnChangeCtrChanged();
    partial void OnPayRunIdChanging(int value);
    partial void OnPayRunIdChanged();
    partial void OnCardIdChanging(int value);
    partial void OnCardIdChanged();
    partial void OnAddressChanging(string value);
    partial void OnAddressChanged();
    partial void OnMemoChanging(string value);
    partial void OnMemoChanged();
    partial void OnTransactionNumberChanging(string value);
    partial void OnTransactionNumberChanged();
    partial void OnChequeAlreadyPrintedChanging(bool value);
    partial void OnChequeAlreadyPrintedChanged();
    partial void OnDeliveryStatusChanging(int value);
    partial void OnDeliveryStatusChanged();
    partial void OnCategoryIdChanging(System.Nullable<int> value);
    partial void OnCategoryIdChanged();
    partial void OnNetAmountChanging(decimal value);
    partial void OnNetAmountChanged();
    partial void OnEmployeePaymentMethodChanging(int value);
    partial void OnEmployeePaymentMethodChanged();
    partial void OnIsActiveChanging(bool value);
    partial void OnIsActiveChanged();
    #endregion
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		public PEmployeePaymentTemplate()
		{
			this._Card = default(EntityRef<PCard>);
			this._Category = default(EntityRef<PCategory>);
			this._PayRun = default(EntityRef<PPayRun>);
			this._EmployeePaymentTemplateAllocation = new EntitySet<PEmployeePaymentTemplateAllocation>(new Action<PEmployeePaymentTemplateAllocation>(this.attach_EmployeePaymentTemplateAllocation), new Action<PEmployeePaymentTemplateAllocation>(this.detach_EmployeePaymentTemplateAllocation));
			this._EmployeePaymentTemplateLine = new EntitySet<PEmployeePaymentTemplateLineBase>(new Action<PEmployeePaymentTemplateLineBase>(this.attach_EmployeePaymentTemplateLine), new Action<PEmployeePaymentTemplateLineBase>(this.detach_EmployeePaymentTemplateLine));
			this._EmployeePaymentTemplateTimeAllocation = new EntitySet<PEmployeePaymentTemplateTimeAllocation>(new Action<PEmployeePaymentTemplateTimeAllocation>(this.attach_EmployeePaymentTemplateTimeAllocation), new Action<PEmployeePaymentTemplateTimeAllocation>(this.detach_EmployeePaymentTemplateTimeAllocation));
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PayRunId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int PayRunId
		{
			get
			{
				return this._PayRunId;
			}
			set
			{
				if ((this._PayRunId != value))
				{
					if (this._PayRun.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnPayRunIdChanging(value);
					this.SendPropertyChanging();
					this._PayRunId = value;
					this.SendPropertyChanged("PayRunId");
					this.OnPayRunIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int CardId
		{
			get
			{
				return this._CardId;
			}
			set
			{
				if ((this._CardId != value))
				{
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCardIdChanging(value);
					this.SendPropertyChanging();
					this._CardId = value;
					this.SendPropertyChanged("CardId");
					this.OnCardIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string Address
		{
			get
			{
				return this._Address;
			}
			set
			{
				if ((this._Address != value))
				{
					this.OnAddressChanging(value);
					this.SendPropertyChanging();
					this._Address = value;
					this.SendPropertyChanged("Address");
					this.OnAddressChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Memo", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string Memo
		{
			get
			{
				return this._Memo;
			}
			set
			{
				if ((this._Memo != value))
				{
					this.OnMemoChanging(value);
					this.SendPropertyChanging();
					this._Memo = value;
					this.SendPropertyChanged("Memo");
					this.OnMemoChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string TransactionNumber
		{
			get
			{
				return this._TransactionNumber;
			}
			set
			{
				if ((this._TransactionNumber != value))
				{
					this.OnTransactionNumberChanging(value);
					this.SendPropertyChanging();
					this._TransactionNumber = value;
					this.SendPropertyChanged("TransactionNumber");
					this.OnTransactionNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChequeAlreadyPrinted", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public bool ChequeAlreadyPrinted
		{
			get
			{
				return this._ChequeAlreadyPrinted;
			}
			set
			{
				if ((this._ChequeAlreadyPrinted != value))
				{
					this.OnChequeAlreadyPrintedChanging(value);
					this.SendPropertyChanging();
					this._ChequeAlreadyPrinted = value;
					this.SendPropertyChanged("ChequeAlreadyPrinted");
					this.OnChequeAlreadyPrintedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliveryStatus", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int DeliveryStatus
		{
			get
			{
				return this._DeliveryStatus;
			}
			set
			{
				if ((this._DeliveryStatus != value))
				{
					this.OnDeliveryStatusChanging(value);
					this.SendPropertyChanging();
					this._DeliveryStatus = value;
					this.SendPropertyChanged("DeliveryStatus");
					this.OnDeliveryStatusChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CategoryId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public System.Nullable<int> CategoryId
		{
			get
			{
				return this._CategoryId;
			}
			set
			{
				if ((this._CategoryId != value))
				{
					if (this._Category.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnCategoryIdChanging(value);
					this.SendPropertyChanging();
					this._CategoryId = value;
					this.SendPropertyChanged("CategoryId");
					this.OnCategoryIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NetAmount", DbType="Decimal(19,6) NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public decimal NetAmount
		{
			get
			{
				return this._NetAmount;
			}
			set
			{
				if ((this._NetAmount != value))
				{
					try 
					{
						System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
					}
					catch (System.Exception ex)
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DecimalDoesNotFitIntoColumn, ex);
					}
					this.OnNetAmountChanging(value);
					this.SendPropertyChanging();
					this._NetAmount = value;
					this.SendPropertyChanged("NetAmount");
					this.OnNetAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeePaymentMethod", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int EmployeePaymentMethod
		{
			get
			{
				return this._EmployeePaymentMethod;
			}
			set
			{
				if ((this._EmployeePaymentMethod != value))
				{
					this.OnEmployeePaymentMethodChanging(value);
					this.SendPropertyChanging();
					this._EmployeePaymentMethod = value;
					this.SendPropertyChanged("EmployeePaymentMethod");
					this.OnEmployeePaymentMethodChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsActive", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public bool IsActive
		{
			get
			{
				return this._IsActive;
			}
			set
			{
				if ((this._IsActive != value))
				{
					this.OnIsActiveChanging(value);
					this.SendPropertyChanging();
					this._IsActive = value;
					this.SendPropertyChanged("IsActive");
					this.OnIsActiveChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplate_Card", Storage="_Card", ThisKey="CardId", OtherKey="RecordID", IsForeignKey=true)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public PCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PCard previousValue = this._Card.Entity;
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Card.Entity = null;
						previousValue.EmployeePaymentTemplate.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentTemplate.Add(this);
						this._CardId = value.RecordID;
					}
					else
					{
						this._CardId = default(int);
					}
					this.SendPropertyChanged("Card");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplate_Category", Storage="_Category", ThisKey="CategoryId", OtherKey="RecordID", IsForeignKey=true)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public PCategory Category
		{
			get
			{
				return this._Category.Entity;
			}
			set
			{
				PCategory previousValue = this._Category.Entity;
				if (((previousValue != value) 
							|| (this._Category.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Category.Entity = null;
						previousValue.EmployeePaymentTemplate.Remove(this);
					}
					this._Category.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentTemplate.Add(this);
						this._CategoryId = value.RecordID;
					}
					else
					{
						this._CategoryId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Category");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplate_PayRun", Storage="_PayRun", ThisKey="PayRunId", OtherKey="RecordID", IsForeignKey=true)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public PPayRun PayRun
		{
			get
			{
				return this._PayRun.Entity;
			}
			set
			{
				PPayRun previousValue = this._PayRun.Entity;
				if (((previousValue != value) 
							|| (this._PayRun.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PayRun.Entity = null;
						previousValue.EmployeePaymentTemplate.Remove(this);
					}
					this._PayRun.Entity = value;
					if ((value != null))
					{
						value.EmployeePaymentTemplate.Add(this);
						this._PayRunId = value.RecordID;
					}
					else
					{
						this._PayRunId = default(int);
					}
					this.SendPropertyChanged("PayRun");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateAllocation_EmployeePaymentTemplate", Storage="_EmployeePaymentTemplateAllocation", ThisKey="RecordID", OtherKey="EmployeePaymentTemplateId", DeleteRule="NO ACTION")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public EntitySet<PEmployeePaymentTemplateAllocation> EmployeePaymentTemplateAllocation
		{
			get
			{
				return this._EmployeePaymentTemplateAllocation;
			}
			set
			{
				this._EmployeePaymentTemplateAllocation.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateLine_EmployeePaymentTemplate", Storage="_EmployeePaymentTemplateLine", ThisKey="RecordID", OtherKey="EmployeePaymentTemplateId", DeleteRule="NO ACTION")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public EntitySet<PEmployeePaymentTemplateLineBase> EmployeePaymentTemplateLine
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EmployeePaymentTemplateTimeAllocation_EmployeePaymentTemplate", Storage="_EmployeePaymentTemplateTimeAllocation", ThisKey="RecordID", OtherKey="EmployeePaymentTemplateId", DeleteRule="NO ACTION")]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public EntitySet<PEmployeePaymentTemplateTimeAllocation> EmployeePaymentTemplateTimeAllocation
		{
			get
			{
				return this._EmployeePaymentTemplateTimeAllocation;
			}
			set
			{
				this._EmployeePaymentTemplateTimeAllocation.Assign(value);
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
		
		private void attach_EmployeePaymentTemplateAllocation(PEmployeePaymentTemplateAllocation entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentTemplate = this;
		}
		
		private void detach_EmployeePaymentTemplateAllocation(PEmployeePaymentTemplateAllocation entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentTemplate = null;
		}
		
		private void attach_EmployeePaymentTemplateLine(PEmployeePaymentTemplateLineBase entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentTemplate = this;
		}
		
		private void detach_EmployeePaymentTemplateLine(PEmployeePaymentTemplateLineBase entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentTemplate = null;
		}
		
		private void attach_EmployeePaymentTemplateTimeAllocation(PEmployeePaymentTemplateTimeAllocation entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentTemplate = this;
		}
		
		private void detach_EmployeePaymentTemplateTimeAllocation(PEmployeePaymentTemplateTimeAllocation entity)
		{
			this.SendPropertyChanging();
			entity.EmployeePaymentTemplate = null;
		}
	}
}
#pragma warning restore 1591
