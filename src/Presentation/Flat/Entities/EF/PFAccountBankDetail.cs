/*
 * Holds one row of the AccountBankDetail table, which links an account to a banking-details record
 * and carries bank-file settings, as a change-notifying Entity Framework Core entity. Every scalar
 * setter skips equal values; otherwise it raises PropertyChanging, stores the value, raises
 * PropertyChanged and requests change detection. There are no decimal fields, so no range check
 * runs. Both navigations, Account and BankingDetails, keep the inverse AccountBankDetail
 * collection on each side in step and copy the target's RecordID into AccountRecordId or
 * BankingDetailsId. The injected loader, load invoker and change-detection service start null, are
 * filled by the constructor or SetServices, and are cleared by ClearServices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	/// <summary>
	/// The Table attribute maps this class to AccountBankDetail; the explicit IEntityServices
	/// members at the end are the entry points for attaching and detaching its services.
	/// </summary>
	[Serializable]
	[System.ComponentModel.DataAnnotations.Schema.Table("AccountBankDetail")]
	public class PFAccountBankDetail : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
        #region Construction

		/// <summary>
		/// DO NOT USE THIS CONSTRUCTOR
		/// This exists to support serialization, and is not intended for client code use.
		/// </summary>
		public PFAccountBankDetail():
            base()
		{
			this._Account = null;
			this._BankingDetails = null;
		}

        /// <summary>
        /// Sets the loader and the load invoker only. Change detection stays off until SetServices
        /// provides the third service.
        /// </summary>
        public PFAccountBankDetail(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker):
            this()
        { 	
    		this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
        }

        #endregion Construction
        
		#region Attribute Properties
		
		#region RecordID
		/// <summary>
		/// Property mapped to attribute RecordID.
		///		
		/// Attribute mapped to database column 'AccountBankDetail.RecordID'.
		/// </summary>	
		[Mapped]
		[System.ComponentModel.DataAnnotations.Key]
		[System.ComponentModel.DataAnnotations.Schema.Column("RecordID")]
		public int RecordID
		{
			get
			{
				return this._RecordID;
			}
			set
			{
				// Equal values exit early, with no events and no detection request.
				if(_RecordID != value)
				{
					this.SendPropertyChanging();
					this._RecordID = value;
					this.SendPropertyChanged("RecordID");
				    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion RecordID
			
		#region ChangeCtr
		/// <summary>
		/// Property mapped to attribute ChangeCtr.
		///		
		/// Attribute mapped to database column 'AccountBankDetail.ChangeCtr'.
		/// </summary>	
		[Mapped]
		[System.ComponentModel.DataAnnotations.Timestamp]
		[System.ComponentModel.DataAnnotations.Schema.Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{
				return this._ChangeCtr;
			}
			set
			{
				// Arrays are compared by reference, so a new array holding the same bytes still
				// raises both events. The Timestamp attribute makes EF Core use this column as a
				// concurrency token.
				if(_ChangeCtr != value)
				{
					this.SendPropertyChanging();
					this._ChangeCtr = value;
					this.SendPropertyChanged("ChangeCtr");
				    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion ChangeCtr
			
		#region CompanyTradingName
		/// <summary>
		/// Property mapped to attribute CompanyTradingName.
		///		
		/// Attribute mapped to database column 'AccountBankDetail.CompanyTradingName'.
		/// </summary>	
		[Mapped]
		[System.ComponentModel.DataAnnotations.StringLength(255)]
		[System.ComponentModel.DataAnnotations.Schema.Column("CompanyTradingName")]
		public string CompanyTradingName
		{
			get
			{
				return this._CompanyTradingName;
			}
			set
			{
				// String != compares content, so assigning an equal string in a new instance is a
				// no-op. Changing between null and "" does count as a change. The 255-length
				// annotation is not checked by this setter.
				if(_CompanyTradingName != value)
				{
					this.SendPropertyChanging();
					this._CompanyTradingName = value;
					this.SendPropertyChanged("CompanyTradingName");
				    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion CompanyTradingName
			
		#region BankCode
		/// <summary>
		/// Property mapped to attribute BankCode.
		///		
		/// Attribute mapped to database column 'AccountBankDetail.BankCode'.
		/// </summary>	
		[Mapped]
		[System.ComponentModel.DataAnnotations.StringLength(255)]
		[System.ComponentModel.DataAnnotations.Schema.Column("BankCode")]
		public string BankCode
		{
			get
			{
				return this._BankCode;
			}
			set
			{
				// Like CompanyTradingName, this setter does no length or format check, so any
				// string, including null, is stored as given.
				if(_BankCode != value)
				{
					this.SendPropertyChanging();
					this._BankCode = value;
					this.SendPropertyChanged("BankCode");
				    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion BankCode
			
		#region DirectEntryUserId
		/// <summary>
		/// Property mapped to attribute DirectEntryUserId.
		///		
		/// Attribute mapped to database column 'AccountBankDetail.DirectEntryUserId'.
		/// </summary>	
		[Mapped]
		[System.ComponentModel.DataAnnotations.StringLength(255)]
		[System.ComponentModel.DataAnnotations.Schema.Column("DirectEntryUserId")]
		public string DirectEntryUserId
		{
			get
			{
				return this._DirectEntryUserId;
			}
			set
			{
				if(_DirectEntryUserId != value)
				{
					this.SendPropertyChanging();
					this._DirectEntryUserId = value;
					this.SendPropertyChanged("DirectEntryUserId");
				    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion DirectEntryUserId
			
		#region CreateBankFile
		/// <summary>
		/// Property mapped to attribute CreateBankFile.
		///		
		/// Attribute mapped to database column 'AccountBankDetail.CreateBankFile'.
		/// </summary>	
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("CreateBankFile")]
		public bool CreateBankFile
		{
			get
			{
				return this._CreateBankFile;
			}
			set
			{
				// A bool flag only changes on an actual flip; setting true twice raises events
				// once.
				if(_CreateBankFile != value)
				{
					this.SendPropertyChanging();
					this._CreateBankFile = value;
					this.SendPropertyChanged("CreateBankFile");
				    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion CreateBankFile
			
		#region IncludeSelfBalancingTransaction
		/// <summary>
		/// Property mapped to attribute IncludeSelfBalancingTransaction.
		///		
		/// Attribute mapped to database column 'AccountBankDetail.IncludeSelfBalancingTransaction'.
		/// </summary>	
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("IncludeSelfBalancingTransaction")]
		public bool IncludeSelfBalancingTransaction
		{
			get
			{
				return this._IncludeSelfBalancingTransaction;
			}
			set
			{
				if(_IncludeSelfBalancingTransaction != value)
				{
					this.SendPropertyChanging();
					this._IncludeSelfBalancingTransaction = value;
					this.SendPropertyChanged("IncludeSelfBalancingTransaction");
				    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion IncludeSelfBalancingTransaction
			
		#region BankAccountType
		/// <summary>
		/// Property mapped to attribute BankAccountType.
		///		
		/// Attribute mapped to database column 'AccountBankDetail.BankAccountType'.
		/// </summary>	
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("BankAccountType")]
		public int BankAccountType
		{
			get
			{
				return this._BankAccountType;
			}
			set
			{
				// The setter accepts any int, with no range or allowed-value check.
				if(_BankAccountType != value)
				{
					this.SendPropertyChanging();
					this._BankAccountType = value;
					this.SendPropertyChanged("BankAccountType");
				    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion BankAccountType
			
		#region AccountRecordId
		/// <summary>
		/// Property mapped to attribute AccountRecordId.
		///		
		/// Attribute mapped to database column 'AccountBankDetail.AccountRecordId'.
		/// </summary>	
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("AccountRecordId")]
		public int AccountRecordId
		{
			get
			{
				return this._AccountRecordId;
			}
			set
			{
				// Setting the id directly does not update Account or either AccountBankDetail
				// collection, so the id and the reference can disagree until Account is assigned.
				if(_AccountRecordId != value)
				{
					this.SendPropertyChanging();
					this._AccountRecordId = value;
					this.SendPropertyChanged("AccountRecordId");
				    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion AccountRecordId
			
		#region BankingDetailsId
		/// <summary>
		/// Property mapped to attribute BankingDetailsId.
		///		
		/// Attribute mapped to database column 'AccountBankDetail.BankingDetailsId'.
		/// </summary>	
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("BankingDetailsId")]
		public int BankingDetailsId
		{
			get
			{
				return this._BankingDetailsId;
			}
			set
			{
				// Like AccountRecordId, this leaves the BankingDetails reference and its
				// collection untouched.
				if(_BankingDetailsId != value)
				{
					this.SendPropertyChanging();
					this._BankingDetailsId = value;
					this.SendPropertyChanged("BankingDetailsId");
				    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#endregion BankingDetailsId
					
		#endregion Attribute Properties

		#region Navigation Property Properties

		#region Account
		[Mapped]
		public PFAccount Account
		{
			get
			{
		        // When a loader is attached, every read requests a load of Account before the load
		        // invoker receives the current reference, which may be null.
		        if (_LazyLoader != null)
                    _LazyLoader.Load(this, "Account");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(this._Account);
				return this._Account;					
			}
			set
			{
				PFAccount oldValue = _Account;
				// Because the comparison is by reference, reassigning the same account does not
				// refresh AccountRecordId even if that account's RecordID changed.
				if(!ReferenceEquals(oldValue, value))
				{
					this.SendPropertyChanging();
					if(oldValue != null)
					{
						// The field is cleared before the old account's collection drops this
						// entity, so during Remove this entity already has no account.
						this._Account = null;
						oldValue.AccountBankDetail.Remove(this);						
					}	
					this._Account = value;					
					if(value	!= null)
					{
						value.AccountBankDetail.Add(this);
						// The new account gains this entity in its AccountBankDetail collection,
						// and AccountRecordId becomes its RecordID (for example 42) without
						// AccountRecordId events.
						this._AccountRecordId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Removing the account sets the id to 0.
						this._AccountRecordId = default(int);
					}
					this.SendPropertyChanged("Account");
				    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		#endregion Account
		
		#region BankingDetails
		[Mapped]
		public PFBankingDetails BankingDetails
		{
			get
			{
		        if (_LazyLoader != null)
                    _LazyLoader.Load(this, "BankingDetails");
				if (_LoadInvoker != null)
				    _LoadInvoker.Invoke(this._BankingDetails);
				return this._BankingDetails;					
			}
			set
			{
				PFBankingDetails oldValue = _BankingDetails;
				// Follows the same sequence as Account but against the banking-details record's
				// own AccountBankDetail collection, so this entity can sit in two collections at
				// once, one per parent.
				if(!ReferenceEquals(oldValue, value))
				{
					this.SendPropertyChanging();
					if(oldValue != null)
					{
						// Cleared before the old record's collection is updated, so during that
						// Remove this entity no longer points at the old banking details.
						this._BankingDetails = null;
						oldValue.AccountBankDetail.Remove(this);						
					}	
					this._BankingDetails = value;					
					if(value	!= null)
					{
						value.AccountBankDetail.Add(this);
						// BankingDetailsId takes the new record's RecordID through RealId, so a
						// record with RecordID 9 gives 9. Clearing the navigation gives 0.
						this._BankingDetailsId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._BankingDetailsId = default(int);
					}
					this.SendPropertyChanged("BankingDetails");
				    ((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		#endregion BankingDetails
					
		#endregion Navigation Property Properties

		#region INotifyPropertyChangingandChanged Members

        /// <summary>
        /// Handlers are not serialized, so a deserialized entity has no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// One static instance with an empty name is reused for every change, so PropertyChanging
        /// never says which property is affected. PropertyChanged does name it.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging != null))
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// A new args object carries the property name on each call; nothing is raised when there
		/// are no subscribers.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((PropertyChanged != null))
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#endregion
		
		#region Member Variables

        /// <summary>
        /// Not serialized; after deserialization every null guard makes loading and change
        /// detection no-ops until SetServices runs.
        /// </summary>
        [NonSerialized]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
		
		private int _RecordID;
		private byte[] _ChangeCtr;
		private string _CompanyTradingName;
		private string _BankCode;
		private string _DirectEntryUserId;
		private bool _CreateBankFile;
		private bool _IncludeSelfBalancingTransaction;
		private int _BankAccountType;
		private int _AccountRecordId;
		private int _BankingDetailsId;
		private PFAccount _Account;
		private PFBankingDetails _BankingDetails;
		
		#endregion
		
		#region IEntityServices Members

        /// <summary>
        /// Returns RecordID as is; navigation setters elsewhere use this value as the foreign key
        /// they store.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return this._RecordID; }
        }

        void IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Only empty slots are filled, so services set earlier are kept and their factories
            // are not called.
            if (this._LazyLoader == null)
            {
                this._LazyLoader = lazyLoader();
            }
            if (this._LoadInvoker == null)
            {
                this._LoadInvoker = loadInvoker();
            }
            if (this._ForceDetectChanges == null)
            {
                this._ForceDetectChanges = forceDetectChanges();
            }
        }

        /// <summary>
        /// Once cleared, reads of Account and BankingDetails return cached references without
        /// loading, and setters request no detection.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            // With no service attached, this call does nothing.
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        void IEntityServices.ResetEntityId()
        {
            // Bypasses the RecordID setter, so no events fire and no detection is requested.
            this._RecordID = default(int);
            
        }

        #endregion
    }
}
