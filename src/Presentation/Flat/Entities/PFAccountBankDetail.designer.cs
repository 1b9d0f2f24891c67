namespace VALNEVIK.Huxley.Presentation.Flat.Entities
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="AccountBankDetail")]
	[global::System.Serializable()]
	public class PFAccountBankDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;

		private global::System.Data.Linq.Binary _ChangeCtr;

		private string _CompanyTradingName;

		private string _BankCode;

		private string _DirectEntryUserId;

		private bool _CreateBankFile;

		private bool _IncludeSelfBalancingTransaction;

		private int _AccountRecordId;

		private int _BankingDetailsId;

		private EntityRef<PFAccount> _Account;

		private EntityRef<PFBankingDetails> _BankingDetails;
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public PFAccountBankDetail()
		{
			this._Account = default(EntityRef<PFAccount>);
			this._BankingDetails = default(EntityRef<PFBankingDetails>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RecordID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompanyTradingName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string CompanyTradingName
		{
			get
			{
				return this._CompanyTradingName;
			}
			set
			{
				if ((this._CompanyTradingName != value))
				{
					this.SendPropertyChanging();
					this._CompanyTradingName = value;
					this.SendPropertyChanged("CompanyTradingName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string BankCode
		{
			get
			{
				return this._BankCode;
			}
			set
			{
				if ((this._BankCode != value))
				{
					this.SendPropertyChanging();
					this._BankCode = value;
					this.SendPropertyChanged("BankCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DirectEntryUserId", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public string DirectEntryUserId
		{
			get
			{
				return this._DirectEntryUserId;
			}
			set
			{
				if ((this._DirectEntryUserId != value))
				{
					this.SendPropertyChanging();
					this._DirectEntryUserId = value;
					this.SendPropertyChanged("DirectEntryUserId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreateBankFile", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public bool CreateBankFile
		{
			get
			{
				return this._CreateBankFile;
			}
			set
			{
				if ((this._CreateBankFile != value))
				{
					this.SendPropertyChanging();
					this._CreateBankFile = value;
					this.SendPropertyChanged("CreateBankFile");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IncludeSelfBalancingTransaction", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public bool IncludeSelfBalancingTransaction
		{
			get
			{
				return this._IncludeSelfBalancingTransaction;
			}
			set
			{
				if ((this._IncludeSelfBalancingTransaction != value))
				{
					this.SendPropertyChanging();
					this._IncludeSelfBalancingTransaction = value;
					this.SendPropertyChanged("IncludeSelfBalancingTransaction");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountRecordId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int AccountRecordId
		{
			get
			{
				return this._AccountRecordId;
			}
			set
			{
				if ((this._AccountRecordId != value))
				{
					if (this._Account.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._AccountRecordId = value;
					this.SendPropertyChanged("AccountRecordId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankingDetailsId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public int BankingDetailsId
		{
			get
			{
				return this._BankingDetailsId;
			}
			set
			{
				if ((this._BankingDetailsId != value))
				{
					if (this._BankingDetails.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._BankingDetailsId = value;
					this.SendPropertyChanged("BankingDetailsId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_AccountBankDetail_Account", Storage="_Account", ThisKey="AccountRecordId", OtherKey="RecordID", IsForeignKey=true)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public PFAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PFAccount previousValue = this._Account.Entity;
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Account.Entity = null;
						previousValue.AccountBankDetail.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						value.AccountBankDetail.Add(this);
						this._AccountRecordId = value.RecordID;
					}
					else
					{
						this._AccountRecordId = default(int);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="FK_AccountBankDetail_BankingDetails", Storage="_BankingDetails", ThisKey="BankingDetailsId", OtherKey="RecordID", IsForeignKey=true)]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public PFBankingDetails BankingDetails
		{
			get
			{
				return this._BankingDetails.Entity;
			}
			set
			{
				PFBankingDetails previousValue = this._BankingDetails.Entity;
				if (((previousValue != value) 
							|| (this._BankingDetails.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._BankingDetails.Entity = null;
						previousValue.AccountBankDetail.Remove(this);
					}
					this._BankingDetails.Entity = value;
					if ((value != null))
					{
						value.AccountBankDetail.Add(this);
						this._BankingDetailsId = value.RecordID;
					}
					else
					{
						this._BankingDetailsId = default(int);
					}
					this.SendPropertyChanged("BankingDetails");
				}
			}
		}
		
		[field: global::System.NonSerialized()]
		public event PropertyChangingEventHandler PropertyChanging;
		
		[field: global::System.NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
