/*
 * A LINQ to SQL entity for the NonFinancialInventoryEventLine table, serving as the root of a
 * small class hierarchy. The integer Type column chooses the class a row is loaded as. The class
 * raises its own changing and changed notifications and keeps its references to item, job,
 * location and parent event in step with their integer key columns. A rowversion column carries
 * the optimistic concurrency check, and every other column opts out of update checks. Setting a
 * reference updates both the owner's collection and the key; setting a key directly is allowed
 * only while its reference is unused.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	/// <summary>
	/// On load, Type 1 gives this class, 2 gives PInventoryAdjustQuantityEventLine and 3 gives
	/// PInventoryMoveEventLine. Any other code falls back to this class because it is marked
	/// IsDefault.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="NonFinancialInventoryEventLine")]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="1", Type=typeof(PNonFinancialInventoryEventLine), IsDefault=true)]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="2", Type=typeof(PInventoryAdjustQuantityEventLine))]
	[global::System.Data.Linq.Mapping.InheritanceMappingAttribute(Code="3", Type=typeof(PInventoryMoveEventLine))]
	[Serializable]
	public class PNonFinancialInventoryEventLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
        /// <summary>
        /// A single shared args object with an empty property name is reused for every changing
        /// notification, so listeners cannot tell which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Protected, so derived line classes can reach the key directly without raising
		/// notifications.
		/// </summary>
		protected int _RecordID;
		
		/// <summary>
		/// Rowversion bytes written by the database and used as the concurrency token.
		/// </summary>
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		/// <summary>
		/// Non-nullable, so a line not yet tied to an event holds 0.
		/// </summary>
		private int _NonFinancialInventoryEventId;
		
		private int _ItemId;
		
		private global::System.Nullable<int> _LocationId;
		
		private global::System.Nullable<int> _JobId;
		
		private string _Memo;
		
		private global::System.Nullable<decimal> _UnitCount;

		/// <summary>
		/// Holds the discriminator code mapped above.
		/// </summary>
		private int _Type;
		
		private EntityRef<PItem> _Item;
		
		private EntityRef<PJob> _Job;
		
		private EntityRef<PLocation> _Location;
		
		private EntityRef<PNonFinancialInventoryEvent> _NonFinancialInventoryEvent;

        /// <summary>
        /// Starts every reference empty, so the key setters accept direct ids until a reference is
        /// loaded or assigned.
        /// </summary>
        public PNonFinancialInventoryEventLine()
		{
			this._Item = default(EntityRef<PItem>);
			this._Job = default(EntityRef<PJob>);
			this._Location = default(EntityRef<PLocation>);
			this._NonFinancialInventoryEvent = default(EntityRef<PNonFinancialInventoryEvent>);
		}

        /// <summary>
        /// The database generates this IDENTITY key. AutoSync.OnInsert copies it back after insert,
        /// so it reads 0 on a new object until then.
        /// </summary>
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
		
		/// <summary>
		/// IsVersion makes this the value compared on update and delete. AutoSync.Always refreshes
		/// it after every insert and update, so the next update compares against the current row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NonFinancialInventoryEventId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int NonFinancialInventoryEventId
		{
			get
			{
				return this._NonFinancialInventoryEventId;
			}
			set
			{
				if ((this._NonFinancialInventoryEventId != value))
				{
					// Once the parent event reference is loaded or assigned, changing the raw id
					// would contradict it, so the setter throws. Assign NonFinancialInventoryEvent
					// instead.
					if (this._NonFinancialInventoryEvent.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._NonFinancialInventoryEventId = value;
					this.SendPropertyChanged("NonFinancialInventoryEventId");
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
					// Same rule for Item. Because the column is NOT NULL, an unset key is 0, not
					// null.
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LocationId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<int> LocationId
		{
			get
			{
				return this._LocationId;
			}
			set
			{
				if ((this._LocationId != value))
				{
					// Same rule for Location.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public global::System.Nullable<int> JobId
		{
			get
			{
				return this._JobId;
			}
			set
			{
				if ((this._JobId != value))
				{
					// Same rule for Job.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Memo", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string Memo
		{
			get
			{
				return this._Memo;
			}
			set
			{
				// A plain string comparison decides whether anything changed. The NVarChar(255)
				// length is not checked here.
				if ((this._Memo != value))
				{
					this.SendPropertyChanging();
					this._Memo = value;
					this.SendPropertyChanged("Memo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UnitCount", DbType="Decimal(19,6)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> UnitCount
		{
			get
			{
				return this._UnitCount;
			}
			set
			{
				if ((this._UnitCount != value))
				{
					if (value.HasValue)
					{
						try
						{
							// Same fit check as elsewhere. The converted result is discarded, and
							// a value needing more than 13 integer digits makes the call throw,
							// which is then wrapped as SqlDatatypeOverflow.
							System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
						}
						catch (Exception ex)
						{
							throw new HuxleyDataException(ExceptionCodes.SqlDatatypeOverflow, ex);
						}
					}

					this.SendPropertyChanging();
					this._UnitCount = value;
					this.SendPropertyChanged("UnitCount");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Type", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never, IsDiscriminator=true)]
		public int Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				// Changing Type only changes the stored code. The object stays the class it was
				// created or loaded as.
				if ((this._Type != value))
				{
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_NonFinancialInventoryEventLine_Item", Storage="_Item", ThisKey="ItemId", OtherKey="RecordID", IsForeignKey=true)]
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
					// The previous item is unlinked first, with the reference cleared before
					// Remove, so any back-reference update triggered by the collection finds it
					// already null.
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Item.Entity = null;
						previousValue.NonFinancialInventoryEventLine.Remove(this);
					}
					this._Item.Entity = value;
					if ((value != null))
					{
						// The line is added to the new item's collection, and the item's RecordID
						// is written to the backing field, because the ItemId setter would now
						// throw.
						value.NonFinancialInventoryEventLine.Add(this);
						this._ItemId = value.RecordID;
					}
					else
					{
						// ItemId is a non-nullable int, so removing the item leaves 0 in the key
						// rather than null.
						this._ItemId = default(int);
					}
					this.SendPropertyChanged("Item");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_NonFinancialInventoryEventLine_Job", Storage="_Job", ThisKey="JobId", OtherKey="RecordID", IsForeignKey=true)]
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
						previousValue.NonFinancialInventoryEventLine.Remove(this);
					}
					this._Job.Entity = value;
					if ((value != null))
					{
						// Links to the new job and copies its RecordID into the backing field.
						value.NonFinancialInventoryEventLine.Add(this);
						this._JobId = value.RecordID;
					}
					else
					{
						// JobId is nullable, so clearing the job sets the key to null.
						this._JobId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Job");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_NonFinancialInventoryEventLine_Location", Storage="_Location", ThisKey="LocationId", OtherKey="RecordID", IsForeignKey=true)]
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
						previousValue.NonFinancialInventoryEventLine.Remove(this);
					}
					this._Location.Entity = value;
					if ((value != null))
					{
						// Links to the new location and copies its RecordID into the backing
						// field.
						value.NonFinancialInventoryEventLine.Add(this);
						this._LocationId = value.RecordID;
					}
					else
					{
						// LocationId is nullable, so clearing the location sets the key to null.
						this._LocationId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Location");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_NonFinancialInventoryEventLine_NonFinancialInventoryEvent", Storage="_NonFinancialInventoryEvent", ThisKey="NonFinancialInventoryEventId", OtherKey="RecordID", IsForeignKey=true)]
		public PNonFinancialInventoryEvent NonFinancialInventoryEvent
		{
			get
			{
				return this._NonFinancialInventoryEvent.Entity;
			}
			set
			{
				PNonFinancialInventoryEvent previousValue = this._NonFinancialInventoryEvent.Entity;
				if (((previousValue != value) 
							|| (this._NonFinancialInventoryEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._NonFinancialInventoryEvent.Entity = null;
						previousValue.NonFinancialInventoryEventLine.Remove(this);
					}
					this._NonFinancialInventoryEvent.Entity = value;
					if ((value != null))
					{
						// Links to the new parent event and copies its RecordID into the
						// non-nullable key.
						value.NonFinancialInventoryEventLine.Add(this);
						this._NonFinancialInventoryEventId = value.RecordID;
					}
					else
					{
						// With no parent event, the non-nullable key falls back to 0.
						this._NonFinancialInventoryEventId = default(int);
					}
					this.SendPropertyChanged("NonFinancialInventoryEvent");
				}
			}
		}

		/// <summary>
		/// The backing delegate is excluded from serialization, so subscribers are not serialized
		/// with the line. A deserialized line starts with no handlers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before every write, always with the shared empty-name args. It is virtual so
		/// derived classes can change how notifications are raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
            if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing notification, this creates new args for each call that carry the
		/// property's name.
		/// </summary>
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
