/*
 * Maps one row of the AccountBankDetail table to an object that LINQ to SQL can load, track and
 * save, linking an account to a banking-details record together with settings for that link. Each
 * setter compares the old and new values and, only on a real change, raises PropertyChanging
 * before writing the field and PropertyChanged after, so a tracking context can see the change.
 * The Account and BankingDetails setters keep the two foreign-key ids in step with their
 * references by copying the target's RecordID. The id setters refuse to change once the matching
 * reference has been loaded or assigned.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.BusinessLayer.Core;
using VALNEVIK.Huxley.VALNEVIKFramework.ORM;
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Entities
{
	[Table(Name="AccountBankDetail")]
	[Serializable()]
	public class PAccountBankDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// A single shared args object with an empty property name is reused for every
		/// PropertyChanging event, so no allocation is made per change, and listeners learn only
		/// that the entity is about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _RecordID;
		
		private Binary _ChangeCtr;
		
		private int _AccountRecordId;
		
		private string _CompanyTradingName;
		
		private string _BankCode;
		
		private string _DirectEntryUserId;
		
		private bool _CreateBankFile;

        private bool _IncludeSelfBalancingTransaction;

        private int _BankingDetailsId;
		private EntityRef<PAccount> _Account;
		private EntityRef<PBankingDetails> _BankingDetails;

		/// <summary>
		/// Leaves both references unloaded and unassigned, so AccountRecordId and BankingDetailsId
		/// can still be set directly until an association property is assigned or loaded.
		/// </summary>
		public PAccountBankDetail()
		{
			_Account = default(EntityRef<PAccount>);
			_BankingDetails = default(EntityRef<PBankingDetails>);
		}

		/// <summary>
		/// The database fills this identity key, and AutoSync.OnInsert reads it back after an
		/// insert, so a new object reports 0 until then. UpdateCheck.Never keeps this and the other
		/// columns out of the conflict check, which leaves ChangeCtr to detect concurrent edits.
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
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				}
			}
		}

		/// <summary>
		/// Rowversion used for optimistic concurrency: the loaded value is compared on update and
		/// delete, and AutoSync.Always refreshes it after each insert or update, so saving a stale
		/// copy ends in a change conflict.
		/// </summary>
		[Column(Storage="_ChangeCtr", AutoSync=AutoSync.Always, CanBeNull=false, DbType="rowversion NOT NULL", IsDbGenerated=true, IsVersion=true, UpdateCheck=UpdateCheck.Never)]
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
		
		[Column(Storage="_AccountRecordId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
					// Once Account is loaded or assigned, the key must change through Account
					// instead; the exception is thrown before any event fires, so the reference
					// and the key never disagree.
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
		
		[Column(Storage="_CompanyTradingName", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
		
		[Column(Storage="_BankCode", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
		
		[Column(Storage="_DirectEntryUserId", DbType="NVarChar(255)", UpdateCheck=UpdateCheck.Never)]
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
		
		[Column(Storage="_CreateBankFile", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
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

        [Column(Storage="_IncludeSelfBalancingTransaction", DbType="Bit NOT NULL", UpdateCheck=UpdateCheck.Never)]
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
		
		[Column(Storage="_BankingDetailsId", DbType="Int NOT NULL", UpdateCheck=UpdateCheck.Never)]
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

		[Association(Name="FK_AccountBankDetail_Account", Storage="_Account", ThisKey="AccountRecordId", OtherKey="RecordID", IsForeignKey=true)]
		public PAccount Account
		{
			get
			{
				return this._Account.Entity;
			}
			set
			{
				PAccount previousValue = this._Account.Entity;
				// The body also runs when the reference has never been loaded or assigned, so
				// assigning null to an unloaded reference still marks it assigned and zeroes the
				// key.
				if (((previousValue != value) 
							|| (this._Account.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove, so any call back into this
						// setter during the removal sees previousValue as null and has nothing
						// more to detach.
						this._Account.Entity = null;
						previousValue.AccountBankDetail.Remove(this);
					}
					this._Account.Entity = value;
					if ((value != null))
					{
						// The row joins the new account's collection and copies its key: an
						// account with RecordID 42 sets AccountRecordId to 42, and an account not
						// yet inserted still has RecordID 0, which is the value copied.
						value.AccountBankDetail.Add(this);
						this._AccountRecordId = value.RecordID;
					}
					else
					{
						// Clearing the account resets the key to 0 instead of leaving the old
						// account's id.
						this._AccountRecordId = default(int);
					}
					this.SendPropertyChanged("Account");
				}
			}
		}
		
		[Association(Name="FK_AccountBankDetail_BankingDetails", Storage="_BankingDetails", ThisKey="BankingDetailsId", OtherKey="RecordID", IsForeignKey=true)]
		public PBankingDetails BankingDetails
		{
			get
			{
				return this._BankingDetails.Entity;
			}
			set
			{
				PBankingDetails previousValue = this._BankingDetails.Entity;
				// The same bookkeeping as Account, using the AccountBankDetail collection on
				// PBankingDetails and the BankingDetailsId key.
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

		/// <summary>
		/// NonSerialized on the backing fields keeps subscribers, such as a tracking context, out
		/// of serialization of this Serializable entity, so a deserialized copy starts with no
		/// handlers.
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
	}
}
#pragma warning restore 1591
