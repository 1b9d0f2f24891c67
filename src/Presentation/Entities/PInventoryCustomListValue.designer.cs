using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using SD.LLBLGen.Pro.ORMSupportClasses;
namespace VALNEVIK.Huxley.Presentation.Entities
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="InventoryCustomListValue")]
	[Serializable()]
	public class PInventoryCustomListValue : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private int _ItemId;
		
		private int _CustomListValueId;
		
		private EntityRef<PCustomListValue> _CustomListValue;
		
		private EntityRef<PItem> _Item;
		public PInventoryCustomListValue()
		{
			this._CustomListValue = default(EntityRef<PCustomListValue>);
			this._Item = default(EntityRef<PItem>);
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ItemId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ItemId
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomListValueId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CustomListValueId
		{
			get
			{
				return this._CustomListValueId;
			}
			set
			{
				if ((this._CustomListValueId != value))
				{
					if (this._CustomListValue.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CustomListValueId = value;
					this.SendPropertyChanged("CustomListValueId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_InventoryCustomListValue_CustomListValue", Storage="_CustomListValue", ThisKey="CustomListValueId", OtherKey="RecordID", IsForeignKey=true)]
		public PCustomListValue CustomListValue
		{
			get
			{
				return this._CustomListValue.Entity;
			}
			set
			{
				PCustomListValue previousValue = this._CustomListValue.Entity;
				if (((previousValue != value) 
							|| (this._CustomListValue.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._CustomListValue.Entity = null;
						previousValue.InventoryCustomListValue.Remove(this);
					}
					this._CustomListValue.Entity = value;
					if ((value != null))
					{
						value.InventoryCustomListValue.Add(this);
						this._CustomListValueId = value.RecordID;
					}
					else
					{
						this._CustomListValueId = default(int);
					}
					this.SendPropertyChanged("CustomListValue");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_InventoryCustomListValue_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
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
						previousValue.InventoryCustomListValue.Remove(this);
					}
					this._Item.Entity = value;
					if ((value != null))
					{
						value.InventoryCustomListValue.Add(this);
						this._ItemId = value.RecordID;
					}
					else
					{
						this._ItemId = default(int);
					}
					this.SendPropertyChanged("Item");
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
