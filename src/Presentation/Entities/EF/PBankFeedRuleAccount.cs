#pragma warning disable 1591

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	#region Using Directives

	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Linq;
	using VALNEVIK.Huxley.Utilities.Context;

	#endregion

	/// <summary>
	/// Link row that ties a bank-feed rule to one account. It has two required int foreign keys,
	/// and changes are raised the same way as on the rule.
	/// </summary>
	[Serializable]
    [Table("BankFeedRuleAccount")]
    public class PBankFeedRuleAccount : IEFPresentationEntity
	{
		public PBankFeedRuleAccount()
		{
			_Account = null;
			_BankFeedRule = null;
		}
		
		public PBankFeedRuleAccount(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		
				private int _RecordID;
				private byte[] _ChangeCtr;
				/// <summary>
				/// Both keys are non-nullable, so an unlinked row holds 0 and never null.
				/// </summary>
				private int _BankFeedRuleId;
				private int _AccountId;
				
		private PAccount _Account;
		private PBankFeedRule _BankFeedRule;
		
		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get
			{
				return _RecordID;
			}
			set
			{
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				// Reference comparison on the array, not on its contents.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("BankFeedRuleId")]
		public int BankFeedRuleId
		{
			get
			{
				return _BankFeedRuleId;
			}
			set
			{
				if (_BankFeedRuleId != value)
				{
					SendPropertyChanging();
					_BankFeedRuleId = value;
					SendPropertyChanged("BankFeedRuleId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("AccountId")]
		public int AccountId
		{
			get
			{
				return _AccountId;
			}
			set
			{
				if (_AccountId != value)
				{
					SendPropertyChanging();
					_AccountId = value;
					SendPropertyChanged("AccountId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
				
				
				
		[Mapped]
		public PAccount Account
		{
			get
			{
				// Load first so the invoker receives the populated reference.
				_LazyLoader?.Load(this, "Account");
				_LoadInvoker?.Invoke(_Account);
				return _Account;
			}
			set
			{
				// Old account first, new account second. _Account is cleared before the removal so
				// that the callback from the account's collection, which sets this back to null,
				// sees no change and stops.
				var previousValue = _Account;
				if (previousValue != value)
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						_Account = null;
						previousValue.BankFeedRuleAccount.Remove(this);
					}
					_Account = value;
					if (value != null)
					{
						value.BankFeedRuleAccount.Add(this);
                        // The key comes from the account's RecordID and is written without an
                        // AccountId event. For an unsaved account it may be 0.
                        _AccountId = ((IEntityServices)value).RealId;
					}
					else
					{
                        // With no account the key becomes 0, the int default.
                        _AccountId = default(int);
					}
					SendPropertyChanged("Account");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PBankFeedRule BankFeedRule
		{
			get
			{
				_LazyLoader?.Load(this, "BankFeedRule");
				_LoadInvoker?.Invoke(_BankFeedRule);
				return _BankFeedRule;
			}
			set
			{
				// Same ordering as Account. Each assignment also adds this row to the new rule's
				// BankFeedRuleAccount set, whose attach handler sets this property again. The
				// change check ends that cycle.
				var previousValue = _BankFeedRule;
				if (previousValue != value)
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						_BankFeedRule = null;
						previousValue.BankFeedRuleAccount.Remove(this);
					}
					_BankFeedRule = value;
					if (value != null)
					{
						value.BankFeedRuleAccount.Add(this);
                        // The key takes the rule's RecordID without raising a BankFeedRuleId
                        // event.
                        _BankFeedRuleId = ((IEntityServices)value).RealId;
					}
					else
					{
                        _BankFeedRuleId = default(int);
					}
					SendPropertyChanged("BankFeedRule");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Gives entities that point at this row its RecordID.
		/// </summary>
		int IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}

		/// <summary>
		/// Shared args with an empty property name, reused for every changing notification.
		/// </summary>
		static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        #region INotifyPropertyChanging Members

        [field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
        
        protected virtual void SendPropertyChanging()
        {
			if (PropertyChanging != null)
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}
        #endregion
        
        #region INotifyPropertyChanged Members

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        
		#region IEntityServices
		/// <summary>
		/// INTERNAL USE ONLY.  Do not call this method from any code other then the services it gets injected into.
		/// </summary>
		[NonSerialized]
		protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;

		/// <summary>
		/// INTERNAL USE ONLY.  Do not call this method from any code other then the services it gets injected into.
		/// </summary>
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		/// <summary>
		/// INTERNAL USE ONLY.  Do not call this method from any code other then the services it gets injected into.
		/// </summary>
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		///  INTERNAL USE ONLY.  Do not call this method from any code other then the services it gets injected into.
		/// </summary>
		void IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Existing services win, and only missing ones are taken from the factories.
			if (_LazyLoader == null)
			{
				_LazyLoader = lazyLoader();
			}
			if (_LoadInvoker == null)
			{
				_LoadInvoker = loadInvoker();
			}
			if (_ForceDetectChanges == null)
			{
				_ForceDetectChanges = forceDetectChanges();
			}
		}

		/// <summary>
		///  INTERNAL USE ONLY.  Do not call this method from any code other then the services it gets injected into.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			// Leaves the entity detached from loading and change detection.
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		/// <summary>
		/// INTERNAL USE ONLY.  Do not call this method from any code other then the services it gets injected into.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}
		/// <summary>
		/// INTERNAL USE ONLY.  Do not call this method from any code other then the services it gets injected into.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			// Resets the id to 0 silently, with no events and no forced detection.
			_RecordID = default(int);
		}
		#endregion
    }
}
#pragma warning restore 1591
