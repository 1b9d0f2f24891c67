/*
 * Maps one row of the SuperPortalEventLineInfo table for LINQ to SQL: a batch line id, status text
 * and code, and two foreign keys, one to a PFBusinessEventLine and one to the parent
 * PFSuperPortalEventInfo. Each foreign key has both an ID column and an EntityRef, and the setters
 * keep the two matched. The reference setter copies the target's RecordID into the ID. The ID
 * setter refuses a change once the reference holds a value. Setting a reference also moves this
 * line out of the old target's collection and into the new one's, so the collection and the
 * reference describe the same link.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
    using System;
    using System.Data.Linq;
	using System.Data.Linq.Mapping;
    using System.ComponentModel;

    #pragma warning disable 1591

	[global::System.Data.Linq.Mapping.TableAttribute(Name="SuperPortalEventLineInfo")]
	[System.SerializableAttribute()]
	public class PFSuperPortalEventLineInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance serves every setter; its empty property name tells listeners only that the
		/// object is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		private string _SuperBatchLineId;
		
		private string _Status;
		
		private int _StatusCode;
		
		private int _BusinessEventLineId;
		
		private int _SuperPortalEventInfoId;
		
		private EntityRef<PFBusinessEventLine> _BusinessEventLine;
		
		private EntityRef<PFSuperPortalEventInfo> _SuperPortalEventInfo;

		public PFSuperPortalEventLineInfo()
		{
			this._BusinessEventLine = default(EntityRef<PFBusinessEventLine>);
			// Both references start with no loaded or assigned value, so both ID columns can be
			// set directly until their references are used.
			this._SuperPortalEventInfo = default(EntityRef<PFSuperPortalEventInfo>);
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
		
		/// <summary>
		/// AutoSync.Always reads the database-written row version back after every insert and
		/// update. It is the only column checked for update conflicts, because every other column
		/// here has UpdateCheck.Never.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SuperBatchLineId", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
		public string SuperBatchLineId
		{
			get
			{
				return this._SuperBatchLineId;
			}
			set
			{
				if ((this._SuperBatchLineId != value))
				{
					this.SendPropertyChanging();
					this._SuperBatchLineId = value;
					this.SendPropertyChanged("SuperBatchLineId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
		public string Status
		{
			get
			{
				return this._Status;
			}
			set
			{
				if ((this._Status != value))
				{
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusCode", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int StatusCode
		{
			get
			{
				return this._StatusCode;
			}
			set
			{
				if ((this._StatusCode != value))
				{
					this.SendPropertyChanging();
					this._StatusCode = value;
					this.SendPropertyChanged("StatusCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BusinessEventLineId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int BusinessEventLineId
		{
			get
			{
				return this._BusinessEventLineId;
			}
			set
			{
				if ((this._BusinessEventLineId != value))
				{
					// This keeps BusinessEventLineId from pointing at a different row than the
					// BusinessEventLine already held in the reference.
					if (this._BusinessEventLine.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._BusinessEventLineId = value;
					this.SendPropertyChanged("BusinessEventLineId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SuperPortalEventInfoId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int SuperPortalEventInfoId
		{
			get
			{
				return this._SuperPortalEventInfoId;
			}
			set
			{
				if ((this._SuperPortalEventInfoId != value))
				{
					// The same rule applies to the parent key: once SuperPortalEventInfo is loaded
					// or assigned, the ID can only change through that reference.
					if (this._SuperPortalEventInfo.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._SuperPortalEventInfoId = value;
					this.SendPropertyChanged("SuperPortalEventInfoId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SuperPortalEventLineInfo_BusinessEventLine", Storage="_BusinessEventLine", ThisKey="BusinessEventLineId", OtherKey="RecordID", IsForeignKey=true)]
		public PFBusinessEventLine BusinessEventLine
		{
			get
			{
				return this._BusinessEventLine.Entity;
			}
			set
			{
				PFBusinessEventLine previousValue = this._BusinessEventLine.Entity;
				// With an unloaded reference, even assigning null passes this test, so the
				// reference becomes marked as assigned.
				if (((previousValue != value) 
							|| (this._BusinessEventLine.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._BusinessEventLine.Entity = null;
						previousValue.SuperPortalEventLineInfo.Remove(this);
					}
					this._BusinessEventLine.Entity = value;
					if ((value != null))
					{
						value.SuperPortalEventLineInfo.Add(this);
						this._BusinessEventLineId = value.RecordID;
					}
					else
					{
						// With no business event line set, the ID is reset to 0.
						this._BusinessEventLineId = default(int);
					}
					this.SendPropertyChanged("BusinessEventLine");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SuperPortalEventLineInfo_SuperPortalEventInfo", Storage="_SuperPortalEventInfo", ThisKey="SuperPortalEventInfoId", OtherKey="RecordID", IsForeignKey=true)]
		public PFSuperPortalEventInfo SuperPortalEventInfo
		{
			get
			{
				return this._SuperPortalEventInfo.Entity;
			}
			set
			{
				PFSuperPortalEventInfo previousValue = this._SuperPortalEventInfo.Entity;
				// Example: moving a line from parent A to parent B removes it from A's
				// SuperPortalEventLineInfo, adds it to B's, and sets SuperPortalEventInfoId to
				// B.RecordID. That ID is 0 if B has not been inserted yet.
				if (((previousValue != value) 
							|| (this._SuperPortalEventInfo.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the entity first matters because Remove calls A's
						// detach_SuperPortalEventLineInfo, which sets this property to null again.
						// With the entity already null and the reference marked as assigned, that
						// nested call passes neither test and returns at once.
						this._SuperPortalEventInfo.Entity = null;
						previousValue.SuperPortalEventLineInfo.Remove(this);
					}
					// Assigned before Add for the same reason: Add calls B's
					// attach_SuperPortalEventLineInfo, which assigns B back to this property. The
					// nested call then finds the previous value equal to the new one and stops.
					this._SuperPortalEventInfo.Entity = value;
					if ((value != null))
					{
						value.SuperPortalEventLineInfo.Add(this);
						this._SuperPortalEventInfoId = value.RecordID;
					}
					else
					{
						// With no parent, the ID falls back to 0.
						this._SuperPortalEventInfoId = default(int);
					}
					this.SendPropertyChanged("SuperPortalEventInfo");
				}
			}
		}

        /// <summary>
        /// The attribute targets the event's backing field, so the field is marked NonSerialized
        /// and handlers are left out when the entity is serialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Every setter calls this before storing a value, and PFSuperPortalEventInfo's attach and
		/// detach callbacks call its own copy, which is how a change tracker learns that an entity
		/// is about to be modified.
		/// </summary>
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
