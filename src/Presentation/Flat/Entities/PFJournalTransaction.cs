/*
 * Maps one row of the JournalTransaction table to an object that LINQ to SQL can load, track and
 * save. Each scalar column is a property whose setter does nothing if the value is unchanged;
 * otherwise it raises PropertyChanging, writes the field, then raises PropertyChanged, and the
 * date setters first reject values outside SQL Server's datetime range. Foreign-key ids are held
 * twice, as a raw nullable or int field and as an EntityRef. The reference setters write both and
 * keep the other side's collection in step, and once a reference is loaded or assigned, setting
 * the raw id directly throws. Child collections are EntitySets whose attach and detach callbacks
 * set each child's back reference, including a self-reference in which one transaction groups
 * others.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System.Data.Linq;
	using Data = VALNEVIK.Huxley.API;
	using System;
	using System.Data.Linq.Mapping;
	using System.ComponentModel;
	
	/// <summary>
	/// Implementing both notification interfaces lets a DataContext learn of edits from the events.
	/// PropertyChanging gives it the moment to capture the original values before the field is
	/// overwritten.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="JournalTransaction")]
	[Serializable]
	public class PFJournalTransaction : INotifyPropertyChanging, INotifyPropertyChanged
	{	
		private int _RecordID;
		
		/// <summary>
		/// Row-version bytes generated by the database. They are never meant to be computed on the
		/// client.
		/// </summary>
		private Binary _ChangeCtr;
		
		private int _JournalType;
		
		private string _Description;
		
		private bool _Is13Period;
		
		private System.Nullable<System.DateTime> _DateOccurred;
		
		private System.Nullable<System.DateTime> _DatePosted;
		
		private string _ForeignCurrencyCode;
		
		private int _Status;
		
		private string _EventIdentifier;
		
		private System.Guid _SessionId;
		
		private System.DateTime _AuditDateOccurred;
		
		private int _AuditOperationType;
		
		private Binary _RowIntegrity;
		
		private System.Nullable<System.Guid> _UID;
		
		private System.DateTime _LastModified;
		
		private System.Nullable<int> _BusinessEventId;
		
		private System.Nullable<int> _ForeignCurrencyId;
		
		private int _UserId;
		
		private System.Nullable<int> _GroupId;
		
		/// <summary>
		/// Each EntityRef holds the related entity once it is loaded or assigned, and its matching
		/// Id field holds the raw key. HasLoadedOrAssignedValue on these refs decides whether the
		/// Id setters may still be used.
		/// </summary>
		private EntityRef<PFBusinessEvent> _BusinessEvent;
		
		private EntityRef<PFCurrency> _Currency;
		
		private EntityRef<PFUser> _User;
		
		private EntityRef<PFJournalTransaction> _Group;
		
		/// <summary>
		/// JournalLine holds the lines pointing at this transaction. Record holds the transactions
		/// whose GroupId equals this RecordID, the reverse side of Group.
		/// </summary>
		private EntitySet<PFJournalLine> _JournalLine;
		
		private EntitySet<PFJournalTransaction> _Record;

        /// <summary>
        /// A single shared instance is passed on every PropertyChanging raise, so no allocation
        /// happens per edit. The empty name reports a change without naming the property.
        /// </summary>
        [NonSerialized]
        static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        /// <summary>
        /// The EntitySets are built with this instance's attach and detach methods. Adding a child
        /// to, or removing it from, either collection therefore also sets or clears the child's
        /// back reference.
        /// </summary>
        public PFJournalTransaction()
        {
            this._BusinessEvent = default(EntityRef<PFBusinessEvent>);
            this._Currency = default(EntityRef<PFCurrency>);
            this._User = default(EntityRef<PFUser>);
            this._Group = default(EntityRef<PFJournalTransaction>);
            this._JournalLine = new EntitySet<PFJournalLine>(new Action<PFJournalLine>(this.attach_JournalLine), new Action<PFJournalLine>(this.detach_JournalLine));
            this._Record = new EntitySet<PFJournalTransaction>(new Action<PFJournalTransaction>(this.attach_Record), new Action<PFJournalTransaction>(this.detach_Record));
        }

		/// <summary>
		/// The identity primary key is filled by the database, and AutoSync.OnInsert reads it back
		/// after an insert. Until then a new instance holds 0.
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
		/// As the version column, ChangeCtr is what LINQ to SQL compares on update and delete for
		/// optimistic concurrency. Every other column is UpdateCheck.Never. AutoSync.Always
		/// refreshes it after each insert and update.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JournalType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._JournalType = value;
					this.SendPropertyChanged("JournalType");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Is13Period", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._Is13Period = value;
					this.SendPropertyChanged("Is13Period");
				}
			}
		}
		
		/// <summary>
		/// A null value skips the range check. A non-null value below SqlDateTime.MinValue
		/// (1753-01-01) or above its MaxValue throws before any event fires, so the field keeps its
		/// old value; DateTime.MinValue, year 1, is one value that throws.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateOccurred", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> DateOccurred
		{
			get
			{
				return this._DateOccurred;
			}
			set
			{
				if ((this._DateOccurred != value))
				{
                    if (value != null)
                    {
                        if ((Convert.ToDateTime(value) < global::System.Data.SqlTypes.SqlDateTime.MinValue.Value) || (Convert.ToDateTime(value) > global::System.Data.SqlTypes.SqlDateTime.MaxValue.Value))
                        {
                            throw new Data.HuxleyDataException(Data.ExceptionCodes.VALIDATION_INVALID_DATE, "Invalid Date",
                                new object[] { value });
                        }
                    }
					this.SendPropertyChanging();
					this._DateOccurred = value;
					this.SendPropertyChanged("DateOccurred");
				}
			}
		}
		
		/// <summary>
		/// Follows the same rule as DateOccurred: null is accepted unchecked, and a non-null date
		/// outside the SQL datetime range throws before anything changes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DatePosted", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> DatePosted
		{
			get
			{
				return this._DatePosted;
			}
			set
			{
				if ((this._DatePosted != value))
				{
                    if (value != null)
                    {
                        if ((Convert.ToDateTime(value) < global::System.Data.SqlTypes.SqlDateTime.MinValue.Value) || (Convert.ToDateTime(value) > global::System.Data.SqlTypes.SqlDateTime.MaxValue.Value))
                        {
                            throw new Data.HuxleyDataException(Data.ExceptionCodes.VALIDATION_INVALID_DATE, "Invalid Date",
                                new object[] { value });
                        }
                    }
					this.SendPropertyChanging();
					this._DatePosted = value;
					this.SendPropertyChanged("DatePosted");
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
					this.SendPropertyChanging();
					this._ForeignCurrencyCode = value;
					this.SendPropertyChanged("ForeignCurrencyCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EventIdentifier", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._EventIdentifier = value;
					this.SendPropertyChanged("EventIdentifier");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SessionId", DbType="UniqueIdentifier NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._SessionId = value;
					this.SendPropertyChanged("SessionId");
				}
			}
		}
		
		/// <summary>
		/// The field cannot be null, so every differing value is range-checked. The check sits
		/// inside the inequality test, so assigning the value already held neither validates nor
		/// raises events. One such value is default(DateTime) on a fresh instance.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AuditDateOccurred", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
                    if ((value < global::System.Data.SqlTypes.SqlDateTime.MinValue.Value) || (value > global::System.Data.SqlTypes.SqlDateTime.MaxValue.Value))
                    {
                        throw new Data.HuxleyDataException(Data.ExceptionCodes.VALIDATION_INVALID_DATE, "Invalid Date",
                            new object[] { value });
                    }
					this.SendPropertyChanging();
					this._AuditDateOccurred = value;
					this.SendPropertyChanged("AuditDateOccurred");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AuditOperationType", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._AuditOperationType = value;
					this.SendPropertyChanged("AuditOperationType");
				}
			}
		}
		
		/// <summary>
		/// The setter does not check the length. The 32-byte size is stated only in the column
		/// mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RowIntegrity", DbType="Binary(32) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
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
					this.SendPropertyChanging();
					this._RowIntegrity = value;
					this.SendPropertyChanged("RowIntegrity");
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
					this.SendPropertyChanging();
					this._UID = value;
					this.SendPropertyChanged("UID");
				}
			}
		}
		
		/// <summary>
		/// Uses the same range check as AuditDateOccurred, with the same exception when a differing
		/// value falls outside SqlDateTime.MinValue..MaxValue.
		/// </summary>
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
                    if ((value < global::System.Data.SqlTypes.SqlDateTime.MinValue.Value) || (value > global::System.Data.SqlTypes.SqlDateTime.MaxValue.Value))
                    {
                        throw new Data.HuxleyDataException(Data.ExceptionCodes.VALIDATION_INVALID_DATE, "Invalid Date",
                            new object[] { value });
                    }
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}
		
		/// <summary>
		/// After BusinessEvent has been loaded or assigned, a direct id change throws
		/// ForeignKeyReferenceAlreadyHasValueException. The BusinessEvent setter writes
		/// _BusinessEventId directly and raises no event for the id.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BusinessEventId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> BusinessEventId
		{
			get
			{
				return this._BusinessEventId;
			}
			set
			{
				if ((this._BusinessEventId != value))
				{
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
					// Once Currency is loaded or assigned, changing the id throws. The Currency
					// setter writes ForeignCurrencyId itself.
					if (this._Currency.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ForeignCurrencyId = value;
					this.SendPropertyChanged("ForeignCurrencyId");
				}
			}
		}
		
		/// <summary>
		/// Follows the same lock rule as BusinessEventId, tied to User. The column is NOT NULL, so
		/// the id is a plain int.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		/// <summary>
		/// Follows the same lock rule, tied to Group. Change the grouping through Group once that
		/// reference is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GroupId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> GroupId
		{
			get
			{
				return this._GroupId;
			}
			set
			{
				if ((this._GroupId != value))
				{
					if (this._Group.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._GroupId = value;
					this.SendPropertyChanged("GroupId");
				}
			}
		}
		
		/// <summary>
		/// The test also passes when the ref has never been loaded or assigned, so the first
		/// assignment, even of null, runs and marks it assigned. The old entity is cleared before
		/// it is removed from the old collection. If that removal calls back here with null, the
		/// setter then finds previousValue equal to value and stops.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_JournalTransaction_BusinessEvent", Storage="_BusinessEvent", ThisKey="BusinessEventId", OtherKey="RecordID", IsForeignKey=true)]
		public PFBusinessEvent BusinessEvent
		{
			get
			{
				return this._BusinessEvent.Entity;
			}
			set
			{
				// The entity is captured before any change so it can be removed from the old
				// owner's JournalTransaction collection.
				PFBusinessEvent previousValue = this._BusinessEvent.Entity;
				if (((previousValue != value) 
							|| (this._BusinessEvent.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._BusinessEvent.Entity = null;
						previousValue.JournalTransaction.Remove(this);
					}
					this._BusinessEvent.Entity = value;
					if ((value != null))
					{
						value.JournalTransaction.Add(this);
						// Copies whatever RecordID the new business event holds at this moment
						// into the raw key.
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
		
		/// <summary>
		/// Clearing the reference with null also sets ForeignCurrencyId to null.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_JournalTransaction_ForeignCurrency", Storage="_Currency", ThisKey="ForeignCurrencyId", OtherKey="RecordID", IsForeignKey=true)]
		public PFCurrency Currency
		{
			get
			{
				return this._Currency.Entity;
			}
			set
			{
				// Unlike the other references, this setter does not keep any back collection on
				// PFCurrency in step. Only the entity reference and ForeignCurrencyId are
				// changed.
				if (((this._Currency.Entity != value) 
							|| (this._Currency.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					this._Currency.Entity = value;
					if ((value != null))
					{
						this._ForeignCurrencyId = value.RecordID;
					}
					else
					{
						this._ForeignCurrencyId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Currency");
				}
			}
		}
		
		/// <summary>
		/// Same flow as BusinessEvent, but UserId is a NOT NULL int. Clearing User therefore sets
		/// UserId to 0, not null.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_JournalTransaction_User", Storage="_User", ThisKey="UserId", OtherKey="RecordID", IsForeignKey=true)]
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
						this._UserId = default(int);
					}
					this.SendPropertyChanged("User");
				}
			}
		}
		
		/// <summary>
		/// A self-reference. For example, t.Group = g removes t from the old group's Record set,
		/// sets the ref, adds t to g.Record and copies g.RecordID into GroupId. t.Group = null
		/// empties GroupId.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_JournalTransaction_JournalTransaction", Storage="_Group", ThisKey="GroupId", OtherKey="RecordID", IsForeignKey=true)]
		public PFJournalTransaction Group
		{
			get
			{
				return this._Group.Entity;
			}
			set
			{
				PFJournalTransaction previousValue = this._Group.Entity;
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
		
		/// <summary>
		/// Assign keeps the same EntitySet instance, built with this object's callbacks, and
		/// replaces its contents. It does not swap in the passed collection. DeleteRule NO ACTION
		/// means deleting the transaction row does not cascade to its lines.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_JournalLine_JournalTransaction", Storage="_JournalLine", ThisKey="RecordID", OtherKey="JournalTransactionRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PFJournalLine> JournalLine
		{
			get
			{
				return this._JournalLine;
			}
			set
			{
				this._JournalLine.Assign(value);
			}
		}
		
		/// <summary>
		/// Holds the children that name this transaction in their GroupId. It is the collection
		/// side of Group, and each add or remove goes through attach_Record or detach_Record.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_JournalTransaction_JournalTransaction", Storage="_Record", ThisKey="RecordID", OtherKey="GroupId", DeleteRule="NO ACTION")]
		public EntitySet<PFJournalTransaction> Record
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
		
		/// <summary>
		/// Handlers are excluded from serialization, so subscribers are not carried along with a
		/// serialized entity.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Always passes the shared empty-name args, whichever property is changing. It is virtual,
		/// so a derived class can add work before each change.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, a new args object is built on each call so that the property
		/// name can be carried.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a line is added to JournalLine. It raises PropertyChanging on this
		/// transaction, then points the line's JournalTransaction reference here.
		/// </summary>
		private void attach_JournalLine(PFJournalLine entity)
		{
			this.SendPropertyChanging();
			entity.JournalTransaction = this;
		}
		
		/// <summary>
		/// Runs when a line is removed from JournalLine. It clears that line's JournalTransaction
		/// reference.
		/// </summary>
		private void detach_JournalLine(PFJournalLine entity)
		{
			this.SendPropertyChanging();
			entity.JournalTransaction = null;
		}
		
		/// <summary>
		/// Routes through the child's Group setter, so the child's Group reference and GroupId are
		/// set in one place.
		/// </summary>
		private void attach_Record(PFJournalTransaction entity)
		{
			this.SendPropertyChanging();
			entity.Group = this;
		}
		
		/// <summary>
		/// Clears the child's Group through its setter, which also sets the child's GroupId to
		/// null.
		/// </summary>
		private void detach_Record(PFJournalTransaction entity)
		{
			this.SendPropertyChanging();
			entity.Group = null;
		}
	}
}
