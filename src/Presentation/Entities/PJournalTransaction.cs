/*
 * Maps one row of the JournalTransaction table to a LINQ to SQL entity and reports every change
 * through INotifyPropertyChanging and INotifyPropertyChanged. Each column setter does nothing when
 * the value is unchanged. Otherwise it calls a partial Changing hook, raises PropertyChanging,
 * stores the value, raises PropertyChanged, then calls the partial Changed hook. Date setters
 * reject values outside the SQL Server datetime range. Foreign-key id setters refuse changes once
 * the related entity is loaded or assigned. The BusinessEvent, Group and User setters and the
 * attach/detach callbacks keep both sides of a relationship in step, including the self-reference
 * between a group transaction and its member transactions.
 */
using System;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlTypes;

using VALNEVIK.Huxley.API;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[Table(Name = "JournalTransaction")]
	[Serializable]
	public partial class PJournalTransaction: INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name is used for every PropertyChanging
		/// event, so listeners learn that the entity is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		/// <summary>
		/// Only this rowversion column has IsVersion set, and every other column is
		/// UpdateCheck.Never, so concurrency conflicts on update are detected through this value
		/// alone; AutoSync.Always re-reads it after each insert and update.
		/// </summary>
		private Binary _ChangeCtr;
		private int _JournalType;
		private string _Description;
		private bool _Is13Period;
		private Nullable<DateTime> _DateOccurred;
		private Nullable<int> _BusinessEventId;
		private Nullable<DateTime> _DatePosted;
		private Nullable<int> _ForeignCurrencyId;
		private string _ForeignCurrencyCode;
		private int _Status;
		private string _EventIdentifier;
		private int _UserId;
		private System.Guid _SessionId;
		private System.DateTime _AuditDateOccurred;
		private int _AuditOperationType;
		private Nullable<int> _GroupId;
		private Binary _RowIntegrity;
		private System.Nullable<System.Guid> _UID;
		private System.DateTime _LastModified;
		/// <summary>
		/// The EntityRef fields hold single related entities, which may be loaded lazily or
		/// assigned; the matching id fields hold the keys that are actually persisted.
		/// </summary>
		private EntityRef<PBusinessEvent> _BusinessEvent;
		private EntityRef<PCurrency> _Currency;
		/// <summary>
		/// Points to another row of this same table through GroupId; _Record is the inverse set of
		/// rows whose GroupId is this RecordID.
		/// </summary>
		private EntityRef<PJournalTransaction> _Group;
		private EntityRef<PUser> _User;
		private EntitySet<PJournalLine> _JournalLine;
		private EntitySet<PJournalTransaction> _Record;
		#region Extensibility Method Declarations
		/// <summary>
		/// Partial hooks: any that have no implementing part are removed by the C# compiler
		/// together with their calls, so they cost nothing unless implemented elsewhere in the
		/// class.
		/// </summary>
		partial void OnCreated();
		partial void OnRecordIDChanging(int value);
		partial void OnRecordIDChanged();
		partial void OnChangeCtrChanging(Binary value);
		partial void OnChangeCtrChanged();
		partial void OnJournalTypeChanging(int value);
		partial void OnJournalTypeChanged();
		partial void OnDescriptionChanging(string value);
		partial void OnDescriptionChanged();
		partial void OnIs13PeriodChanging(bool value);
		partial void OnIs13PeriodChanged();
		partial void OnDateOccurredChanging(Nullable<DateTime> value);
		partial void OnDateOccurredChanged();
		partial void OnBusinessEventIdChanging(Nullable<int> value);
		partial void OnBusinessEventIdChanged();
		partial void OnDatePostedChanging(Nullable<DateTime> value);
		partial void OnDatePostedChanged();
		partial void OnForeignCurrencyIdChanging(Nullable<int> value);
		partial void OnForeignCurrencyIdChanged();
		partial void OnForeignCurrencyCodeChanging(string value);
		partial void OnForeignCurrencyCodeChanged();
		partial void OnStatusChanging(int value);
		partial void OnStatusChanged();
		partial void OnEventIdentifierChanging(string value);
		partial void OnEventIdentifierChanged();
		partial void OnUserIdChanging(int value);
		partial void OnUserIdChanged();
		partial void OnSessionIdChanging(System.Guid value);
		partial void OnSessionIdChanged();
		partial void OnAuditDateOccurredChanging(System.DateTime value);
		partial void OnAuditDateOccurredChanged();
		partial void OnAuditOperationTypeChanging(int value);
		partial void OnAuditOperationTypeChanged();
		partial void OnGroupIdChanging(Nullable<int> value);
		partial void OnGroupIdChanged();
		partial void OnRowIntegrityChanging(Binary value);
		partial void OnRowIntegrityChanged();
		partial void OnUIDChanging(System.Nullable<System.Guid> value);
		partial void OnUIDChanged();
		partial void OnLastModifiedChanging(System.DateTime value);
		partial void OnLastModifiedChanged();
		#endregion
		
		
		/// <summary>
		/// The collections are built with attach/detach callbacks, so adding or removing an item
		/// also sets or clears that item's back-reference. OnCreated runs last so a hook sees
		/// initialised collections.
		/// </summary>
		public PJournalTransaction()
		{
			this._BusinessEvent = default(EntityRef<PBusinessEvent>);
			this._Currency = default(EntityRef<PCurrency>);
			this._Group = default(EntityRef<PJournalTransaction>);
			this._User = default(EntityRef<PUser>);
			this._JournalLine = new EntitySet<PJournalLine>(new Action<PJournalLine>(this.attach_JournalLine), new Action<PJournalLine>(this.detach_JournalLine));
			this._Record = new EntitySet<PJournalTransaction>(new Action<PJournalTransaction>(this.attach_Record), new Action<PJournalTransaction>(this.detach_Record));
			OnCreated();
		}
		
		/// <summary>
		/// RecordID is an identity column; AutoSync.OnInsert copies the database-assigned value
		/// into this field after an insert, so it stays 0 on a new entity until then.
		/// </summary>
		[Column(Storage = "_RecordID", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true, UpdateCheck = UpdateCheck.Never)]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				// The equality guard means that assigning the current value raises no events and
				// calls no hooks.
				if ((this._RecordID != value))
				{
					this.OnRecordIDChanging(value);
					// PropertyChanging is raised before the field is overwritten, so a change
					// tracker listening to it can still observe the old state.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
					this.OnRecordIDChanged();
				}
			}
		}
		
		[Column(Storage = "_ChangeCtr", AutoSync = AutoSync.Always, DbType = "rowversion NOT NULL", CanBeNull = false, IsDbGenerated = true, IsVersion = true, UpdateCheck = UpdateCheck.Never)]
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
		
		[Column(Storage = "_JournalType", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public int JournalType
		{
			get
			{
				return this._JournalType;
			}
			set
			{
				if ((this._JournalType != value))
				{
					this.OnJournalTypeChanging(value);
					this.SendPropertyChanging();
					this._JournalType = value;
					this.SendPropertyChanged("JournalType");
					this.OnJournalTypeChanged();
				}
			}
		}
		
		[Column(Storage = "_Description", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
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
		
		[Column(Storage = "_Is13Period", DbType = "Bit NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public bool Is13Period
		{
			get
			{
				return this._Is13Period;
			}
			set
			{
				if ((this._Is13Period != value))
				{
					this.OnIs13PeriodChanging(value);
					this.SendPropertyChanging();
					this._Is13Period = value;
					this.SendPropertyChanged("Is13Period");
					this.OnIs13PeriodChanged();
				}
			}
		}
		
		[Column(Storage = "_DateOccurred", DbType = "DateTime", UpdateCheck = UpdateCheck.Never)]
		public Nullable<DateTime> DateOccurred
		{
			get
			{
				return this._DateOccurred;
			}
			set
			{
				// A null value skips the range check and is stored as is.
				if ((this._DateOccurred != value))
				{
					if(value != null)
					{
						// Lifted comparisons against the SqlDateTime limits: for example
						// DateTime.MinValue falls below the SQL minimum, so it throws
						// HuxleyDataException and the field keeps its old value.
						if((value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value))
						{
							throw new HuxleyDataException(ExceptionCodes.D_DatabaseException, "Invalid Date", value);
						}
					}
					this.OnDateOccurredChanging(value);
					this.SendPropertyChanging();
					this._DateOccurred = value;
					this.SendPropertyChanged("DateOccurred");
					this.OnDateOccurredChanged();
				}
			}
		}
		
		[Column(Storage = "_BusinessEventId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public Nullable<int> BusinessEventId
		{
			get
			{
				return this._BusinessEventId;
			}
			set
			{
				if ((this._BusinessEventId != value))
				{
					// Once BusinessEvent has been loaded or assigned, changing the raw key here
					// throws; change the relationship through the BusinessEvent property instead,
					// which writes _BusinessEventId directly and bypasses this check.
					if (this._BusinessEvent.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnBusinessEventIdChanging(value);
					this.SendPropertyChanging();
					this._BusinessEventId = value;
					this.SendPropertyChanged("BusinessEventId");
					this.OnBusinessEventIdChanged();
				}
			}
		}
		
		[Column(Storage = "_DatePosted", DbType = "DateTime", UpdateCheck = UpdateCheck.Never)]
		public Nullable<DateTime> DatePosted
		{
			get
			{
				return this._DatePosted;
			}
			set
			{
				if ((this._DatePosted != value))
				{
					if(value != null)
					{
						if((value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value))
						{
							throw new HuxleyDataException(ExceptionCodes.D_DatabaseException, "Invalid Date", value);
						}
					}
					this.OnDatePostedChanging(value);
					this.SendPropertyChanging();
					this._DatePosted = value;
					this.SendPropertyChanged("DatePosted");
					this.OnDatePostedChanged();
				}
			}
		}
		
		[Column(Storage = "_ForeignCurrencyId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public Nullable<int> ForeignCurrencyId
		{
			get
			{
				return this._ForeignCurrencyId;
			}
			set
			{
				if ((this._ForeignCurrencyId != value))
				{
					// Same rule as BusinessEventId: the key cannot be edited once the Currency
					// reference holds a loaded or assigned value.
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
		
		/// <summary>
		/// Stored alongside ForeignCurrencyId rather than derived from it; the setter does not
		/// check the three-character column limit.
		/// </summary>
		[Column(Storage = "_ForeignCurrencyCode", DbType = "NVarChar(3)", UpdateCheck = UpdateCheck.Never)]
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
		
		[Column(Storage = "_Status", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public int Status
		{
			get
			{
				return this._Status;
			}
			set
			{
				if ((this._Status != value))
				{
					this.OnStatusChanging(value);
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
					this.OnStatusChanged();
				}
			}
		}
		
		[Column(Storage = "_EventIdentifier", DbType = "NVarChar(255)", UpdateCheck = UpdateCheck.Never)]
		public string EventIdentifier
		{
			get
			{
				return this._EventIdentifier;
			}
			set
			{
				if ((this._EventIdentifier != value))
				{
					this.OnEventIdentifierChanging(value);
					this.SendPropertyChanging();
					this._EventIdentifier = value;
					this.SendPropertyChanged("EventIdentifier");
					this.OnEventIdentifierChanged();
				}
			}
		}
		
		[Column(Storage = "_UserId", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public int UserId
		{
			get
			{
				return this._UserId;
			}
			set
			{
				if ((this._UserId != value))
				{
					// Same foreign-key rule as the other id setters, applied to the User
					// reference.
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnUserIdChanging(value);
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
					this.OnUserIdChanged();
				}
			}
		}
		
		[Column(Storage = "_SessionId", DbType = "UniqueIdentifier NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public System.Guid SessionId
		{
			get
			{
				return this._SessionId;
			}
			set
			{
				if ((this._SessionId != value))
				{
					this.OnSessionIdChanging(value);
					this.SendPropertyChanging();
					this._SessionId = value;
					this.SendPropertyChanged("SessionId");
					this.OnSessionIdChanged();
				}
			}
		}
		
		[Column(Storage = "_AuditDateOccurred", DbType = "DateTime NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public System.DateTime AuditDateOccurred
		{
			get
			{
				return this._AuditDateOccurred;
			}
			set
			{
				if ((this._AuditDateOccurred != value))
				{
					// Always range-checked because the column is NOT NULL. The equality guard runs
					// first, though: on a new entity the field is default(DateTime), so assigning
					// default(DateTime) is skipped rather than rejected.
					if((value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value))
					{
						throw new HuxleyDataException(ExceptionCodes.D_DatabaseException, "Invalid Date", value);
					}
					this.OnAuditDateOccurredChanging(value);
					this.SendPropertyChanging();
					this._AuditDateOccurred = value;
					this.SendPropertyChanged("AuditDateOccurred");
					this.OnAuditDateOccurredChanged();
				}
			}
		}
		
		[Column(Storage = "_AuditOperationType", DbType = "Int NOT NULL", UpdateCheck = UpdateCheck.Never)]
		public int AuditOperationType
		{
			get
			{
				return this._AuditOperationType;
			}
			set
			{
				if ((this._AuditOperationType != value))
				{
					this.OnAuditOperationTypeChanging(value);
					this.SendPropertyChanging();
					this._AuditOperationType = value;
					this.SendPropertyChanged("AuditOperationType");
					this.OnAuditOperationTypeChanged();
				}
			}
		}
		
		[Column(Storage = "_GroupId", DbType = "Int", UpdateCheck = UpdateCheck.Never)]
		public Nullable<int> GroupId
		{
			get
			{
				return this._GroupId;
			}
			set
			{
				if ((this._GroupId != value))
				{
					// GroupId links to another transaction in this table; like the other keys it
					// is locked once Group has been loaded or assigned.
					if (this._Group.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnGroupIdChanging(value);
					this.SendPropertyChanging();
					this._GroupId = value;
					this.SendPropertyChanged("GroupId");
					this.OnGroupIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Non-nullable 32-byte column with no version semantics; it is written only when assigned
		/// and never checked on update.
		/// </summary>
		[Column(Storage = "_RowIntegrity", DbType = "Binary(32) NOT NULL", CanBeNull = false, UpdateCheck = UpdateCheck.Never)]
		public Binary RowIntegrity
		{
			get
			{
				return this._RowIntegrity;
			}
			set
			{
				if ((this._RowIntegrity != value))
				{
					this.OnRowIntegrityChanging(value);
					this.SendPropertyChanging();
					this._RowIntegrity = value;
					this.SendPropertyChanged("RowIntegrity");
					this.OnRowIntegrityChanged();
				}
			}
		}
		
		[Column(Storage = "_UID", DbType = "UniqueIdentifier", UpdateCheck = UpdateCheck.Never)]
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
		
		[Column(Storage = "_LastModified", DbType = "DateTime NOT NULL", UpdateCheck = UpdateCheck.Never)]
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
					// Same SQL datetime range check as AuditDateOccurred, with the same effect of
					// the equality guard on default values.
					if((value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value))
					{
						throw new HuxleyDataException(ExceptionCodes.D_DatabaseException, "Invalid Date", value);
					}
					this.OnLastModifiedChanging(value);
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
					this.OnLastModifiedChanged();
				}
			}
		}
		
		[Association(Name = "FK_JournalTransaction_BusinessEvent", Storage = "_BusinessEvent", ThisKey = "BusinessEventId", OtherKey = "RecordID", IsForeignKey = true)]
		public PBusinessEvent BusinessEvent
		{
			get
			{
				return this._BusinessEvent.Entity;
			}
			set
			{
				// The setter also runs when the value is unchanged but the reference has never
				// been loaded or assigned, so assigning null then still marks the reference as
				// assigned.
				PBusinessEvent previousValue = this._BusinessEvent.Entity;
				if (((previousValue != value) 
							|| (this._BusinessEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removing this entity from the old
						// parent's collection, so any callback that tries to clear it again finds
						// it already null and stops.
						this._BusinessEvent.Entity = null;
						previousValue.JournalTransaction.Remove(this);
					}
					this._BusinessEvent.Entity = value;
					if ((value != null))
					{
						// Adding to the new parent's collection can call back into this setter;
						// the reference already equals value and is marked assigned, so the guard
						// ends the recursion.
						value.JournalTransaction.Add(this);
						// The key is copied from the parent at this moment: if the parent is new
						// and still has RecordID 0, the stored key is 0 until it is assigned
						// again.
						this._BusinessEventId = value.RecordID;
					}
					else
					{
						this._BusinessEventId = default(Nullable<int>);
					}
					this.SendPropertyChanged("BusinessEvent");
				}
			}
		}
		
		[Association(Name = "FK_JournalTransaction_ForeignCurrency", Storage = "_Currency", ThisKey = "ForeignCurrencyId", OtherKey = "RecordID", IsForeignKey = true)]
		public PCurrency Currency
		{
			get
			{
				return this._Currency.Entity;
			}
			set
			{
				// Only the reference is swapped here; the id field and any collection on the
				// currency are left untouched.
				if ((this._Currency.Entity != value))
				{
					this.SendPropertyChanging();
					this._Currency.Entity = value;
					this.SendPropertyChanged("Currency");
				}
			}
		}
		
		[Association(Name = "FK_JournalTransaction_JournalTransaction", Storage = "_Group", ThisKey = "GroupId", OtherKey = "RecordID", IsForeignKey = true)]
		public PJournalTransaction Group
		{
			get
			{
				return this._Group.Entity;
			}
			set
			{
				// Self-referencing association: value is another PJournalTransaction, and
				// value.Record.Add triggers attach_Record, which sets Group back to value and is
				// stopped by the guard.
				PJournalTransaction previousValue = this._Group.Entity;
				if (((previousValue != value) 
							|| (this._Group.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Group.Entity = null;
						previousValue.Record.Remove(this);
					}
					this._Group.Entity = value;
					if ((value != null))
					{
						value.Record.Add(this);
						// The group's current RecordID is copied, so a group that has not yet been
						// inserted gives a key of 0.
						this._GroupId = value.RecordID;
					}
					else
					{
						this._GroupId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Group");
				}
			}
		}
		
		[Association(Name = "FK_JournalTransaction_User", Storage = "_User", ThisKey = "UserId", OtherKey = "RecordID", IsForeignKey = true)]
		public PUser User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				PUser previousValue = this._User.Entity;
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._User.Entity = null;
						previousValue.JournalTransaction.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.JournalTransaction.Add(this);
						this._UserId = value.RecordID;
					}
					else
					{
						// The UserId column is NOT NULL, so clearing User sets the key to 0 rather
						// than null.
						this._UserId = default(int);
					}
					this.SendPropertyChanged("User");
				}
			}
		}
		
		/// <summary>
		/// Lines belonging to this transaction, matched by their JournalTransactionRecordId against
		/// this RecordID; the EntitySet instance itself is never replaced.
		/// </summary>
		[Association(Name = "FK_JournalLine_JournalTransaction", Storage = "_JournalLine", ThisKey = "RecordID", OtherKey = "JournalTransactionRecordId", DeleteRule = "NO ACTION")]
		public EntitySet<PJournalLine> JournalLine
		{
			get
			{
				return this._JournalLine;
			}
			set
			{
				// Assign replaces the set's contents with those of value, firing
				// detach_JournalLine for each removed line and attach_JournalLine for each added
				// one.
				this._JournalLine.Assign(value);
			}
		}
		
		[Association(Name = "FK_JournalTransaction_JournalTransaction", Storage = "_Record", ThisKey = "RecordID", OtherKey = "GroupId", DeleteRule = "NO ACTION")]
		public EntitySet<PJournalTransaction> Record
		{
			get
			{
				return this._Record;
			}
			set
			{
				// Replaces the member transactions through Assign, so detach_Record and
				// attach_Record adjust each member's Group.
				this._Record.Assign(value);
			}
		}
		
		/// <summary>
		/// Marked NonSerialized on the backing field, so serialising this [Serializable] entity
		/// does not try to serialise its subscribers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Protected virtual so a derived class can change how the pre-change notification is
		/// raised; it always passes the shared empty-name arguments.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike SendPropertyChanging, this allocates new arguments each time because the property
		/// name varies.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called by the _JournalLine EntitySet when a line is added. It raises PropertyChanging on
		/// this transaction and then points the line's JournalTransaction reference here.
		/// </summary>
		private void attach_JournalLine(PJournalLine entity)
		{
			this.SendPropertyChanging();
			entity.JournalTransaction = this;
		}
		
		/// <summary>
		/// Called when a line is removed from the set; it clears the line's back-reference so the
		/// line no longer refers to this transaction.
		/// </summary>
		private void detach_JournalLine(PJournalLine entity)
		{
			this.SendPropertyChanging();
			entity.JournalTransaction = null;
		}
		
		/// <summary>
		/// Called when a transaction is added to Record. Setting its Group to this runs the Group
		/// setter, which copies this RecordID into its GroupId.
		/// </summary>
		private void attach_Record(PJournalTransaction entity)
		{
			this.SendPropertyChanging();
			entity.Group = this;
		}
		
		/// <summary>
		/// Called when a transaction leaves Record. Setting its Group to null runs the Group
		/// setter, which resets its GroupId to null.
		/// </summary>
		private void detach_Record(PJournalTransaction entity)
		{
			this.SendPropertyChanging();
			entity.Group = null;
		}
	} 
}
