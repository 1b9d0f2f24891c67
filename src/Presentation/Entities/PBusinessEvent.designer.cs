using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using VALNEVIK.Huxley.Presentation.Entities;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="BusinessEvent")]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="1", Type=typeof(PBusinessEvent), IsDefault=true)]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="2", Type=typeof(PGeneralAccountingEvent))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="3", Type=typeof(PBaseTransferEvent))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="4", Type=typeof(PCashPaymentEvent))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="5", Type=typeof(PCashReceiptEvent))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="6", Type=typeof(PSaleEvent))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="7", Type=typeof(PPurchaseEvent))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="8", Type=typeof(PReceiveItemEvent))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="9", Type=typeof(PBuildItemEvent))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="10", Type=typeof(PInventoryAdjustmentEvent))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="11", Type=typeof(PReceivePaymentEvent))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="12", Type=typeof(PPayRefundEvent))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="13", Type=typeof(PSettleSaleReturnEvent))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="14", Type=typeof(PPayBillEvent))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="15", Type=typeof(PReceiveRefundEvent))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="16", Type=typeof(PSettlePurchaseReturnEvent))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="17", Type=typeof(PEmployeePaymentEvent))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="18", Type=typeof(PPaySuperannuationEvent))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="19", Type=typeof(PPayLiabilityEvent))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="20", Type=typeof(PTransferMoneyEvent))]
	[global::System.Serializable()]
	public partial class PBusinessEvent : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		protected int _RecordID;
		
		private Binary _ChangeCtr;
		
		private int _Type;
		
		private System.DateTime _DateOccurred;
		
		private System.Nullable<int> _OnlinePaymentMethod;
		
		private string _Description;
		
		private string _Memo;
		
		private System.Nullable<int> _CategoryId;
		
		private System.Nullable<int> _SessionId;
		
		private System.Nullable<int> _ForeignCurrencyId;
		
		private string _ForeignCurrencyCode;
		
		private bool _DateOccurredIs13Period;
		
		private string _Text01;
		
		private string _Text02;
		
		private string _Text03;
		
		private System.Nullable<int> _ReversalBusinessEventId;
		
		private System.Nullable<int> _SourceTemplateId;
		
		private bool _IsEditable;
		
		private bool _IsDeletable;
		
		private bool _IsSystem;
		
		private System.Nullable<decimal> _CurrencyExchangeRate;
		
		private System.Nullable<System.DateTime> _CachedLastPaymentDate;
		
		private bool _IsExcludedFromReportablePayments;

		private System.Nullable<System.Guid> _UID;
		
		private System.DateTime _LastModified;

		private System.Nullable<System.Guid> _LifecycleUID;
		
		private System.Nullable<System.Guid> _TransactionUID;
		
		private EntityRef<PBusinessEvent> _ReversalBusinessEvent;
		
		private EntityRef<PBusinessEventTemplate> _BusinessEventTemplate;
		
		private EntityRef<PCurrency> _Currency;
		
		private EntityRef<PCategory> _Category;
		
		private EntityRef<PSession> _Session;
		
		private EntitySet<PBusinessEvent> _Record;
		
		private EntitySet<PEventProperty> _EventProperty;
		
		private EntitySet<PJournalTransaction> _JournalTransaction;
		
		private EntitySet<PInventoryTransaction> _InventoryTransaction;
		
		private EntitySet<PSuperPortalEventInfo> _SuperPortalEventInfo;
		
		#region Extensibility Method Definitions
		
		partial void OnLoaded();
		partial void OnValidate(System.Data.Linq.ChangeAction action);
		partial void OnCreated();
		partial void OnRecordIDChanging(int value);
		partial void OnRecordIDChanged();
		partial void OnChangeCtrChanging(Binary value);
		partial void OnChangeCtrChanged();
		partial void OnTypeChanging(int value);
		partial void OnTypeChanged();
		partial void OnDateOccurredChanging(System.DateTime value);
		partial void OnDateOccurredChanged();
		partial void OnOnlinePaymentMethodChanging(System.Nullable<int> value);
		partial void OnOnlinePaymentMethodChanged();
		partial void OnDescriptionChanging(string value);
		partial void OnDescriptionChanged();
		partial void OnMemoChanging(string value);
		partial void OnMemoChanged();
		partial void OnCategoryIdChanging(System.Nullable<int> value);
		partial void OnCategoryIdChanged();
		partial void OnSessionIdChanging(System.Nullable<int> value);
		partial void OnSessionIdChanged();
		partial void OnForeignCurrencyIdChanging(System.Nullable<int> value);
		partial void OnForeignCurrencyIdChanged();
		partial void OnForeignCurrencyCodeChanging(string value);
		partial void OnForeignCurrencyCodeChanged();
		partial void OnDateOccurredIs13PeriodChanging(bool value);
		partial void OnDateOccurredIs13PeriodChanged();
		partial void OnText01Changing(string value);
		partial void OnText01Changed();
		partial void OnText02Changing(string value);
		partial void OnText02Changed();
		partial void OnText03Changing(string value);
		partial void OnText03Changed();
		partial void OnReversalBusinessEventIdChanging(System.Nullable<int> value);
		partial void OnReversalBusinessEventIdChanged();
		partial void OnSourceTemplateIdChanging(System.Nullable<int> value);
		partial void OnSourceTemplateIdChanged();
		partial void OnIsEditableChanging(bool value);
		partial void OnIsEditableChanged();
		partial void OnIsDeletableChanging(bool value);
		partial void OnIsDeletableChanged();
		partial void OnIsSystemChanging(bool value);
		partial void OnIsSystemChanged();
		partial void OnCurrencyExchangeRateChanging(System.Nullable<decimal> value);
		partial void OnCurrencyExchangeRateChanged();
		partial void OnCachedLastPaymentDateChanging(System.Nullable<System.DateTime> value);
		partial void OnCachedLastPaymentDateChanged();
		partial void OnIsExcludedFromReportablePaymentsChanging(bool value);
		partial void OnIsExcludedFromReportablePaymentsChanged();
		partial void OnUIDChanging(System.Nullable<System.Guid> value);
		partial void OnUIDChanged();
		partial void OnLastModifiedChanging(System.DateTime value);
		partial void OnLastModifiedChanged();
		partial void OnLifecycleUIDChanging(System.Nullable<System.Guid> value);
		partial void OnLifecycleUIDChanged();
		partial void OnTransactionUIDChanging(System.Nullable<System.Guid> value);
		partial void OnTransactionUIDChanged();
		#endregion
		
		
		public PBusinessEvent()
		{
			this._ReversalBusinessEvent = default(EntityRef<PBusinessEvent>);
			this._BusinessEventTemplate = default(EntityRef<PBusinessEventTemplate>);
			this._Currency = default(EntityRef<PCurrency>);
			this._Category = default(EntityRef<PCategory>);
			this._Session = default(EntityRef<PSession>);
			this._Record = new EntitySet<PBusinessEvent>(new Action<PBusinessEvent>(this.attach_Record), new Action<PBusinessEvent>(this.detach_Record));
			this._EventProperty = new EntitySet<PEventProperty>(new Action<PEventProperty>(this.attach_EventProperty), new Action<PEventProperty>(this.detach_EventProperty));
			this._JournalTransaction = new EntitySet<PJournalTransaction>(new Action<PJournalTransaction>(this.attach_JournalTransaction), new Action<PJournalTransaction>(this.detach_JournalTransaction));
			this._InventoryTransaction = new EntitySet<PInventoryTransaction>(new Action<PInventoryTransaction>(this.attach_InventoryTransaction), new Action<PInventoryTransaction>(this.detach_InventoryTransaction));
			this._SuperPortalEventInfo = new EntitySet<PSuperPortalEventInfo>(new Action<PSuperPortalEventInfo>(this.attach_SuperPortalEventInfo), new Action<PSuperPortalEventInfo>(this.detach_SuperPortalEventInfo));
			OnCreated();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateOccurred", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime DateOccurred
		{
			get
			{
				return this._DateOccurred;
			}
			set
			{
				if ((this._DateOccurred != value))
				{
					if ((value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue))
						throw new HuxleyDataException(ExceptionCodes.DataLayer_FiledInValue_Date, "Invalid Date", value);
					this.OnDateOccurredChanging(value);
					this.SendPropertyChanging();
					this._DateOccurred = value;
					this.SendPropertyChanged("DateOccurred");
					this.OnDateOccurredChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OnlinePaymentMethod", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> OnlinePaymentMethod
		{
			get
			{
				return this._OnlinePaymentMethod;
			}
			set
			{
				if ((this._OnlinePaymentMethod != value))
				{
					this.OnOnlinePaymentMethodChanging(value);
					this.SendPropertyChanging();
					this._OnlinePaymentMethod = value;
					this.SendPropertyChanged("OnlinePaymentMethod");
					this.OnOnlinePaymentMethodChanged();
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
					this.OnDescriptionChanging(value);
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
					this.OnDescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Memo", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CategoryId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SessionId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> SessionId
		{
			get
			{
				return this._SessionId;
			}
			set
			{
				if ((this._SessionId != value))
				{
					if (this._Session.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnSessionIdChanging(value);
					this.SendPropertyChanging();
					this._SessionId = value;
					this.SendPropertyChanged("SessionId");
					this.OnSessionIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ForeignCurrencyId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ForeignCurrencyId
		{
			get
			{
				return this._ForeignCurrencyId;
			}
			set
			{
				if ((this._ForeignCurrencyId != value))
				{
					if (this._Currency.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnForeignCurrencyIdChanging(value);
					this.SendPropertyChanging();
					this._ForeignCurrencyId = value;
					this.SendPropertyChanged("ForeignCurrencyId");
					this.OnForeignCurrencyIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ForeignCurrencyCode", DbType="NVarChar(3)", UpdateCheck=UpdateCheck.Never)]
		public string ForeignCurrencyCode
		{
			get
			{
				return this._ForeignCurrencyCode;
			}
			set
			{
				if ((this._ForeignCurrencyCode != value))
				{
					this.OnForeignCurrencyCodeChanging(value);
					this.SendPropertyChanging();
					this._ForeignCurrencyCode = value;
					this.SendPropertyChanged("ForeignCurrencyCode");
					this.OnForeignCurrencyCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateOccurredIs13Period", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool DateOccurredIs13Period
		{
			get
			{
				return this._DateOccurredIs13Period;
			}
			set
			{
				if ((this._DateOccurredIs13Period != value))
				{
					this.OnDateOccurredIs13PeriodChanging(value);
					this.SendPropertyChanging();
					this._DateOccurredIs13Period = value;
					this.SendPropertyChanged("DateOccurredIs13Period");
					this.OnDateOccurredIs13PeriodChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Text01", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Text01
		{
			get
			{
				return this._Text01;
			}
			set
			{
				if ((this._Text01 != value))
				{
					this.OnText01Changing(value);
					this.SendPropertyChanging();
					this._Text01 = value;
					this.SendPropertyChanged("Text01");
					this.OnText01Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Text02", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Text02
		{
			get
			{
				return this._Text02;
			}
			set
			{
				if ((this._Text02 != value))
				{
					this.OnText02Changing(value);
					this.SendPropertyChanging();
					this._Text02 = value;
					this.SendPropertyChanged("Text02");
					this.OnText02Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Text03", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Text03
		{
			get
			{
				return this._Text03;
			}
			set
			{
				if ((this._Text03 != value))
				{
					this.OnText03Changing(value);
					this.SendPropertyChanging();
					this._Text03 = value;
					this.SendPropertyChanged("Text03");
					this.OnText03Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReversalBusinessEventId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> ReversalBusinessEventId
		{
			get
			{
				return this._ReversalBusinessEventId;
			}
			set
			{
				if ((this._ReversalBusinessEventId != value))
				{
					if (this._ReversalBusinessEvent.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnReversalBusinessEventIdChanging(value);
					this.SendPropertyChanging();
					this._ReversalBusinessEventId = value;
					this.SendPropertyChanged("ReversalBusinessEventId");
					this.OnReversalBusinessEventIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SourceTemplateId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> SourceTemplateId
		{
			get
			{
				return this._SourceTemplateId;
			}
			set
			{
				if ((this._SourceTemplateId != value))
				{
					if (this._BusinessEventTemplate.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnSourceTemplateIdChanging(value);
					this.SendPropertyChanging();
					this._SourceTemplateId = value;
					this.SendPropertyChanged("SourceTemplateId");
					this.OnSourceTemplateIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsEditable", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsEditable
		{
			get
			{
				return this._IsEditable;
			}
			set
			{
				if ((this._IsEditable != value))
				{
					this.OnIsEditableChanging(value);
					this.SendPropertyChanging();
					this._IsEditable = value;
					this.SendPropertyChanged("IsEditable");
					this.OnIsEditableChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDeletable", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsDeletable
		{
			get
			{
				return this._IsDeletable;
			}
			set
			{
				if ((this._IsDeletable != value))
				{
					this.OnIsDeletableChanging(value);
					this.SendPropertyChanging();
					this._IsDeletable = value;
					this.SendPropertyChanged("IsDeletable");
					this.OnIsDeletableChanged();
				}
			}
		}
		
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
					this.OnIsSystemChanging(value);
					this.SendPropertyChanging();
					this._IsSystem = value;
					this.SendPropertyChanged("IsSystem");
					this.OnIsSystemChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyExchangeRate", DbType="Decimal(19,8)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> CurrencyExchangeRate
		{
			get
			{
				return this._CurrencyExchangeRate;
			}
			set
			{
				if ((this._CurrencyExchangeRate != value))
				{
					if (value != null)
					{
						try
						{
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 8);
						}
						catch (Exception e)
						{
							throw new HuxleyDataException(ExceptionCodes.DataLayer_FiledInValue_Date, e);
						}
					}

					OnCurrencyExchangeRateChanging(value);
					SendPropertyChanging();
					_CurrencyExchangeRate = value;
					SendPropertyChanged("CurrencyExchangeRate");
					OnCurrencyExchangeRateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CachedLastPaymentDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> CachedLastPaymentDate
		{
			get
			{
				return this._CachedLastPaymentDate;
			}
			set
			{
				if ((this._CachedLastPaymentDate != value))
				{
					if ((value != null))
					{
						if ((value.Value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value.Value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue))
							throw new HuxleyDataException(ExceptionCodes.DataLayer_FiledInValue_Date, "Invalid Date", value);
					}
					this.OnCachedLastPaymentDateChanging(value);
					this.SendPropertyChanging();
					this._CachedLastPaymentDate = value;
					this.SendPropertyChanged("CachedLastPaymentDate");
					this.OnCachedLastPaymentDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsExcludedFromReportablePayments", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsExcludedFromReportablePayments
		{
			get
			{
				return this._IsExcludedFromReportablePayments;
			}
			set
			{
				if ((this._IsExcludedFromReportablePayments != value))
				{
					this.OnIsExcludedFromReportablePaymentsChanging(value);
					this.SendPropertyChanging();
					this._IsExcludedFromReportablePayments = value;
					this.SendPropertyChanged("IsExcludedFromReportablePayments");
					this.OnIsExcludedFromReportablePaymentsChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.Guid> UID
		{
			get
			{
				return this._UID;
			}
			set
			{
				if ((this._UID != value))
				{
					this.OnUIDChanging(value);
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
					this.OnUIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime LastModified
		{
			get
			{
				return this._LastModified;
			}
			set
			{
				if ((this._LastModified != value))
				{
					if ((value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue))
						throw new HuxleyDataException(ExceptionCodes.DataLayer_FiledInValue_Date, "Invalid Date", value);
					this.OnLastModifiedChanging(value);
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
					this.OnLastModifiedChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LifecycleUID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.Guid> LifecycleUID
		{
			get
			{
				return this._LifecycleUID;
			}
			set
			{
				if ((this._LifecycleUID != value))
				{
					this.OnLifecycleUIDChanging(value);
					this.SendPropertyChanging();
					this._LifecycleUID = value;
					this.SendPropertyChanged("LifecycleUID");
					this.OnLifecycleUIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionUID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.Guid> TransactionUID
		{
			get
			{
				return this._TransactionUID;
			}
			set
			{
				if ((this._TransactionUID != value))
				{
					this.OnTransactionUIDChanging(value);
					this.SendPropertyChanging();
					this._TransactionUID = value;
					this.SendPropertyChanged("TransactionUID");
					this.OnTransactionUIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_BusinessEvent", Storage="_ReversalBusinessEvent", ThisKey="ReversalBusinessEventId", OtherKey="RecordID", IsForeignKey=true)]
		public PBusinessEvent ReversalBusinessEvent
		{
			get
			{
				return this._ReversalBusinessEvent.Entity;
			}
			set
			{
				PBusinessEvent previousValue = this._ReversalBusinessEvent.Entity;
				if (((previousValue != value) 
							|| (this._ReversalBusinessEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ReversalBusinessEvent.Entity = null;
						previousValue.Record.Remove(this);
					}
					this._ReversalBusinessEvent.Entity = value;
					if ((value != null))
					{
						value.Record.Add(this);
						this._ReversalBusinessEventId = value.RecordID;
					}
					else
					{
						this._ReversalBusinessEventId = default(Nullable<int>);
					}
					this.SendPropertyChanged("ReversalBusinessEvent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_BusinessEventTemplate", Storage="_BusinessEventTemplate", ThisKey="SourceTemplateId", OtherKey="RecordID", IsForeignKey=true)]
		public PBusinessEventTemplate BusinessEventTemplate
		{
			get
			{
				return this._BusinessEventTemplate.Entity;
			}
			set
			{
				PBusinessEventTemplate previousValue = this._BusinessEventTemplate.Entity;
				if (((previousValue != value) 
							|| (this._BusinessEventTemplate.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._BusinessEventTemplate.Entity = null;
						previousValue.BusinessEvent.Remove(this);
					}
					this._BusinessEventTemplate.Entity = value;
					if ((value != null))
					{
						value.BusinessEvent.Add(this);
						this._SourceTemplateId = value.RecordID;
					}
					else
					{
						this._SourceTemplateId = default(Nullable<int>);
					}
					this.SendPropertyChanged("BusinessEventTemplate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_ForeignCurrency", Storage="_Currency", ThisKey="ForeignCurrencyId", OtherKey="RecordID", IsForeignKey=true)]
		public PCurrency Currency
		{
			get
			{
				return this._Currency.Entity;
			}
			set
			{
				if ((this._Currency.Entity != value))
				{
					this.SendPropertyChanging();
					this._Currency.Entity = value;
					this.SendPropertyChanged("Currency");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_Category", Storage="_Category", ThisKey="CategoryId", OtherKey="RecordID", IsForeignKey=true)]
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
						previousValue.BusinessEvent.Remove(this);
					}
					this._Category.Entity = value;
					if ((value != null))
					{
						value.BusinessEvent.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_Session", Storage="_Session", ThisKey="SessionId", OtherKey="RecordID", IsForeignKey=true)]
		public PSession Session
		{
			get
			{
				return this._Session.Entity;
			}
			set
			{
				PSession previousValue = this._Session.Entity;
				if (((previousValue != value) 
							|| (this._Session.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Session.Entity = null;
						previousValue.BusinessEvent.Remove(this);
					}
					this._Session.Entity = value;
					if ((value != null))
					{
						value.BusinessEvent.Add(this);
						this._SessionId = value.RecordID;
					}
					else
					{
						this._SessionId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Session");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEvent_BusinessEvent", Storage="_Record", ThisKey="RecordID", OtherKey="ReversalBusinessEventId", DeleteRule="NO ACTION")]
		public EntitySet<PBusinessEvent> Record
		{
			get
			{
				return this._Record;
			}
			set
			{
				this._Record.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_EventProperty_BusinessEvent", Storage="_EventProperty", ThisKey="RecordID", OtherKey="BusinessEventId", DeleteRule="NO ACTION")]
		public EntitySet<PEventProperty> EventProperty
		{
			get
			{
				return this._EventProperty;
			}
			set
			{
				this._EventProperty.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_JournalTransaction_BusinessEvent", Storage="_JournalTransaction", ThisKey="RecordID", OtherKey="BusinessEventId", DeleteRule="NO ACTION")]
		public EntitySet<PJournalTransaction> JournalTransaction
		{
			get
			{
				return this._JournalTransaction;
			}
			set
			{
				this._JournalTransaction.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_InventoryJournalTransaction_BusinessEvent", Storage="_InventoryTransaction", ThisKey="RecordID", OtherKey="BusinessEventId", DeleteRule="NO ACTION")]
		public EntitySet<PInventoryTransaction> InventoryTransaction
		{
			get
			{
				return this._InventoryTransaction;
			}
			set
			{
				this._InventoryTransaction.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SuperPortalEventInfo_BusinessEvent", Storage="_SuperPortalEventInfo", ThisKey="RecordID", OtherKey="BusinessEventId", DeleteRule="NO ACTION")]
		public EntitySet<PSuperPortalEventInfo> SuperPortalEventInfo
		{
			get
			{
				return this._SuperPortalEventInfo;
			}
			set
			{
				this._SuperPortalEventInfo.Assign(value);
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
		
		private void attach_Record(PBusinessEvent entity)
		{
			this.SendPropertyChanging();
			entity.ReversalBusinessEvent = this;
		}
		
		private void detach_Record(PBusinessEvent entity)
		{
			this.SendPropertyChanging();
			entity.ReversalBusinessEvent = null;
		}
		
		private void attach_EventProperty(PEventProperty entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEvent = this;
		}
		
		private void detach_EventProperty(PEventProperty entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEvent = null;
		}
		
		private void attach_JournalTransaction(PJournalTransaction entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEvent = this;
		}
		
		private void detach_JournalTransaction(PJournalTransaction entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEvent = null;
		}
		
		private void attach_InventoryTransaction(PInventoryTransaction entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEvent = this;
		}
		
		private void detach_InventoryTransaction(PInventoryTransaction entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEvent = null;
		}
		
		private void attach_SuperPortalEventInfo(PSuperPortalEventInfo entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEvent = this;
		}
		
		private void detach_SuperPortalEventInfo(PSuperPortalEventInfo entity)
		{
			this.SendPropertyChanging();
			entity.BusinessEvent = null;
		}
	}
}
