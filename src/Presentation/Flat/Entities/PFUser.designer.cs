namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Data.SqlTypes;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Serializable()]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="User")]
	public class PFUser : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private string _UserName;
		
		private System.Nullable<System.DateTime> _UserSince;
		
		private bool _IsInactive;
		
		private bool _IsAdmin;
		
		private System.Nullable<System.DateTime> _LastAccessDate;
		
		private string _EmailAddress;
		
		private string _MydotIdentity;
		
		private System.Nullable<System.Guid> _UID;
		
		private bool _IsReadOnly;
		
		private System.DateTime _LastModified;
		
		private bool _IsSystem;
		
		private bool _IsAdvisor;
		
		private EntitySet<PFAction> _Action;
		
		private EntitySet<PFCustomForm> _CustomForm;
		
		private EntitySet<PFCustomForm> _Record;
		
		private EntitySet<PFCustomReport> _CustomReport;
		
		private EntitySet<PFCustomReport> _CustomReport_ModifiedUser;
		
		private EntitySet<PFJournalTransaction> _JournalTransaction;
		
		private EntitySet<PFLoginSession> _LoginSession;
		
		private EntitySet<PFUserAudit> _UserAudit;
		
		private EntitySet<PFUserData> _UserData;
		
		private EntitySet<PFUserPreferences> _UserPreferences;
		
		private EntitySet<PFUserProperty> _UserProperty;
		
		private EntitySet<PFUserRole> _UserRole;
		
		public PFUser()
		{
			this._Action = new EntitySet<PFAction>(new Action<PFAction>(this.attach_Action), new Action<PFAction>(this.detach_Action));
			this._CustomForm = new EntitySet<PFCustomForm>(new Action<PFCustomForm>(this.attach_CustomForm), new Action<PFCustomForm>(this.detach_CustomForm));
			this._Record = new EntitySet<PFCustomForm>(new Action<PFCustomForm>(this.attach_Record), new Action<PFCustomForm>(this.detach_Record));
			this._CustomReport = new EntitySet<PFCustomReport>(new Action<PFCustomReport>(this.attach_CustomReport), new Action<PFCustomReport>(this.detach_CustomReport));
			this._CustomReport_ModifiedUser = new EntitySet<PFCustomReport>(new Action<PFCustomReport>(this.attach_CustomReport_ModifiedUser), new Action<PFCustomReport>(this.detach_CustomReport_ModifiedUser));
			this._JournalTransaction = new EntitySet<PFJournalTransaction>(new Action<PFJournalTransaction>(this.attach_JournalTransaction), new Action<PFJournalTransaction>(this.detach_JournalTransaction));
			this._LoginSession = new EntitySet<PFLoginSession>(new Action<PFLoginSession>(this.attach_LoginSession), new Action<PFLoginSession>(this.detach_LoginSession));
			this._UserAudit = new EntitySet<PFUserAudit>(new Action<PFUserAudit>(this.attach_UserAudit), new Action<PFUserAudit>(this.detach_UserAudit));
			this._UserData = new EntitySet<PFUserData>(new Action<PFUserData>(this.attach_UserData), new Action<PFUserData>(this.detach_UserData));
			this._UserPreferences = new EntitySet<PFUserPreferences>(new Action<PFUserPreferences>(this.attach_UserPreferences), new Action<PFUserPreferences>(this.detach_UserPreferences));
			this._UserProperty = new EntitySet<PFUserProperty>(new Action<PFUserProperty>(this.attach_UserProperty), new Action<PFUserProperty>(this.detach_UserProperty));
			this._UserRole = new EntitySet<PFUserRole>(new Action<PFUserRole>(this.attach_UserRole), new Action<PFUserRole>(this.detach_UserRole));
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
		public System.Data.Linq.Binary ChangeCtr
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserSince", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> UserSince
		{
			get
			{
				return this._UserSince;
			}
			set
			{
				if ((this._UserSince != value))
				{
					if (value.HasValue)
					{
						if (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue)
						{
							throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.InvalidDate, "Invalid Date", new object[] { value });
						}
					}
					this.SendPropertyChanging();
					this._UserSince = value;
					this.SendPropertyChanged("UserSince");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsInactive", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsAdmin", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastAccessDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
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
					if (value.HasValue)
					{
						if (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue)
						{
							throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.InvalidDate, "Invalid Date", new object[] { value });
						}
					}
					this.SendPropertyChanging();
					this._LastAccessDate = value;
					this.SendPropertyChanged("LastAccessDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailAddress", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MydotIdentity", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
        
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsReadOnly", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
					{
						throw new global::VALNEVIK.Huxley.API.HuxleyDataException(global::VALNEVIK.Huxley.API.ExceptionCodes.InvalidDate, "Invalid Date", new object[] { value });
					}
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsSystem", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsAdvisor", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
        
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_Action_User", Storage="_Action", ThisKey="RecordID", OtherKey="UserId", DeleteRule="NO ACTION")]
		public EntitySet<PFAction> Action
		{
			get
			{
				return this._Action;
			}
			set
			{
				this._Action.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomForm_CreatedUser", Storage="_CustomForm", ThisKey="RecordID", OtherKey="CreatedBy", DeleteRule="NO ACTION")]
		public EntitySet<PFCustomForm> CustomForm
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomForm_ModifiedUser", Storage="_Record", ThisKey="RecordID", OtherKey="ModifiedBy", DeleteRule="NO ACTION")]
		public EntitySet<PFCustomForm> Record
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomReport_CreatedUser", Storage="_CustomReport", ThisKey="RecordID", OtherKey="CreatedBy", DeleteRule="NO ACTION")]
		public EntitySet<PFCustomReport> CustomReport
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_CustomReport_ModifiedUser", Storage="_CustomReport_ModifiedUser", ThisKey="RecordID", OtherKey="ModifiedBy", DeleteRule="NO ACTION")]
		public EntitySet<PFCustomReport> CustomReport_ModifiedUser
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_JournalTransaction_User", Storage="_JournalTransaction", ThisKey="RecordID", OtherKey="UserId", DeleteRule="NO ACTION")]
		public EntitySet<PFJournalTransaction> JournalTransaction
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_LoginSession_User", Storage="_LoginSession", ThisKey="RecordID", OtherKey="UserId", DeleteRule="NO ACTION")]
		public EntitySet<PFLoginSession> LoginSession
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Fk_UserAudit_User", Storage="_UserAudit", ThisKey="RecordID", OtherKey="UserId", DeleteRule="NO ACTION")]
		public EntitySet<PFUserAudit> UserAudit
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_UserData_User", Storage="_UserData", ThisKey="RecordID", OtherKey="UserId", DeleteRule="NO ACTION")]
		public EntitySet<PFUserData> UserData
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_UserPreferences_UserNew", Storage="_UserPreferences", ThisKey="RecordID", OtherKey="UserRecordId", DeleteRule="NO ACTION")]
		public EntitySet<PFUserPreferences> UserPreferences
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_UserProperty_User", Storage="_UserProperty", ThisKey="RecordID", OtherKey="UserId", DeleteRule="NO ACTION")]
		public EntitySet<PFUserProperty> UserProperty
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_UserRole_User", Storage="_UserRole", ThisKey="RecordID", OtherKey="UserId", DeleteRule="NO ACTION")]
		public EntitySet<PFUserRole> UserRole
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
		
		private void attach_Action(PFAction entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_Action(PFAction entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_CustomForm(PFCustomForm entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_CustomForm(PFCustomForm entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_Record(PFCustomForm entity)
		{
			this.SendPropertyChanging();
			entity.ModifiedByUser = this;
		}
		
		private void detach_Record(PFCustomForm entity)
		{
			this.SendPropertyChanging();
			entity.ModifiedByUser = null;
		}
		
		private void attach_CustomReport(PFCustomReport entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_CustomReport(PFCustomReport entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_CustomReport_ModifiedUser(PFCustomReport entity)
		{
			this.SendPropertyChanging();
			entity.ModifiedByUser = this;
		}
		
		private void detach_CustomReport_ModifiedUser(PFCustomReport entity)
		{
			this.SendPropertyChanging();
			entity.ModifiedByUser = null;
		}
		
		private void attach_JournalTransaction(PFJournalTransaction entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_JournalTransaction(PFJournalTransaction entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_LoginSession(PFLoginSession entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_LoginSession(PFLoginSession entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_UserAudit(PFUserAudit entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_UserAudit(PFUserAudit entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_UserData(PFUserData entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_UserData(PFUserData entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_UserPreferences(PFUserPreferences entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_UserPreferences(PFUserPreferences entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_UserProperty(PFUserProperty entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_UserProperty(PFUserProperty entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_UserRole(PFUserRole entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_UserRole(PFUserRole entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
	}
}
#pragma warning restore 1591
