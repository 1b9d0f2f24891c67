/*
 * Maps one row of the SuperPortalEventInfo table for LINQ to SQL: a batch id, status text and
 * code, an employee count, a link to a PFBusinessEvent, and the set of PFSuperPortalEventLineInfo
 * rows that point back at it. Each column setter first compares the new value with the stored one,
 * then raises PropertyChanging, stores the value and raises PropertyChanged, so a change tracker
 * sees every edit. The BusinessEvent reference and BusinessEventId are kept in step. The line
 * set's attach and detach callbacks set each line's back-reference, so editing the set and editing
 * a line's reference change the same link.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
    using System.ComponentModel;


    #pragma warning disable 1591

	[global::System.Data.Linq.Mapping.TableAttribute(Name="SuperPortalEventInfo")]
	[System.SerializableAttribute()]
	public class PFSuperPortalEventInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every instance and setter; its property name is empty, so PropertyChanging
		/// listeners learn only that something on this object is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private global::System.Data.Linq.Binary _ChangeCtr;
		
		private string _SuperBatchId;
		
		private string _Status;
		
		private int _StatusCode;
		
		private int _EmployeeCount;
		
		private int _BusinessEventId;
		
		private EntityRef<PFBusinessEvent> _BusinessEvent;

		private EntitySet<PFSuperPortalEventLineInfo> _SuperPortalEventLineInfo;

		public PFSuperPortalEventInfo()
		{
			// A default EntityRef has neither a loaded nor an assigned value, so BusinessEventId
			// can still be set directly until BusinessEvent is set or loaded.
			this._BusinessEvent = default(EntityRef<PFBusinessEvent>);
			this._SuperPortalEventLineInfo = new EntitySet<PFSuperPortalEventLineInfo>(new Action<PFSuperPortalEventLineInfo>(this.attach_SuperPortalEventLineInfo), new Action<PFSuperPortalEventLineInfo>(this.detach_SuperPortalEventLineInfo));
		}
		
		/// <summary>
		/// Identity key written by the database and read back after insert, so a new object holds 0
		/// until then.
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
		/// Row version written by the database on each insert and update and read back every time;
		/// every other column has UpdateCheck.Never, so this is the only value compared for update
		/// conflicts.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SuperBatchId", DbType="NVarChar(4000)", UpdateCheck=UpdateCheck.Never)]
		public string SuperBatchId
		{
			get
			{
				return this._SuperBatchId;
			}
			set
			{
				if ((this._SuperBatchId != value))
				{
					this.SendPropertyChanging();
					this._SuperBatchId = value;
					this.SendPropertyChanged("SuperBatchId");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmployeeCount", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int EmployeeCount
		{
			get
			{
				return this._EmployeeCount;
			}
			set
			{
				if ((this._EmployeeCount != value))
				{
					this.SendPropertyChanging();
					this._EmployeeCount = value;
					this.SendPropertyChanged("EmployeeCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BusinessEventId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int BusinessEventId
		{
			get
			{
				return this._BusinessEventId;
			}
			set
			{
				if ((this._BusinessEventId != value))
				{
					// Once the reference holds a value, changing only the ID would leave the ID
					// and the reference disagreeing, so the ID must then change through
					// BusinessEvent.
					if (this._BusinessEvent.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._BusinessEventId = value;
					this.SendPropertyChanged("BusinessEventId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SuperPortalEventInfo_BusinessEvent", Storage="_BusinessEvent", ThisKey="BusinessEventId", OtherKey="RecordID", IsForeignKey=true)]
		public PFBusinessEvent BusinessEvent
		{
			get
			{
				return this._BusinessEvent.Entity;
			}
			set
			{
				PFBusinessEvent previousValue = this._BusinessEvent.Entity;
				// The second test lets the first assignment through even when both values are
				// null, which marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._BusinessEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._BusinessEvent.Entity = null;
						previousValue.SuperPortalEventInfo.Remove(this);
					}
					this._BusinessEvent.Entity = value;
					if ((value != null))
					{
						value.SuperPortalEventInfo.Add(this);
						// The key is copied as it stands now; a parent that has not been inserted
						// yet still has RecordID 0.
						this._BusinessEventId = value.RecordID;
					}
					else
					{
						this._BusinessEventId = default(int);
					}
					this.SendPropertyChanged("BusinessEvent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_SuperPortalEventLineInfo_SuperPortalEventInfo", Storage="_SuperPortalEventLineInfo", ThisKey="RecordID", OtherKey="SuperPortalEventInfoId", DeleteRule="NO ACTION")]
		public EntitySet<PFSuperPortalEventLineInfo> SuperPortalEventLineInfo
		{
			get
			{
				return this._SuperPortalEventLineInfo;
			}
			set
			{
				// Assign replaces the contents of the existing set, not the set object, so the
				// attach and detach callbacks wired in the constructor stay in force.
				this._SuperPortalEventLineInfo.Assign(value);
			}
		}

        /// <summary>
        /// The attribute targets the delegate field, so subscribers are not serialized along with
        /// this Serializable entity.
        /// </summary>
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
		
		private void attach_SuperPortalEventLineInfo(PFSuperPortalEventLineInfo entity)
		{
			// Runs when a line is added to the set; the line's setter then links it back and
			// copies this RecordID into its SuperPortalEventInfoId.
			this.SendPropertyChanging();
			entity.SuperPortalEventInfo = this;
		}
		
		private void detach_SuperPortalEventLineInfo(PFSuperPortalEventLineInfo entity)
		{
			this.SendPropertyChanging();
			// Runs when a line is removed; the line's setter unlinks it and resets its
			// SuperPortalEventInfoId to 0.
			entity.SuperPortalEventInfo = null;
		}
	}
}
#pragma warning restore 1591
