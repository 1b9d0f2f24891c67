#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Data.SqlTypes;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	using VALNEVIK.Huxley.API;

	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="BankFeedAccount")]
	public class PBankFeedAccount : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private System.Nullable<int> _AccountId;
		
		private System.Nullable<int> _BankId;
		
		private string _TranslatorAccountId;
		
		private string _BankAccountName;
		
		private string _BankNumber;
		
		private string _BankAccountNumber;
		
		private string _BankAccountType;
		
		private string _BankCurrencyCode;
		
		private System.Nullable<bool> _BankAccountFieldPartiallyHeld;
		
		private string _RegistrationStatus;
		
		private System.Nullable<System.DateTime> _RegistrationStatusLastUpdate;
		
		private System.Nullable<System.Guid> _UID;
		
		private System.DateTime _LastModified;
		
		private EntityRef<PAccount> _Account;
		
		private EntityRef<PBank> _Bank;
		
		private EntitySet<PBankFeedEvent> _BankFeedEvent;

        public PBankFeedAccount()
		{
			this._Account = default(EntityRef<PAccount>);
			this._Bank = default(EntityRef<PBank>);
			this._BankFeedEvent = new EntitySet<PBankFeedEvent>(new Action<PBankFeedEvent>(this.attach_BankFeedEvent), new Action<PBankFeedEvent>(this.detach_BankFeedEvent));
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> AccountId
		{
			get
			{
				return this._AccountId;
			}
			set
			{
				if ((this._AccountId != value))
				{
					if (this._Account.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._AccountId = value;
					this.SendPropertyChanged("AccountId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankId", DbType="Int", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<int> BankId
		{
			get
			{
				return this._BankId;
			}
			set
			{
				if ((this._BankId != value))
				{
					if (this._Bank.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._BankId = value;
					this.SendPropertyChanged("BankId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TranslatorAccountId", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string TranslatorAccountId
		{
			get
			{
				return this._TranslatorAccountId;
			}
			set
			{
				if ((this._TranslatorAccountId != value))
				{
					this.SendPropertyChanging();
					this._TranslatorAccountId = value;
					this.SendPropertyChanged("TranslatorAccountId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankAccountName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string BankAccountName
		{
			get
			{
				return this._BankAccountName;
			}
			set
			{
				if ((this._BankAccountName != value))
				{
					this.SendPropertyChanging();
					this._BankAccountName = value;
					this.SendPropertyChanged("BankAccountName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string BankNumber
		{
			get
			{
				return this._BankNumber;
			}
			set
			{
				if ((this._BankNumber != value))
				{
					this.SendPropertyChanging();
					this._BankNumber = value;
					this.SendPropertyChanged("BankNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankAccountNumber", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string BankAccountNumber
		{
			get
			{
				return this._BankAccountNumber;
			}
			set
			{
				if ((this._BankAccountNumber != value))
				{
					this.SendPropertyChanging();
					this._BankAccountNumber = value;
					this.SendPropertyChanged("BankAccountNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankAccountType", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string BankAccountType
		{
			get
			{
				return this._BankAccountType;
			}
			set
			{
				if ((this._BankAccountType != value))
				{
					this.SendPropertyChanging();
					this._BankAccountType = value;
					this.SendPropertyChanged("BankAccountType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankCurrencyCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string BankCurrencyCode
		{
			get
			{
				return this._BankCurrencyCode;
			}
			set
			{
				if ((this._BankCurrencyCode != value))
				{
					this.SendPropertyChanging();
					this._BankCurrencyCode = value;
					this.SendPropertyChanged("BankCurrencyCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankAccountFieldPartiallyHeld", DbType="Bit", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<bool> BankAccountFieldPartiallyHeld
		{
			get
			{
				return this._BankAccountFieldPartiallyHeld;
			}
			set
			{
				if ((this._BankAccountFieldPartiallyHeld != value))
				{
					this.SendPropertyChanging();
					this._BankAccountFieldPartiallyHeld = value;
					this.SendPropertyChanged("BankAccountFieldPartiallyHeld");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegistrationStatus", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		public string RegistrationStatus
		{
			get
			{
				return this._RegistrationStatus;
			}
			set
			{
				if ((this._RegistrationStatus != value))
				{
					this.SendPropertyChanging();
					this._RegistrationStatus = value;
					this.SendPropertyChanged("RegistrationStatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegistrationStatusLastUpdate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> RegistrationStatusLastUpdate
		{
			get
			{
				return this._RegistrationStatusLastUpdate;
			}
			set
			{
				if ((this._RegistrationStatusLastUpdate != value))
				{
					if (value.HasValue)
					{
						if (value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value)
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidData, "Invalid Date", new object[] { value });
						}
					}
					this.SendPropertyChanging();
					this._RegistrationStatusLastUpdate = value;
					this.SendPropertyChanged("RegistrationStatusLastUpdate");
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
					if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
					{
						throw new HuxleyDataException(ExceptionCodes.InvalidData, "Invalid Date", new object[] { value });
					}
					this.SendPropertyChanging();
					this._LastModified = value;
					this.SendPropertyChanged("LastModified");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedAccount_Account", Storage="_Account", ThisKey="AccountId", OtherKey="RecordID", IsForeignKey=true)]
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
						previousValue.BankFeedAccount.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.BankFeedAccount.Add(this);
						this._AccountId = value.RecordID;
					}
					else
					{
						this._AccountId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedAccount_Bank", Storage="_Bank", ThisKey="BankId", OtherKey="RecordID", IsForeignKey=true)]
		public PBank Bank
		{
			get
			{
				return this._Bank.Entity;
			}
			set
			{
				PBank previousValue = this._Bank.Entity;
				if (((previousValue != value) 
							|| (this._Bank.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Bank.Entity = null;
						previousValue.BankFeedAccount.Remove(this);
					}
					this._Bank.Entity = value;
					if ((value != null))
					{
						value.BankFeedAccount.Add(this);
						this._BankId = value.RecordID;
					}
					else
					{
						this._BankId = default(Nullable<int>);
					}
					this.SendPropertyChanged("Bank");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedEvent_BankFeedAccount", Storage="_BankFeedEvent", ThisKey="RecordID", OtherKey="BankFeedAccountId", DeleteRule="NO ACTION")]
		public EntitySet<PBankFeedEvent> BankFeedEvent
		{
			get
			{
				return this._BankFeedEvent;
			}
			set
			{
				this._BankFeedEvent.Assign(value);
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
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_BankFeedEvent(PBankFeedEvent entity)
		{
			this.SendPropertyChanging();
			entity.BankFeedAccount = this;
		}
		
		private void detach_BankFeedEvent(PBankFeedEvent entity)
		{
			this.SendPropertyChanging();
			entity.BankFeedAccount = null;
		}
	}
	
	[global::System.Serializable]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="BankFeedEvent")]
	public class PBankFeedEvent : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private System.Data.Linq.Binary _ChangeCtr;
		
		private int _Type;
		
		private int _BankFeedAccountId;
		
		private System.Nullable<long> _TranslatorBalanceId;
		
		private System.Nullable<System.DateTime> _BalanceDate;
		
		private System.Nullable<decimal> _BalanceAmount;
		
		private System.Nullable<decimal> _AccruedCreditInterest;
		
		private System.Nullable<decimal> _AccruedDebitInterest;
		
		private System.Nullable<decimal> _ClosingBalanceAmount;
		
		private EntityRef<PBankFeedAccount> _BankFeedAccount;
		
		private EntitySet<PBankFeedTransaction> _BankFeedTransaction;
		
        public PBankFeedEvent()
		{
			this._BankFeedAccount = default(EntityRef<PBankFeedAccount>);
			this._BankFeedTransaction = new EntitySet<PBankFeedTransaction>(new Action<PBankFeedTransaction>(this.attach_BankFeedTransaction), new Action<PBankFeedTransaction>(this.detach_BankFeedTransaction));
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Type", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int Type
		{
			get
			{
				return this._Type;
			}
			set
			{
				if ((this._Type != value))
				{
					this.SendPropertyChanging();
					this._Type = value;
					this.SendPropertyChanged("Type");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankFeedAccountId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		public int BankFeedAccountId
		{
			get
			{
				return this._BankFeedAccountId;
			}
			set
			{
				if ((this._BankFeedAccountId != value))
				{
					if (this._BankFeedAccount.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._BankFeedAccountId = value;
					this.SendPropertyChanged("BankFeedAccountId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TranslatorBalanceId", DbType="BigInt", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<long> TranslatorBalanceId
		{
			get
			{
				return this._TranslatorBalanceId;
			}
			set
			{
				if ((this._TranslatorBalanceId != value))
				{
					this.SendPropertyChanging();
					this._TranslatorBalanceId = value;
					this.SendPropertyChanged("TranslatorBalanceId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceDate", DbType="DateTime", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<System.DateTime> BalanceDate
		{
			get
			{
				return this._BalanceDate;
			}
			set
			{
				if ((this._BalanceDate != value))
				{
					if (value.HasValue)
					{
						if (value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value)
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidData, "Invalid Date", new object[] { value });
						}
					}
					this.SendPropertyChanging();
					this._BalanceDate = value;
					this.SendPropertyChanged("BalanceDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceAmount", DbType="Decimal(19,2)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> BalanceAmount
		{
			get
			{
				return this._BalanceAmount;
			}
			set
			{
				if ((this._BalanceAmount != value))
				{
					if (value.HasValue)
					{
						try
						{
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 2);
						}
						catch (Exception ex)
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidData, ex);
						}
					}
					this.SendPropertyChanging();
					this._BalanceAmount = value;
					this.SendPropertyChanged("BalanceAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccruedCreditInterest", DbType="Decimal(19,2)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> AccruedCreditInterest
		{
			get
			{
				return this._AccruedCreditInterest;
			}
			set
			{
				if ((this._AccruedCreditInterest != value))
				{
					if (value.HasValue)
					{
						try
						{
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 2);
						}
						catch (Exception ex)
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidData, ex);
						}
					}
					this.SendPropertyChanging();
					this._AccruedCreditInterest = value;
					this.SendPropertyChanged("AccruedCreditInterest");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccruedDebitInterest", DbType="Decimal(19,2)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> AccruedDebitInterest
		{
			get
			{
				return this._AccruedDebitInterest;
			}
			set
			{
				if ((this._AccruedDebitInterest != value))
				{
					if (value.HasValue)
					{
						try
						{
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 2);
						}
						catch (Exception ex)
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidData, ex);
						}
					}
					this.SendPropertyChanging();
					this._AccruedDebitInterest = value;
					this.SendPropertyChanged("AccruedDebitInterest");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClosingBalanceAmount", DbType="Decimal(19,2)", UpdateCheck=UpdateCheck.Never)]
		public System.Nullable<decimal> ClosingBalanceAmount
		{
			get
			{
				return this._ClosingBalanceAmount;
			}
			set
			{
				if ((this._ClosingBalanceAmount != value))
				{
					if (value.HasValue)
					{
						try
						{
							SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 2);
						}
						catch (Exception ex)
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidData, ex);
						}
					}
					this.SendPropertyChanging();
					this._ClosingBalanceAmount = value;
					this.SendPropertyChanged("ClosingBalanceAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedEvent_BankFeedAccount", Storage="_BankFeedAccount", ThisKey="BankFeedAccountId", OtherKey="RecordID", IsForeignKey=true)]
		public PBankFeedAccount BankFeedAccount
		{
			get
			{
				return this._BankFeedAccount.Entity;
			}
			set
			{
				PBankFeedAccount previousValue = this._BankFeedAccount.Entity;
				if (((previousValue != value) 
							|| (this._BankFeedAccount.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._BankFeedAccount.Entity = null;
						previousValue.BankFeedEvent.Remove(this);
					}
					this._BankFeedAccount.Entity = value;
					if ((value != null))
					{
						value.BankFeedEvent.Add(this);
						this._BankFeedAccountId = value.RecordID;
					}
					else
					{
						this._BankFeedAccountId = default(int);
					}
					this.SendPropertyChanged("BankFeedAccount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_BankFeedTransaction_BankFeedEvent", Storage="_BankFeedTransaction", ThisKey="RecordID", OtherKey="BankFeedEventId", DeleteRule="NO ACTION")]
		public EntitySet<PBankFeedTransaction> BankFeedTransaction
		{
			get
			{
				return this._BankFeedTransaction;
			}
			set
			{
				this._BankFeedTransaction.Assign(value);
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
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_BankFeedTransaction(PBankFeedTransaction entity)
		{
			this.SendPropertyChanging();
			entity.BankFeedEvent = this;
		}
		
		private void detach_BankFeedTransaction(PBankFeedTransaction entity)
		{
			this.SendPropertyChanging();
			entity.BankFeedEvent = null;
		}
	}
}
#pragma warning restore 1591
