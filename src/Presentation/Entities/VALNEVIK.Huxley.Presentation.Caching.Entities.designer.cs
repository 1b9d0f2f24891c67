#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Serializable()]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="LiveCardRegistration")]
	public class PLiveCardRegistration : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordID;
		private System.Data.Linq.Binary _ChangeCtr;
		private int _CardId;
		private int _CardInfoHash;
		private int _RegistrationId;
		private EntityRef<PCard> _Card;

		public PLiveCardRegistration()
		{
			this._Card = default(EntityRef<PCard>);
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CardId
		{
			get
			{
				return this._CardId;
			}
			set
			{
				if ((this._CardId != value))
				{
					if (this._Card.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CardId = value;
					this.SendPropertyChanged("CardId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardInfoHash", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int CardInfoHash
		{
			get
			{
				return this._CardInfoHash;
			}
			set
			{
				if ((this._CardInfoHash != value))
				{
					this.SendPropertyChanging();
					this._CardInfoHash = value;
					this.SendPropertyChanged("CardInfoHash");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegistrationId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int RegistrationId
		{
			get
			{
				return this._RegistrationId;
			}
			set
			{
				if ((this._RegistrationId != value))
				{
					this.SendPropertyChanging();
					this._RegistrationId = value;
					this.SendPropertyChanged("RegistrationId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_LiveCardRegistration_Card", Storage="_Card", ThisKey="CardId", OtherKey="RecordID", IsForeignKey=true)]
		public PCard Card
		{
			get
			{
				return this._Card.Entity;
			}
			set
			{
				PCard previousValue = this._Card.Entity;
				if (((previousValue != value) 
							|| (this._Card.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Card.Entity = null;
						previousValue.LiveCardRegistration.Remove(this);
					}
					this._Card.Entity = value;
					if ((value != null))
					{
						value.LiveCardRegistration.Add(this);
						this._CardId = value.RecordID;
					}
					else
					{
						this._CardId = default(int);
					}
					this.SendPropertyChanged("Card");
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

	[global::System.Serializable()]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="LoginSession")]
	public class PLoginSession : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordID;
		private System.Data.Linq.Binary _ChangeCtr;
		private System.Guid _SessionId;
		private int _UserId;
		private System.DateTime _Created;
		private System.Nullable<System.DateTime> _LastAccessed;
		private EntityRef<PUser> _User;

		public PLoginSession()
		{
			this._User = default(EntityRef<PUser>);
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Created", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime Created
		{
			get
			{
				return this._Created;
			}
			set
			{
				if ((this._Created != value))
				{
					if ((value < System.Data.SqlTypes.SqlDateTime.MinValue.Value
								|| value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value))
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DATE_OUT_OF_RANGE, "Invalid Date", new object[] { value });
					}
					this.SendPropertyChanging();
					this._Created = value;
					this.SendPropertyChanged("Created");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastAccessed", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> LastAccessed
		{
			get
			{
				return this._LastAccessed;
			}
			set
			{
				if ((this._LastAccessed != value))
				{
					if ((value.HasValue == true))
					{
						if ((value.Value < System.Data.SqlTypes.SqlDateTime.MinValue.Value
									|| value.Value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value))
						{
							throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DATE_OUT_OF_RANGE, "Invalid Date", new object[] { value });
						}
					}
					this.SendPropertyChanging();
					this._LastAccessed = value;
					this.SendPropertyChanged("LastAccessed");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_LoginSession_User", Storage="_User", ThisKey="UserId", OtherKey="RecordID", IsForeignKey=true)]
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
						previousValue.LoginSession.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.LoginSession.Add(this);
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

	[global::System.Serializable()]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="NZGSTReturnOptions")]
	public class PNZGSTReturnOptions : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		private int _RecordID;
		private System.Data.Linq.Binary _ChangeCtr;
		private System.DateTime _LastReportingDate;
		private bool _Is13PeriodIncluded;
		private int _ReportingFrequency;
		private int _ReportingBasis;
		private System.Nullable<int> _GSTOutputTaxAdjustmentAccountId;
		private System.Nullable<int> _GSTInputTaxAdjustmentAccountId;
		private EntityRef<PAccount> _Account;
		private EntityRef<PAccount> _GSTOutputTaxAdjustmentAccount;

		public PNZGSTReturnOptions()
		{
			this._Account = default(EntityRef<PAccount>);
			this._GSTOutputTaxAdjustmentAccount = default(EntityRef<PAccount>);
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastReportingDate", DbType="DateTime NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public System.DateTime LastReportingDate
		{
			get
			{
				return this._LastReportingDate;
			}
			set
			{
				if ((this._LastReportingDate != value))
				{
					if ((value < System.Data.SqlTypes.SqlDateTime.MinValue.Value
								|| value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value))
					{
						throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.DATE_OUT_OF_RANGE, "Invalid Date", new object[] { value });
					}
					this.SendPropertyChanging();
					this._LastReportingDate = value;
					this.SendPropertyChanged("LastReportingDate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Is13PeriodIncluded", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public bool Is13PeriodIncluded
		{
			get
			{
				return this._Is13PeriodIncluded;
			}
			set
			{
				if ((this._Is13PeriodIncluded != value))
				{
					this.SendPropertyChanging();
					this._Is13PeriodIncluded = value;
					this.SendPropertyChanged("Is13PeriodIncluded");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReportingFrequency", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ReportingFrequency
		{
			get
			{
				return this._ReportingFrequency;
			}
			set
			{
				if ((this._ReportingFrequency != value))
				{
					this.SendPropertyChanging();
					this._ReportingFrequency = value;
					this.SendPropertyChanged("ReportingFrequency");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReportingBasis", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int ReportingBasis
		{
			get
			{
				return this._ReportingBasis;
			}
			set
			{
				if ((this._ReportingBasis != value))
				{
					this.SendPropertyChanging();
					this._ReportingBasis = value;
					this.SendPropertyChanged("ReportingBasis");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GSTOutputTaxAdjustmentAccountId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> GSTOutputTaxAdjustmentAccountId
		{
			get
			{
				return this._GSTOutputTaxAdjustmentAccountId;
			}
			set
			{
				if ((this._GSTOutputTaxAdjustmentAccountId != value))
				{
					if (this._GSTOutputTaxAdjustmentAccount.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._GSTOutputTaxAdjustmentAccountId = value;
					this.SendPropertyChanged("GSTOutputTaxAdjustmentAccountId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GSTInputTaxAdjustmentAccountId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> GSTInputTaxAdjustmentAccountId
		{
			get
			{
				return this._GSTInputTaxAdjustmentAccountId;
			}
			set
			{
				if ((this._GSTInputTaxAdjustmentAccountId != value))
				{
					if (this._Account.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._GSTInputTaxAdjustmentAccountId = value;
					this.SendPropertyChanged("GSTInputTaxAdjustmentAccountId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_NZGSTReturnOptions_InputTaxAccount", Storage="_Account", ThisKey="GSTInputTaxAdjustmentAccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PAccount previousValue = this._Account.Entity;
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Account.Entity = null;
						previousValue.NZGSTReturnOptions.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.NZGSTReturnOptions.Add(this);
						this._GSTInputTaxAdjustmentAccountId = value.RecordID;
					}
					else
					{
						this._GSTInputTaxAdjustmentAccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_NZGSTReturnOptions_OutputTaxAccount", Storage="_GSTOutputTaxAdjustmentAccount", ThisKey="GSTOutputTaxAdjustmentAccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount GSTOutputTaxAdjustmentAccount
		{
			get
			{
				return this._GSTOutputTaxAdjustmentAccount.Entity;
			}
			set
			{
				PAccount previousValue = this._GSTOutputTaxAdjustmentAccount.Entity;
				if (((previousValue != value) 
							|| (this._GSTOutputTaxAdjustmentAccount.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._GSTOutputTaxAdjustmentAccount.Entity = null;
						previousValue.NZGSTReturnOptions_OutputTaxAccount.Remove(this);
					}
					this._GSTOutputTaxAdjustmentAccount.Entity = value;
					if ((value != null))
					{
						value.NZGSTReturnOptions_OutputTaxAccount.Add(this);
						this._GSTOutputTaxAdjustmentAccountId = value.RecordID;
					}
					else
					{
						this._GSTOutputTaxAdjustmentAccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("GSTOutputTaxAdjustmentAccount");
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
	#pragma warning disable 1591
}
#pragma warning restore 1591
