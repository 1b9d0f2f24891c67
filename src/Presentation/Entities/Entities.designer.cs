using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using VALNEVIK.Huxley.API;
namespace VALNEVIK.Huxley.Presentation.Entities
{
	[global::System.Serializable]
	public class PBuildItemEventLine : PBusinessEventLine
	{	
		#region Fields
		private System.Nullable<decimal> _UnitCount;
		private System.Nullable<decimal> _UnitAmount;
		private System.Nullable<decimal> _UnitAmountForeign;
		private System.Nullable<int> _ParentBusinessEventId;
		private System.Nullable<int> _ItemId;
		private System.Nullable<int> _LocationId;
		private EntityRef<PBuildItemEvent> _BuildItemEvent;
		private EntityRef<PLocation> _Location;
		private EntityRef<PItem> _Item;
		#endregion
		
		#region Constructors
		public PBuildItemEventLine()
		{
			this._BuildItemEvent = default(EntityRef<PBuildItemEvent>);
			this._Location = default(EntityRef<PLocation>);
			this._Item = default(EntityRef<PItem>);
		}
		#endregion
		
		#region Properties
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitCount", DbType="Decimal(19,6)")]
		public System.Nullable<decimal> UnitCount
		{
			get
			{
				return this._UnitCount;
			}
			set
			{
				if ((this._UnitCount != value))
				{try { if (value!=null) { System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale((decimal)value,19,6);} }
                  				catch(Exception oe)
				  {throw new HuxleyDataException(ExceptionCodes.SaveFailedPrecisionExceeded,oe);}
					this.SendPropertyChanging();
					this._UnitCount = value;
					this.SendPropertyChanged("UnitCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmount", DbType="Decimal(19,6)")]
		public System.Nullable<decimal> UnitAmount
		{
			get
			{
				return this._UnitAmount;
			}
			set
			{
				if ((this._UnitAmount != value))
				{try { if (value!=null) { System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale((decimal)value,19,6);} }
                  				catch(Exception oe)
				  {throw new HuxleyDataException(ExceptionCodes.SaveFailedPrecisionExceeded,oe);}
					this.SendPropertyChanging();
					this._UnitAmount = value;
					this.SendPropertyChanged("UnitAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitAmountForeign", DbType="Decimal(19,6)")]
		public System.Nullable<decimal> UnitAmountForeign
		{
			get
			{
				return this._UnitAmountForeign;
			}
			set
			{
				if ((this._UnitAmountForeign != value))
				{try { if (value!=null) { System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale((decimal)value,19,6);} }
                  				catch(Exception oe)
				  {throw new HuxleyDataException(ExceptionCodes.SaveFailedPrecisionExceeded,oe);}
					this.SendPropertyChanging();
					this._UnitAmountForeign = value;
					this.SendPropertyChanged("UnitAmountForeign");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParentBusinessEventId", DbType="Int")]
		public System.Nullable<int> ParentBusinessEventId
		{
			get
			{
				return this._ParentBusinessEventId;
			}
			set
			{
				if ((this._ParentBusinessEventId != value))
				{
					if (this._BuildItemEvent.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ParentBusinessEventId = value;
					this.SendPropertyChanged("ParentBusinessEventId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemId", DbType="Int")]
		public System.Nullable<int> ItemId
		{
			get
			{
				return this._ItemId;
			}
			set
			{
				if ((this._ItemId != value))
				{
					if (this._Item.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ItemId = value;
					this.SendPropertyChanged("ItemId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LocationId", DbType="Int")]
		public System.Nullable<int> LocationId
		{
			get
			{
				return this._LocationId;
			}
			set
			{
				if ((this._LocationId != value))
				{
					if (this._Location.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._LocationId = value;
					this.SendPropertyChanged("LocationId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_BusinessEvent", Storage="_BuildItemEvent", ThisKey="ParentBusinessEventId", OtherKey="RecordID", IsForeignKey=true)]
		public PBuildItemEvent BuildItemEvent
		{
			get
			{
				return this._BuildItemEvent.Entity;
			}
			set
			{
				PBuildItemEvent previousValue = this._BuildItemEvent.Entity;
				if (((previousValue != value) 
							|| (this._BuildItemEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._BuildItemEvent.Entity = null;
						previousValue.BuildEventLine.Remove(this);
					}
					this._BuildItemEvent.Entity = value;
					if ((value != null))
					{
						value.BuildEventLine.Add(this);
						this._ParentBusinessEventId = value.RecordID;
					}
					else
					{
						this._ParentBusinessEventId = default(Nullable<int>);
					}
					this.SendPropertyChanged("BuildItemEvent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_Location", Storage="_Location", ThisKey="LocationId", OtherKey="RecordID", IsForeignKey=true)]
		public PLocation Location
		{
			get
			{
				return this._Location.Entity;
			}
			set
			{
				PLocation previousValue = this._Location.Entity;
				if (((previousValue != value) 
							|| (this._Location.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Location.Entity = null;
						previousValue.BuildItemEventLines.Remove(this);
					}
					this._Location.Entity = value;
					if ((value != null))
					{
						value.BuildItemEventLines.Add(this);
						this._LocationId = value.RecordID;
					}
					else
					{
						this._LocationId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Location");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLine_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
		public PItem Item
		{
			get
			{
				return this._Item.Entity;
			}
			set
			{
				PItem previousValue = this._Item.Entity;
				if (((previousValue != value) 
							|| (this._Item.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Item.Entity = null;
						previousValue.BuildItemEventLine.Remove(this);
					}
					this._Item.Entity = value;
					if ((value != null))
					{
						value.BuildItemEventLine.Add(this);
						this._ItemId = value.RecordID;
					}
					else
					{
						this._ItemId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Item");
				}
			}
		}
		#endregion
	}
	
	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="1", Type=typeof(PBusinessEventLineTemplate), IsDefault=true)]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="10", Type=typeof(PPurchaseEventLineTemplateBase))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="11", Type=typeof(PPurchaseEventLineTemplate))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="13", Type=typeof(PPurchaseEventItemLineTemplate))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="15", Type=typeof(PPurchaseEventSubTotalLineTemplate))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="14", Type=typeof(PPurchaseEventHeaderLineTemplate))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="16", Type=typeof(PPurchaseEventFreightLineTemplate))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="30", Type=typeof(PTransferMoneyEventLineTemplate))]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="BusinessEventLineTemplate")]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="2", Type=typeof(PGeneralAccountingEventLineTemplate))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="3", Type=typeof(PCashReceiptEventLineTemplateBase))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="4", Type=typeof(PCashPaymentEventLineTemplateBase))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="5", Type=typeof(PCashReceiptEventFinanceChargeLineTemplate))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="6", Type=typeof(PCashReceiptEventLineTemplate))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="7", Type=typeof(PCashPaymentEventFinanceChargeLineTemplate))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="8", Type=typeof(PCashPaymentEventLineTemplate))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="9", Type=typeof(PSaleEventLineTemplateBase))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="17", Type=typeof(PSaleEventLineTemplate))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="18", Type=typeof(PSaleEventTimeBillingLineTemplate))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="19", Type=typeof(PSaleEventItemLineTemplate))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="20", Type=typeof(PSaleEventHeaderLineTemplate))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="21", Type=typeof(PSaleEventSubTotalLineTemplate))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="22", Type=typeof(PSaleEventFreightLineTemplate))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="23", Type=typeof(PBuildItemEventLineTemplate))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="24", Type=typeof(PInventoryAdjustmentEventLineTemplate))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="25", Type=typeof(PReceiveItemEventLineTemplate))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="26", Type=typeof(PSaleEventMiscellaneousLineTemplate))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="27", Type=typeof(PPurchaseEventMiscellaneousLineTemplate))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="28", Type=typeof(PSaleEventProfessionalLineTemplate))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="29", Type=typeof(PPurchaseEventProfessionalLineTemplate))]
	public class PBusinessEventLineTemplate : INotifyPropertyChanging, INotifyPropertyChanged
	{	
		#region Fields
		protected int _RecordID;
		private Binary _ChangeCtr;
		private int _Type;
		private System.Nullable<int> _AccountId;
		private System.Nullable<decimal> _Amount;
		private System.Nullable<decimal> _AmountForeign;
		private System.Nullable<int> _JobId;
		private string _Description;
		private System.Nullable<int> _TaxCodeId;
		private System.Nullable<int> _SessionId;
		private System.Nullable<int> _ForeignCurrencyId;
		private System.Nullable<System.DateTime> _Date;
		private int _LineNumber;
		private EntityRef<PAccount> _Account;
		private EntityRef<PJob> _Job;
		private EntityRef<PTaxCode> _TaxCode;
		#endregion
		
		#region Constructors
		public PBusinessEventLineTemplate()
		{
			this._Account = default(EntityRef<PAccount>);
			this._Job = default(EntityRef<PJob>);
			this._TaxCode = default(EntityRef<PTaxCode>);
		}
		#endregion
		
		#region Properties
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
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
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
				{try { if (value!=null) { System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale((decimal)value,19,6);} }
                  				catch(Exception oe)
				  {throw new HuxleyDataException(ExceptionCodes.SaveFailedPrecisionExceeded,oe);}
					this.SendPropertyChanging();
					this._Amount = value;
					this.SendPropertyChanged("Amount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountForeign", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> AmountForeign
		{
			get
			{
				return this._AmountForeign;
			}
			set
			{
				if ((this._AmountForeign != value))
				{try { if (value!=null) { System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale((decimal)value,19,6);} }
                  				catch(Exception oe)
				  {throw new HuxleyDataException(ExceptionCodes.SaveFailedPrecisionExceeded,oe);}
					this.SendPropertyChanging();
					this._AmountForeign = value;
					this.SendPropertyChanged("AmountForeign");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._JobId = value;
					this.SendPropertyChanged("JobId");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxCodeId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> TaxCodeId
		{
			get
			{
				return this._TaxCodeId;
			}
			set
			{
				if ((this._TaxCodeId != value))
				{
					if (this._TaxCode.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._TaxCodeId = value;
					this.SendPropertyChanged("TaxCodeId");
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
					this.SendPropertyChanging();
					this._SessionId = value;
					this.SendPropertyChanged("SessionId");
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
					this.SendPropertyChanging();
					this._ForeignCurrencyId = value;
					this.SendPropertyChanged("ForeignCurrencyId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Date", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> Date
		{
			get
			{
				return this._Date;
			}
			set
			{
				if ((this._Date != value))
				{
					if(value!=null)
					    if(value.Value.CompareTo((System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue)==-1 || value.Value.CompareTo((System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)==1)
						  {throw new HuxleyDataException(ExceptionCodes.SaveFailedPrecisionExceeded,"Invalid Date",value);}
					this.SendPropertyChanging();
					this._Date = value;
					this.SendPropertyChanged("Date");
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLineTemplate_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PAccount previousValue = this._Account.Entity;
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Account.Entity = null;
						previousValue.BusinessEventLineTemplate.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.BusinessEventLineTemplate.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLineTemplate_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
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
						previousValue.BusinessEventLineTemplate.Remove(this);
					}
					this._Job.Entity = value;
					if ((value != null))
					{
						value.BusinessEventLineTemplate.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BusinessEventLineTemplate_TaxCode", Storage="_TaxCode", ThisKey="TaxCodeId", OtherKey="RecordID", IsForeignKey=true)]
		public PTaxCode TaxCode
		{
			get
			{
				return this._TaxCode.Entity;
			}
			set
			{
				PTaxCode previousValue = this._TaxCode.Entity;
				if (((previousValue != value) 
							|| (this._TaxCode.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._TaxCode.Entity = null;
						previousValue.BusinessEventLineTemplate.Remove(this);
					}
					this._TaxCode.Entity = value;
					if ((value != null))
					{
						value.BusinessEventLineTemplate.Add(this);
						this._TaxCodeId = value.RecordID;
					}
					else
					{
						this._TaxCodeId = default(Nullable<int>);
					}
					this.SendPropertyChanged("TaxCode");
				}
			}
		}
		#endregion

				#region INotifyPropertyChanging Members

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
						protected virtual void SendPropertyChanging() 
		{ 
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		#endregion
				
		#region INotifyPropertyChanged Members

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
                protected virtual void SendPropertyChanged(String propertyName) 
		{ 
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion

				
	}
}
#pragma warning restore 1591
