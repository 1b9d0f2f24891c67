/*
 * Maps one row of the User table to an object that LINQ to SQL can load, track and save. Each
 * scalar column lives in a private field behind a property. The setter acts only when the new
 * value differs: it validates dates, raises PropertyChanging, stores the value, then raises
 * PropertyChanged with the property name. Twelve EntitySet collections hold rows from other tables
 * whose foreign key matches this user's RecordID. Their attach and detach callbacks set or clear
 * each child's back reference, so both ends of a relation agree. The two change events are kept in
 * handler fields that are updated without locks and left out of serialization.
 */
namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.ComponentModel;

	/// <summary>
	/// Marked serializable so a detached entity can be copied across boundaries; the handler fields
	/// below opt out so that subscribers are not dragged into the serialized graph.
	/// </summary>
	[global::System.Serializable]
	[Table(Name="User")]
	public class PUser : IPresentationTable, INotifyPropertyChanging, INotifyPropertyChanged
	{
		private int _RecordID;
		/// <summary>
		/// Row version bytes the database regenerates on every write; the entity never computes
		/// this value itself.
		/// </summary>
		private Binary _ChangeCtr;
		private string _UserName;
		private System.Nullable<System.DateTime> _UserSince;
		private bool _IsInactive;
		private bool _IsAdmin;
		private System.Nullable<System.DateTime> _LastAccessDate;
		private string _EmailAddress;
		private string _MydotIdentity;
		private System.Nullable<global::System.Guid> _UID;
		private bool _IsReadOnly;
		private System.DateTime _LastModified;
		private bool _IsSystem;
		private bool _IsAdvisor;
		/// <summary>
		/// One EntitySet per foreign key pointing at User. Each is created in the constructor and
		/// never replaced, only refilled through Assign.
		/// </summary>
		private EntitySet<PCreateFromTemplateAction> _Action;
		private EntitySet<PCustomForm> _CustomForm;
		/// <summary>
		/// Holds the custom forms whose ModifiedBy column names this user, as opposed to
		/// _CustomForm, which is keyed on CreatedBy.
		/// </summary>
		private EntitySet<PCustomForm> _Record;
		private EntitySet<PCustomReport> _CustomReport;
		/// <summary>
		/// Holds the reports whose ModifiedBy column names this user, the counterpart of
		/// _CustomReport, which is keyed on CreatedBy.
		/// </summary>
		private EntitySet<PCustomReport> _CustomReport_ModifiedUser;
		private EntitySet<PJournalTransaction> _JournalTransaction;
		private EntitySet<PLoginSession> _LoginSession;
		private EntitySet<PUserAudit> _UserAudit;
		private EntitySet<PUserData> _UserData;
		private EntitySet<PUserPreferences> _UserPreferences;
		private EntitySet<PUserProperty> _UserProperty;
		private EntitySet<PUserRole> _UserRole;

		/// <summary>
		/// Not serialized, so a deserialized copy starts with no subscribers; the event accessors
		/// and Send methods treat null as having no listeners.
		/// </summary>
		[global::System.NonSerialized]
		private PropertyChangingEventHandler _PropertyChanging;
		[global::System.NonSerialized]
		private PropertyChangedEventHandler _PropertyChanged;

		/// <summary>
		/// Every EntitySet gets its attach and detach callbacks here. EntitySet calls the first
		/// when an entity is added to the set and the second when one is removed, which keeps the
		/// child's reference to this user in step with set membership.
		/// </summary>
		public PUser()
		{
			this._Action = new EntitySet<PCreateFromTemplateAction>(new Action<PCreateFromTemplateAction>(this.attach_Action), new Action<PCreateFromTemplateAction>(this.detach_Action));
			this._CustomForm = new EntitySet<PCustomForm>(new Action<PCustomForm>(this.attach_CustomForm), new Action<PCustomForm>(this.detach_CustomForm));
			this._Record = new EntitySet<PCustomForm>(new Action<PCustomForm>(this.attach_Record), new Action<PCustomForm>(this.detach_Record));
			this._CustomReport = new EntitySet<PCustomReport>(new Action<PCustomReport>(this.attach_CustomReport), new Action<PCustomReport>(this.detach_CustomReport));
			this._CustomReport_ModifiedUser = new EntitySet<PCustomReport>(new Action<PCustomReport>(this.attach_CustomReport_ModifiedUser), new Action<PCustomReport>(this.detach_CustomReport_ModifiedUser));
			this._JournalTransaction = new EntitySet<PJournalTransaction>(new Action<PJournalTransaction>(this.attach_JournalTransaction), new Action<PJournalTransaction>(this.detach_JournalTransaction));
			this._LoginSession = new EntitySet<PLoginSession>(new Action<PLoginSession>(this.attach_LoginSession), new Action<PLoginSession>(this.detach_LoginSession));
			this._UserAudit = new EntitySet<PUserAudit>(new Action<PUserAudit>(this.attach_UserAudit), new Action<PUserAudit>(this.detach_UserAudit));
			this._UserData = new EntitySet<PUserData>(new Action<PUserData>(this.attach_UserData), new Action<PUserData>(this.detach_UserData));
			this._UserPreferences = new EntitySet<PUserPreferences>(new Action<PUserPreferences>(this.attach_UserPreferences), new Action<PUserPreferences>(this.detach_UserPreferences));
			this._UserProperty = new EntitySet<PUserProperty>(new Action<PUserProperty>(this.attach_UserProperty), new Action<PUserProperty>(this.detach_UserProperty));
			this._UserRole = new EntitySet<PUserRole>(new Action<PUserRole>(this.attach_UserRole), new Action<PUserRole>(this.detach_UserRole));
		}
		
		/// <summary>
		/// Identity key generated by the database. AutoSync.OnInsert makes LINQ to SQL read the new
		/// value back into this property after an insert, so it is only meaningful once the row has
		/// been saved.
		/// </summary>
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
					// Raised before the field is overwritten so a change tracker listening to
					// PropertyChanging can record the original value first; swapping these two
					// lines would hand it the new value instead.
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}
		
		/// <summary>
		/// Version column used for optimistic concurrency. With IsVersion set, an update or delete
		/// matches the row on this value, and AutoSync.Always refreshes it after every insert and
		/// update. If the stored row changed meanwhile, the version differs and the write finds no
		/// matching row.
		/// </summary>
		[Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, DbType="rowversion NOT NULL", CanBeNull=false, IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
		
		/// <summary>
		/// UpdateCheck.Never here and on the other columns keeps them out of the concurrency check,
		/// leaving ChangeCtr alone to detect conflicting edits.
		/// </summary>
		[Column(Storage="_UserName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string UserName
		{
			get
			{
				return this._UserName;
			}
			set
			{
				if ((this._UserName != value))
				{
					this.SendPropertyChanging();
					this._UserName = value;
					this.SendPropertyChanged("UserName");
				}
			}
		}
		
		[Column(Storage="_UserSince", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> UserSince
		{
			get
			{
				return this._UserSince;
			}
			set
			{
				// Setting the same value again is a no-op: no validation and no events. This holds
				// for every scalar setter in the class.
				if ((this._UserSince != value))
				{
					// Rejects dates outside the SQL Server datetime range before any event fires,
					// so a bad value leaves the field and listeners untouched. For example,
					// DateTime.MinValue (year 1) falls below SqlDateTime.MinValue (1 January 1753)
					// and throws. Null skips the check and is stored.
					if (value.HasValue && (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value))
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataInvalidDate, "Invalid Date", value);
					this.SendPropertyChanging();
					this._UserSince = value;
					this.SendPropertyChanged("UserSince");
				}
			}
		}
		
		[Column(Storage="_IsInactive", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsInactive
		{
			get
			{
				return this._IsInactive;
			}
			set
			{
				if ((this._IsInactive != value))
				{
					this.SendPropertyChanging();
					this._IsInactive = value;
					this.SendPropertyChanged("IsInactive");
				}
			}
		}
		
		[Column(Storage="_IsAdmin", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsAdmin
		{
			get
			{
				return this._IsAdmin;
			}
			set
			{
				if ((this._IsAdmin != value))
				{
					this.SendPropertyChanging();
					this._IsAdmin = value;
					this.SendPropertyChanged("IsAdmin");
				}
			}
		}
		
		[Column(Storage="_LastAccessDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> LastAccessDate
		{
			get
			{
				return this._LastAccessDate;
			}
			set
			{
				if ((this._LastAccessDate != value))
				{
					// Same range check as UserSince: null is accepted, and an out-of-range date
					// throws before any change is signalled.
					if (value.HasValue && (value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value))
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataInvalidDate, "Invalid Date", value);
					this.SendPropertyChanging();
					this._LastAccessDate = value;
					this.SendPropertyChanged("LastAccessDate");
				}
			}
		}
		
		[Column(Storage="_EmailAddress", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string EmailAddress
		{
			get
			{
				return this._EmailAddress;
			}
			set
			{
				if ((this._EmailAddress != value))
				{
					this.SendPropertyChanging();
					this._EmailAddress = value;
					this.SendPropertyChanged("EmailAddress");
				}
			}
		}
		
		[Column(Storage="_MydotIdentity", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string MydotIdentity
		{
			get
			{
				return this._MydotIdentity;
			}
			set
			{
				if ((this._MydotIdentity != value))
				{
					this.SendPropertyChanging();
					this._MydotIdentity = value;
					this.SendPropertyChanged("MydotIdentity");
				}
			}
		}
		
		[Column(Storage="_UID", DbType="UniqueIdentifier", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<global::System.Guid> UID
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
		
		[Column(Storage="_IsReadOnly", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsReadOnly
		{
			get
			{
				return this._IsReadOnly;
			}
			set
			{
				if ((this._IsReadOnly != value))
				{
					this.SendPropertyChanging();
					this._IsReadOnly = value;
					this.SendPropertyChanged("IsReadOnly");
				}
			}
		}
		
		[Column(Storage="_LastModified", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					// The column is non-nullable, so any changed value is range checked. A default
					// DateTime (year 1) would throw here rather than reach the database.
					if ((value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value))
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DataInvalidDate, "Invalid Date", value);
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}
		
		[Column(Storage="_IsSystem", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsSystem
		{
			get
			{
				return this._IsSystem;
			}
			set
			{
				if ((this._IsSystem != value))
				{
					this.SendPropertyChanging();
					this._IsSystem = value;
					this.SendPropertyChanged("IsSystem");
				}
			}
		}
		
		[Column(Storage="_IsAdvisor", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool IsAdvisor
		{
			get
			{
				return this._IsAdvisor;
			}
			set
			{
				if ((this._IsAdvisor != value))
				{
					this.SendPropertyChanging();
					this._IsAdvisor = value;
					this.SendPropertyChanged("IsAdvisor");
				}
			}
		}
		
		/// <summary>
		/// Links this user's RecordID to the UserId column of the child rows. DeleteRule NO ACTION
		/// means deleting the user does not cascade to them.
		/// </summary>
		[Association(Name="FK_Action_User", Storage="_Action", ThisKey="RecordID", OtherKey="UserId", DeleteRule="NO ACTION")]
		public EntitySet<PCreateFromTemplateAction> Action
		{
			get
			{
				return this._Action;
			}
			set
			{
				// Refills the existing set from value instead of replacing the field, so the set
				// wired to this entity's attach and detach callbacks stays in place.
				this._Action.Assign(value);
			}
		}
		
		[Association(Name="FK_CustomForm_CreatedUser", Storage="_CustomForm", ThisKey="RecordID", OtherKey="CreatedBy", DeleteRule="NO ACTION")]
		public EntitySet<PCustomForm> CustomForm
		{
			get
			{
				return this._CustomForm;
			}
			set
			{
				this._CustomForm.Assign(value);
			}
		}
		
		/// <summary>
		/// A form created by user 5 and last modified by user 7 appears in user 5's CustomForm set
		/// and in user 7's Record set.
		/// </summary>
		[Association(Name="FK_CustomForm_ModifiedUser", Storage="_Record", ThisKey="RecordID", OtherKey="ModifiedBy", DeleteRule="NO ACTION")]
		public EntitySet<PCustomForm> Record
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
		
		[Association(Name="FK_CustomReport_CreatedUser", Storage="_CustomReport", ThisKey="RecordID", OtherKey="CreatedBy", DeleteRule="NO ACTION")]
		public EntitySet<PCustomReport> CustomReport
		{
			get
			{
				return this._CustomReport;
			}
			set
			{
				this._CustomReport.Assign(value);
			}
		}
		
		[Association(Name="FK_CustomReport_ModifiedUser", Storage="_CustomReport_ModifiedUser", ThisKey="RecordID", OtherKey="ModifiedBy", DeleteRule="NO ACTION")]
		public EntitySet<PCustomReport> CustomReport_ModifiedUser
		{
			get
			{
				return this._CustomReport_ModifiedUser;
			}
			set
			{
				this._CustomReport_ModifiedUser.Assign(value);
			}
		}
		
		[Association(Name="FK_JournalTransaction_User", Storage="_JournalTransaction", ThisKey="RecordID", OtherKey="UserId", DeleteRule="NO ACTION")]
		public EntitySet<PJournalTransaction> JournalTransaction
		{
			get
			{
				return this._JournalTransaction;
			}
			set
			{
				this._JournalTransaction.Assign(value);
			}
		}
		
		[Association(Name="FK_LoginSession_User", Storage="_LoginSession", ThisKey="RecordID", OtherKey="UserId", DeleteRule="NO ACTION")]
		public EntitySet<PLoginSession> LoginSession
		{
			get
			{
				return this._LoginSession;
			}
			set
			{
				this._LoginSession.Assign(value);
			}
		}
		
		[Association(Name="Fk_UserAudit_User", Storage="_UserAudit", ThisKey="RecordID", OtherKey="UserId", DeleteRule="NO ACTION")]
		public EntitySet<PUserAudit> UserAudit
		{
			get
			{
				return this._UserAudit;
			}
			set
			{
				this._UserAudit.Assign(value);
			}
		}
		
		[Association(Name="FK_UserData_User", Storage="_UserData", ThisKey="RecordID", OtherKey="UserId", DeleteRule="NO ACTION")]
		public EntitySet<PUserData> UserData
		{
			get
			{
				return this._UserData;
			}
			set
			{
				this._UserData.Assign(value);
			}
		}
		
		/// <summary>
		/// Unlike the other relations, this one joins on the child's UserRecordId column rather
		/// than UserId.
		/// </summary>
		[Association(Name="FK_UserPreferences_UserNew", Storage="_UserPreferences", ThisKey="RecordID", OtherKey="UserRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PUserPreferences> UserPreferences
		{
			get
			{
				return this._UserPreferences;
			}
			set
			{
				this._UserPreferences.Assign(value);
			}
		}
		
		[Association(Name="FK_UserProperty_User", Storage="_UserProperty", ThisKey="RecordID", OtherKey="UserId", DeleteRule="NO ACTION")]
		public EntitySet<PUserProperty> UserProperty
		{
			get
			{
				return this._UserProperty;
			}
			set
			{
				this._UserProperty.Assign(value);
			}
		}
		
		[Association(Name="FK_UserRole_User", Storage="_UserRole", ThisKey="RecordID", OtherKey="UserId", DeleteRule="NO ACTION")]
		public EntitySet<PUserRole> UserRole
		{
			get
			{
				return this._UserRole;
			}
			set
			{
				this._UserRole.Assign(value);
			}
		}
		
        /// <summary>
        /// Custom accessors replace the compiler's default so that subscribing and unsubscribing
        /// can work without taking a lock.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging 
		{
            add 
			{
                PropertyChangingEventHandler h = this._PropertyChanging;
                PropertyChangingEventHandler h2;
                do 
				{
                    h2 = h;
                    PropertyChangingEventHandler h3 = (PropertyChangingEventHandler)global::System.Delegate.Combine(h2, value);
                    // Installs the combined delegate only if the field still holds the snapshot
                    // h2. If another thread changed it in between, CompareExchange returns that
                    // newer value, h no longer equals h2, and the loop retries by combining
                    // against the fresh list.
                    h = System.Threading.Interlocked.CompareExchange<PropertyChangingEventHandler>(ref this._PropertyChanging, h3, h2);
                } 
				while ((h != h2));
            }
            remove 
			{
                PropertyChangingEventHandler h = this._PropertyChanging;
                PropertyChangingEventHandler h2;
                do 
				{
                    h2 = h;
                    // Removing a handler that was never added leaves the list unchanged, so the
                    // exchange succeeds and the loop ends after one pass.
                    PropertyChangingEventHandler h3 = (PropertyChangingEventHandler)global::System.Delegate.Remove(h2, value);
                    h = System.Threading.Interlocked.CompareExchange<PropertyChangingEventHandler>(ref this._PropertyChanging, h3, h2);
                } 
				while ((h != h2));
            }
        }

		public event PropertyChangedEventHandler PropertyChanged 
		{
			add 
			{
                PropertyChangedEventHandler h = this._PropertyChanged;
                PropertyChangedEventHandler h2;
                do 
				{
                    h2 = h;
                    PropertyChangedEventHandler h3 = (PropertyChangedEventHandler)global::System.Delegate.Combine(h2, value);
                    h = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this._PropertyChanged, h3, h2);
                } 
				while ((h != h2));
			}
			remove 
			{
                PropertyChangedEventHandler h = this._PropertyChanged;
                PropertyChangedEventHandler h2;
                do 
				{
                    h2 = h;
                    PropertyChangedEventHandler h3 = (PropertyChangedEventHandler)global::System.Delegate.Remove(h2, value);
                    h = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this._PropertyChanged, h3, h2);
                } 
				while ((h != h2));
			}
        }
		
		/// <summary>
		/// Virtual so a subclass can intercept change notifications; it fires before a scalar field
		/// changes and before an attach or detach callback updates a child.
		/// </summary>
		protected virtual void SendPropertyChanging() 
		{
			if ((this._PropertyChanging != null))
			{
				// Passes the shared args with an empty property name, so listeners learn that
				// something on this entity is about to change but not which property.
				this._PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Reads the handler field once per check and call, so with no subscribers a setter costs
		/// only the comparison and the store.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName) 
		{
			if ((this._PropertyChanged != null))
			{
				// A fresh args object is made per call because, unlike the changing notification,
				// this one carries the property's name.
				this._PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Each attach and detach pair signals a change on this user, then sets or clears the
		/// child's reference so the child side of the relation matches membership in the set.
		/// </summary>
		private void attach_Action(PAction entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_Action(PAction entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_CustomForm(PCustomForm entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_CustomForm(PCustomForm entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		/// <summary>
		/// Unlike attach_CustomForm, this sets ModifiedByUser rather than User, because this set is
		/// keyed on the ModifiedBy column.
		/// </summary>
		private void attach_Record(PCustomForm entity)
		{
			this.SendPropertyChanging();
			entity.ModifiedByUser = this;
		}
		
		private void detach_Record(PCustomForm entity)
		{
			this.SendPropertyChanging();
			// Clearing the back reference on removal is what lets the child's foreign key be
			// updated when the form leaves this user's Record set.
			entity.ModifiedByUser = null;
		}
		
		private void attach_CustomReport(PCustomReport entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_CustomReport(PCustomReport entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		/// <summary>
		/// Mirrors attach_Record for reports, so a report added to this set records this user as
		/// its modifier rather than its creator.
		/// </summary>
		private void attach_CustomReport_ModifiedUser(PCustomReport entity)
		{
			this.SendPropertyChanging();
			entity.ModifiedByUser = this;
		}
		
		private void detach_CustomReport_ModifiedUser(PCustomReport entity)
		{
			this.SendPropertyChanging();
			entity.ModifiedByUser = null;
		}
		
		private void attach_JournalTransaction(PJournalTransaction entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_JournalTransaction(PJournalTransaction entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_LoginSession(PLoginSession entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_LoginSession(PLoginSession entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_UserAudit(PUserAudit entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_UserAudit(PUserAudit entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_UserData(PUserData entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_UserData(PUserData entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_UserPreferences(PUserPreferences entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_UserPreferences(PUserPreferences entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_UserProperty(PUserProperty entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_UserProperty(PUserProperty entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_UserRole(PUserRole entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_UserRole(PUserRole entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}

		/// <summary>
		/// A single static instance shared by every PUser, which saves an allocation on each
		/// change; this is possible because the args carry no property-specific data.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
