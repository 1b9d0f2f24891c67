/*
 * Maps a CustomListValue row to a LINQ to SQL entity that belongs to one PCustomList and is the
 * parent of card, inventory and pay-run value sets. Each property change raises PropertyChanging,
 * with the shared empty-name args, before the field is written and PropertyChanged after. The
 * CustomList setter keeps both sides of the parent link in step. It removes this value from the
 * old list's CustomListValue set, adds it to the new one and copies the parent's RecordID into
 * CustomListRecordId. Each child EntitySet calls back into its attach or detach method, which sets
 * or clears that child's CustomListValue reference.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data;
	using System;
	using System.ComponentModel;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Collections.Generic;

	[Serializable()]
	[Table(Name="CustomListValue")]
	public class PCustomListValue : IPresentationTable, INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private int _CustomListRecordId;
		
		private string _Value;
		
		private EntityRef<PCustomList> _CustomList;
		
		private EntitySet<PCardCustomListValue> _CardCustomListValue;
		
		private EntitySet<PInventoryCustomListValue> _InventoryCustomListValue;
		
		private EntitySet<PPayRunCustomListValue> _PayRunCustomListValue;

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		public PCustomListValue()
		{
			// Starts with no parent loaded or assigned, which is what allows CustomListRecordId to
			// be set directly until CustomList is used.
			this._CustomList = default(EntityRef<PCustomList>);
			this._CardCustomListValue = new EntitySet<PCardCustomListValue>(new Action<PCardCustomListValue>(this.attach_CardCustomListValue), new Action<PCardCustomListValue>(this.detach_CardCustomListValue));
			this._InventoryCustomListValue = new EntitySet<PInventoryCustomListValue>(new Action<PInventoryCustomListValue>(this.attach_InventoryCustomListValue), new Action<PInventoryCustomListValue>(this.detach_InventoryCustomListValue));
			this._PayRunCustomListValue = new EntitySet<PPayRunCustomListValue>(new Action<PPayRunCustomListValue>(this.attach_PayRunCustomListValue), new Action<PPayRunCustomListValue>(this.detach_PayRunCustomListValue));
		}

		[Column(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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
		
		[Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsVersion=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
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
		
		[Column(Storage="_CustomListRecordId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CustomListRecordId
		{
			get
			{
				return this._CustomListRecordId;
			}
			set
			{
				if ((this._CustomListRecordId != value))
				{
					// Once the CustomList reference is loaded or assigned, the key may change only
					// through the CustomList setter, so key and reference cannot disagree; LINQ to
					// SQL's exception enforces this.
					if (this._CustomList.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CustomListRecordId = value;
					this.SendPropertyChanged("CustomListRecordId");
				}
			}
		}
		
		[Column(Storage="_Value", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
		
		[Association(Name="FK_CustomListValue_CustomList", Storage="_CustomList", ThisKey="CustomListRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PCustomList CustomList
		{
			get
			{
				return this._CustomList.Entity;
			}
			set
			{
				PCustomList previousValue = this._CustomList.Entity;
				// Also runs when the same value is assigned but the reference was never loaded or
				// assigned. Assigning null to a fresh entity therefore still marks the reference
				// as assigned and zeroes the key.
				if (((previousValue != value) 
							|| (this._CustomList.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove. A re-entrant assignment of null
						// from the old list's set then matches the already-null reference and does
						// nothing more.
						this._CustomList.Entity = null;
						previousValue.CustomListValue.Remove(this);
					}
					this._CustomList.Entity = value;
					if ((value != null))
					{
						value.CustomListValue.Add(this);
						// Writes the field, not the CustomListRecordId property, because the
						// property would throw now that the reference is assigned. A list with
						// RecordID 7 sets the key to 7, and null resets it to 0.
						this._CustomListRecordId = value.RecordID;
					}
					else
					{
						this._CustomListRecordId = default(int);
					}
					this.SendPropertyChanged("CustomList");
				}
			}
		}
		
		[Association(Name="FK_CardCustomListValue_CustomListValue", Storage="_CardCustomListValue", ThisKey="RecordID", OtherKey="CustomListValueId", DeleteRule="NO ACTION")]
		public EntitySet<PCardCustomListValue> CardCustomListValue
		{
			get
			{
				return this._CardCustomListValue;
			}
			set
			{
				// Assign replaces the set's contents, running detach for each item removed and
				// attach for each item added.
				this._CardCustomListValue.Assign(value);
			}
		}
		
		[Association(Name="FK_InventoryCustomListValue_CustomListValue", Storage="_InventoryCustomListValue", ThisKey="RecordID", OtherKey="CustomListValueId", DeleteRule="NO ACTION")]
		public EntitySet<PInventoryCustomListValue> InventoryCustomListValue
		{
			get
			{
				return this._InventoryCustomListValue;
			}
			set
			{
				this._InventoryCustomListValue.Assign(value);
			}
		}
		
		[Association(Name="FK_PayRunCustomListValue_CustomListValue", Storage="_PayRunCustomListValue", ThisKey="RecordID", OtherKey="CustomListValueId", DeleteRule="NO ACTION")]
		public EntitySet<PPayRunCustomListValue> PayRunCustomListValue
		{
			get
			{
				return this._PayRunCustomListValue;
			}
			set
			{
				this._PayRunCustomListValue.Assign(value);
			}
		}

		#region INotifyPropertyChanging and INotifyPropertyChanged Members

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

		#endregion
		
		/// <summary>
		/// Runs when an item is added to CardCustomListValue. The inventory and pay-run pairs below
		/// follow the same pattern for their own sets.
		/// </summary>
		private void attach_CardCustomListValue(PCardCustomListValue entity)
		{
			this.SendPropertyChanging();
			entity.CustomListValue = this;
		}
		
		/// <summary>
		/// Runs on removal from CardCustomListValue and clears that child's back-reference after
		/// raising PropertyChanging here.
		/// </summary>
		private void detach_CardCustomListValue(PCardCustomListValue entity)
		{
			this.SendPropertyChanging();
			entity.CustomListValue = null;
		}
		
		private void attach_InventoryCustomListValue(PInventoryCustomListValue entity)
		{
			this.SendPropertyChanging();
			entity.CustomListValue = this;
		}
		
		private void detach_InventoryCustomListValue(PInventoryCustomListValue entity)
		{
			this.SendPropertyChanging();
			entity.CustomListValue = null;
		}
		
		private void attach_PayRunCustomListValue(PPayRunCustomListValue entity)
		{
			this.SendPropertyChanging();
			entity.CustomListValue = this;
		}
		
		private void detach_PayRunCustomListValue(PPayRunCustomListValue entity)
		{
			this.SendPropertyChanging();
			entity.CustomListValue = null;
		}
	}
}
