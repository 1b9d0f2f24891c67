using System;
using System.Data.Linq;
using System.ComponentModel;
using System.Data.Linq.Mapping;
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	[Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="Action")]
	public class PFAction : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordID;
		private Binary _ChangeCtr;
		private short _Type;
		private string _Description;
		private bool _NotifyUser;
		private System.Nullable<bool> _UseNextSequenceNumber;
		private string _CustomNumber;
		private System.Nullable<int> _UserId;
		private System.Nullable<int> _EventTemplateId;
		private System.Nullable<int> _PurchaseOrderTemplateId;
		private System.Nullable<int> _PurchaseQuoteTemplateId;
		private System.Nullable<int> _SaleOrderTemplateId;
		private System.Nullable<int> _SaleQuoteTemplateId;		
		private EntityRef<PFUser> _User;
		private EntityRef<PFBusinessEventTemplate> _BusinessEventTemplate;
		private EntityRef<PFPurchaseOrderTemplate> _PurchaseOrderTemplate;
		private EntityRef<PFPurchaseQuoteTemplate> _PurchaseQuoteTemplate;
		private EntityRef<PFSaleOrderTemplate> _SaleOrderTemplate;
		private EntityRef<PFSaleQuoteTemplate> _SaleQuoteTemplate;
		private EntitySet<PFScheduleAction> _ScheduleAction;
		public PFAction()
		{
			this._User = default(EntityRef<PFUser>);
			this._BusinessEventTemplate = default(EntityRef<PFBusinessEventTemplate>);
			this._PurchaseOrderTemplate = default(EntityRef<PFPurchaseOrderTemplate>);
			this._PurchaseQuoteTemplate = default(EntityRef<PFPurchaseQuoteTemplate>);
			this._SaleOrderTemplate = default(EntityRef<PFSaleOrderTemplate>);
			this._SaleQuoteTemplate = default(EntityRef<PFSaleQuoteTemplate>);
			this._ScheduleAction = new EntitySet<PFScheduleAction>(new Action<PFScheduleAction>(this.attach_ScheduleAction), new Action<PFScheduleAction>(this.detach_ScheduleAction));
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="SmallInt NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public short Type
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NotifyUser", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool NotifyUser
		{
			get
			{
				return this._NotifyUser;
			}
			set
			{
				if ((this._NotifyUser != value))
				{
					this.SendPropertyChanging();
					this._NotifyUser = value;
					this.SendPropertyChanged("NotifyUser");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UseNextSequenceNumber", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<bool> UseNextSequenceNumber
		{
			get
			{
				return this._UseNextSequenceNumber;
			}
			set
			{
				if ((this._UseNextSequenceNumber != value))
				{
					this.SendPropertyChanging();
					this._UseNextSequenceNumber = value;
					this.SendPropertyChanged("UseNextSequenceNumber");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomNumber", DbType="NVarChar(8)", UpdateCheck=UpdateCheck.Never)]
		public string CustomNumber
		{
			get
			{
				return this._CustomNumber;
			}
			set
			{
				if ((this._CustomNumber != value))
				{
					this.SendPropertyChanging();
					this._CustomNumber = value;
					this.SendPropertyChanged("CustomNumber");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> UserId
		{
			get
			{
				return this._UserId;
			}
			set
			{
				if ((this._UserId != value))
				{
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EventTemplateId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> EventTemplateId
		{
			get
			{
				return this._EventTemplateId;
			}
			set
			{
				if ((this._EventTemplateId != value))
				{
					if (this._BusinessEventTemplate.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EventTemplateId = value;
					this.SendPropertyChanged("EventTemplateId");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurchaseOrderTemplateId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> PurchaseOrderTemplateId
		{
			get
			{
				return this._PurchaseOrderTemplateId;
			}
			set
			{
				if ((this._PurchaseOrderTemplateId != value))
				{
					if (this._PurchaseOrderTemplate.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PurchaseOrderTemplateId = value;
					this.SendPropertyChanged("PurchaseOrderTemplateId");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PurchaseQuoteTemplateId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> PurchaseQuoteTemplateId
		{
			get
			{
				return this._PurchaseQuoteTemplateId;
			}
			set
			{
				if ((this._PurchaseQuoteTemplateId != value))
				{
					if (this._PurchaseQuoteTemplate.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PurchaseQuoteTemplateId = value;
					this.SendPropertyChanged("PurchaseQuoteTemplateId");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaleOrderTemplateId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> SaleOrderTemplateId
		{
			get
			{
				return this._SaleOrderTemplateId;
			}
			set
			{
				if ((this._SaleOrderTemplateId != value))
				{
					if (this._SaleOrderTemplate.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SaleOrderTemplateId = value;
					this.SendPropertyChanged("SaleOrderTemplateId");
				}
			}
		}
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaleQuoteTemplateId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> SaleQuoteTemplateId
		{
			get
			{
				return this._SaleQuoteTemplateId;
			}
			set
			{
				if ((this._SaleQuoteTemplateId != value))
				{
					if (this._SaleQuoteTemplate.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SaleQuoteTemplateId = value;
					this.SendPropertyChanged("SaleQuoteTemplateId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Action_User", Storage="_User", ThisKey="UserId", OtherKey="RecordID", IsForeignKey=true)]
		public PFUser User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				PFUser previousValue = this._User.Entity;
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._User.Entity = null;
						previousValue.Action.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.Action.Add(this);
						this._UserId = value.RecordID;
					}
					else
					{
						this._UserId = default(Nullable<int>);
					}
					this.SendPropertyChanged("User");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Action_BusinessEventTemplate", Storage="_BusinessEventTemplate", ThisKey="EventTemplateId", OtherKey="RecordID", IsForeignKey=true)]
		public PFBusinessEventTemplate BusinessEventTemplate
		{
			get
			{
				return this._BusinessEventTemplate.Entity;
			}
			set
			{
				PFBusinessEventTemplate previousValue = this._BusinessEventTemplate.Entity;
				if (((previousValue != value) 
							|| (this._BusinessEventTemplate.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._BusinessEventTemplate.Entity = null;
						previousValue.Action.Remove(this);
					}
					this._BusinessEventTemplate.Entity = value;
					if ((value != null))
					{
						value.Action.Add(this);
						this._EventTemplateId = value.RecordID;
					}
					else
					{
						this._EventTemplateId = default(Nullable<int>);
					}
					this.SendPropertyChanged("BusinessEventTemplate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Action_PurchaseOrderTemplate", Storage="_PurchaseOrderTemplate", ThisKey="PurchaseOrderTemplateId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPurchaseOrderTemplate PurchaseOrderTemplate
		{
			get
			{
				return this._PurchaseOrderTemplate.Entity;
			}
			set
			{
				PFPurchaseOrderTemplate previousValue = this._PurchaseOrderTemplate.Entity;
				if (((previousValue != value) 
							|| (this._PurchaseOrderTemplate.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PurchaseOrderTemplate.Entity = null;
						previousValue.Action.Remove(this);
					}
					this._PurchaseOrderTemplate.Entity = value;
					if ((value != null))
					{
						value.Action.Add(this);
						this._PurchaseOrderTemplateId = value.RecordID;
					}
					else
					{
						this._PurchaseOrderTemplateId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PurchaseOrderTemplate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Action_PurchaseQuoteTemplate", Storage="_PurchaseQuoteTemplate", ThisKey="PurchaseQuoteTemplateId", OtherKey="RecordID", IsForeignKey=true)]
		public PFPurchaseQuoteTemplate PurchaseQuoteTemplate
		{
			get
			{
				return this._PurchaseQuoteTemplate.Entity;
			}
			set
			{
				PFPurchaseQuoteTemplate previousValue = this._PurchaseQuoteTemplate.Entity;
				if (((previousValue != value) 
							|| (this._PurchaseQuoteTemplate.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PurchaseQuoteTemplate.Entity = null;
						previousValue.Action.Remove(this);
					}
					this._PurchaseQuoteTemplate.Entity = value;
					if ((value != null))
					{
						value.Action.Add(this);
						this._PurchaseQuoteTemplateId = value.RecordID;
					}
					else
					{
						this._PurchaseQuoteTemplateId = default(Nullable<int>);
					}
					this.SendPropertyChanged("PurchaseQuoteTemplate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Action_SaleOrderTemplate", Storage="_SaleOrderTemplate", ThisKey="SaleOrderTemplateId", OtherKey="RecordID", IsForeignKey=true)]
		public PFSaleOrderTemplate SaleOrderTemplate
		{
			get
			{
				return this._SaleOrderTemplate.Entity;
			}
			set
			{
				PFSaleOrderTemplate previousValue = this._SaleOrderTemplate.Entity;
				if (((previousValue != value) 
							|| (this._SaleOrderTemplate.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._SaleOrderTemplate.Entity = null;
						previousValue.Action.Remove(this);
					}
					this._SaleOrderTemplate.Entity = value;
					if ((value != null))
					{
						value.Action.Add(this);
						this._SaleOrderTemplateId = value.RecordID;
					}
					else
					{
						this._SaleOrderTemplateId = default(Nullable<int>);
					}
					this.SendPropertyChanged("SaleOrderTemplate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Action_SaleQuoteTemplate", Storage="_SaleQuoteTemplate", ThisKey="SaleQuoteTemplateId", OtherKey="RecordID", IsForeignKey=true)]
		public PFSaleQuoteTemplate SaleQuoteTemplate
		{
			get
			{
				return this._SaleQuoteTemplate.Entity;
			}
			set
			{
				PFSaleQuoteTemplate previousValue = this._SaleQuoteTemplate.Entity;
				if (((previousValue != value) 
							|| (this._SaleQuoteTemplate.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._SaleQuoteTemplate.Entity = null;
						previousValue.Action.Remove(this);
					}
					this._SaleQuoteTemplate.Entity = value;
					if ((value != null))
					{
						value.Action.Add(this);
						this._SaleQuoteTemplateId = value.RecordID;
					}
					else
					{
						this._SaleQuoteTemplateId = default(Nullable<int>);
					}
					this.SendPropertyChanged("SaleQuoteTemplate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ScheduleAction_Action", Storage="_ScheduleAction", ThisKey="RecordID", OtherKey="ActionId", DeleteRule="NO ACTION")]
		public EntitySet<PFScheduleAction> ScheduleAction
		{
			get
			{
				return this._ScheduleAction;
			}
			set
			{
				this._ScheduleAction.Assign(value);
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
		
		private void attach_ScheduleAction(PFScheduleAction entity)
		{
			this.SendPropertyChanging();
			entity.Action = this;
		}
		
		private void detach_ScheduleAction(PFScheduleAction entity)
		{
			this.SendPropertyChanging();
			entity.Action = null;
		}
	}
}
