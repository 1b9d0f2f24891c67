#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ItemAutoBuild")]
	public class PFItemAutoBuild : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordID;
		private Binary _ChangeCtr;
		private double _QuantityBuilt;
		private int _BuiltInventoriedItemId;
		private EntityRef<PFInventoriedItem> _InventoriedItem;
		private EntitySet<PFItemAutoBuildLine> _ItemAutoBuildLine;

		public PFItemAutoBuild()
		{
			this._InventoriedItem = default(EntityRef<PFInventoriedItem>);
			this._ItemAutoBuildLine = new EntitySet<PFItemAutoBuildLine>(new Action<PFItemAutoBuildLine>(this.attach_ItemAutoBuildLine), new Action<PFItemAutoBuildLine>(this.detach_ItemAutoBuildLine));
		}

		#region Events Definitions
	    [field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QuantityBuilt", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public double QuantityBuilt
		{
			get
			{
				return this._QuantityBuilt;
			}
			set
			{
				if ((this._QuantityBuilt != value))
				{
					this.SendPropertyChanging();
					this._QuantityBuilt = value;
					this.SendPropertyChanged("QuantityBuilt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuiltInventoriedItemId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int BuiltInventoriedItemId
		{
			get
			{
				return this._BuiltInventoriedItemId;
			}
			set
			{
				if ((this._BuiltInventoriedItemId != value))
				{
					if (this._InventoriedItem.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._BuiltInventoriedItemId = value;
					this.SendPropertyChanged("BuiltInventoriedItemId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ItemAutoBuild_InventoriedItem", Storage="_InventoriedItem", ThisKey="BuiltInventoriedItemId", OtherKey="RecordID", IsForeignKey=true)]
		public PFInventoriedItem InventoriedItem
		{
			get
			{
				return this._InventoriedItem.Entity;
			}
			set
			{
				PFInventoriedItem previousValue = this._InventoriedItem.Entity;
				if (((previousValue != value) 
							|| (this._InventoriedItem.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._InventoriedItem.Entity = null;
						previousValue.ItemAutoBuild.Remove(this);
					}
					this._InventoriedItem.Entity = value;
					if ((value != null))
					{
						value.ItemAutoBuild.Add(this);
						this._BuiltInventoriedItemId = value.RecordID;
					}
					else
					{
						this._BuiltInventoriedItemId = default(int);
					}
					this.SendPropertyChanged("InventoriedItem");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ItemAutoBuildLine_ItemAutoBuild", Storage="_ItemAutoBuildLine", ThisKey="RecordID", OtherKey="BuiltItemId", DeleteRule="NO ACTION")]
		public EntitySet<PFItemAutoBuildLine> ItemAutoBuildLine
		{
			get
			{
				return this._ItemAutoBuildLine;
			}
			set
			{
				this._ItemAutoBuildLine.Assign(value);
			}
		}
		#endregion
		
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

        #region Attachment handlers
		private void attach_ItemAutoBuildLine(PFItemAutoBuildLine entity)
		{
			this.SendPropertyChanging();
			entity.ItemAutoBuild = this;
		}
		
		private void detach_ItemAutoBuildLine(PFItemAutoBuildLine entity)
		{
			this.SendPropertyChanging();
			entity.ItemAutoBuild = null;
		}
        #endregion
	}
	
	[Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ItemAutoBuildLine")]
	public class PFItemAutoBuildLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private double _ComponentQuantity;
		
		private int _ComponentInventoriedItemId;
		
		private int _BuiltItemId;
		
		private EntityRef<PFInventoriedItem> _InventoriedItem;
		
		private EntityRef<PFItemAutoBuild> _ItemAutoBuild;
		
		public PFItemAutoBuildLine()
		{
			this._InventoriedItem = default(EntityRef<PFInventoriedItem>);
			this._ItemAutoBuild = default(EntityRef<PFItemAutoBuild>);
		}
		
		#region Events Definitions
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ComponentQuantity", DbType="Float NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public double ComponentQuantity
		{
			get
			{
				return this._ComponentQuantity;
			}
			set
			{
				if ((this._ComponentQuantity != value))
				{
					this.SendPropertyChanging();
					this._ComponentQuantity = value;
					this.SendPropertyChanged("ComponentQuantity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ComponentInventoriedItemId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ComponentInventoriedItemId
		{
			get
			{
				return this._ComponentInventoriedItemId;
			}
			set
			{
				if ((this._ComponentInventoriedItemId != value))
				{
					if (this._InventoriedItem.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ComponentInventoriedItemId = value;
					this.SendPropertyChanged("ComponentInventoriedItemId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuiltItemId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int BuiltItemId
		{
			get
			{
				return this._BuiltItemId;
			}
			set
			{
				if ((this._BuiltItemId != value))
				{
					if (this._ItemAutoBuild.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._BuiltItemId = value;
					this.SendPropertyChanged("BuiltItemId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ItemAutoBuildLine_InventoriedItem", Storage="_InventoriedItem", ThisKey="ComponentInventoriedItemId", OtherKey="RecordID", IsForeignKey=true)]
		public PFInventoriedItem InventoriedItem
		{
			get
			{
				return this._InventoriedItem.Entity;
			}
			set
			{
				PFInventoriedItem previousValue = this._InventoriedItem.Entity;
				if (((previousValue != value) 
							|| (this._InventoriedItem.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._InventoriedItem.Entity = null;
						previousValue.ItemAutoBuildLine.Remove(this);
					}
					this._InventoriedItem.Entity = value;
					if ((value != null))
					{
						value.ItemAutoBuildLine.Add(this);
						this._ComponentInventoriedItemId = value.RecordID;
					}
					else
					{
						this._ComponentInventoriedItemId = default(int);
					}
					this.SendPropertyChanged("InventoriedItem");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ItemAutoBuildLine_ItemAutoBuild", Storage="_ItemAutoBuild", ThisKey="BuiltItemId", OtherKey="RecordID", IsForeignKey=true)]
		public PFItemAutoBuild ItemAutoBuild
		{
			get
			{
				return this._ItemAutoBuild.Entity;
			}
			set
			{
				PFItemAutoBuild previousValue = this._ItemAutoBuild.Entity;
				if (((previousValue != value) 
							|| (this._ItemAutoBuild.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ItemAutoBuild.Entity = null;
						previousValue.ItemAutoBuildLine.Remove(this);
					}
					this._ItemAutoBuild.Entity = value;
					if ((value != null))
					{
						value.ItemAutoBuildLine.Add(this);
						this._BuiltItemId = value.RecordID;
					}
					else
					{
						this._BuiltItemId = default(int);
					}
					this.SendPropertyChanged("ItemAutoBuild");
				}
			}
		}
		#endregion
		
		#region Change Methods

		protected virtual void SendPropertyChanging()
		{
			if (this.PropertyChanging != null)
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}
	
	[Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="ItemCustomFieldValue")]
	public class PFItemCustomFieldValue : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private string _Value;
		
		private System.Nullable<int> _FieldIndex;
		
		private int _ItemId;
		
		private EntityRef<PFItem> _Item;
		
		public PFItemCustomFieldValue()
		{
			this._Item = default(EntityRef<PFItem>);
		}
		
		#region Events Definitions
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Value", DbType="NVarChar(255) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string Value
		{
			get
			{
				return this._Value;
			}
			set
			{
				if ((this._Value != value))
				{
					this.SendPropertyChanging();
					this._Value = value;
					this.SendPropertyChanged("Value");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FieldIndex", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> FieldIndex
		{
			get
			{
				return this._FieldIndex;
			}
			set
			{
				if ((this._FieldIndex != value))
				{
					this.SendPropertyChanging();
					this._FieldIndex = value;
					this.SendPropertyChanged("FieldIndex");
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_ItemCustomFieldValue_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
		public PFItem Item
		{
			get
			{
				return this._Item.Entity;
			}
			set
			{
				PFItem previousValue = this._Item.Entity;
				if (((previousValue != value) 
							|| (this._Item.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Item.Entity = null;
						previousValue.ItemCustomFieldValue.Remove(this);
					}
					this._Item.Entity = value;
					if ((value != null))
					{
						value.ItemCustomFieldValue.Add(this);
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
		#endregion
		
		#region Change Methods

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
		#endregion
	}
}
#pragma warning restore 1591
