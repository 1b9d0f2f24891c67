/*
 * An Entity Framework entity that links one bank feed rule to one account through the
 * BankFeedRuleAccount table. Each setter raises PropertyChanging before it writes and
 * PropertyChanged after, then asks the injected change detector to run. The two navigation
 * properties call the lazy loader when read. When set, they remove this row from the old parent's
 * BankFeedRuleAccount collection, add it to the new one and copy the parent's RealId into the
 * matching key field. The constructor or SetServices attaches the services, and ClearServices
 * drops them; without them, loading and change detection do nothing.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    [Serializable]
    [Table("BankFeedRuleAccount")]
    public class PFBankFeedRuleAccount : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        #region Fields

        private int _RecordID;

        private byte[] _ChangeCtr;

        private int _BankFeedRuleId;

        private int _AccountId;

        private PFBankFeedRule _BankFeedRule;

        private PFAccount _Account;

        #endregion

        /// <summary>
        /// Both navigation fields start null, so the getters depend on the lazy loader to fill
        /// them.
        /// </summary>
        public  PFBankFeedRuleAccount()
        {
            _BankFeedRule = null;
            _Account = null;
        }

        /// <summary>
        /// Chains to the parameterless constructor and then stores two services.
        /// _ForceDetectChanges stays null until SetServices runs, so setters request no change
        /// detection before then.
        /// </summary>
        public PFBankFeedRuleAccount(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get => _RecordID; 
            set
            {
                // Assigning the current value does nothing: no events fire and no change detection
                // is requested.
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
            get => _ChangeCtr; 
            set
            {
                // Compares array references, not contents, so a new array with identical bytes
                // still counts as a change.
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
            get => _BankFeedRuleId; 
            set
            {
                // Writing the id directly leaves _BankFeedRule untouched, so the key and the
                // reference can disagree until one is set from the other.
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
            get => _AccountId; 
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
		public PFBankFeedRule BankFeedRule
		{
			get
			{
				// Loads before returning the field, so the first read may reach the database; with
				// no loader the field is returned as it stands.
				_LazyLoader?.Load(this, "BankFeedRule");
				_LoadInvoker?.Invoke(_BankFeedRule);
				return _BankFeedRule;
			}
			set
			{
				PFBankFeedRule previousValue = _BankFeedRule;
				if (previousValue != value)
				{
					SendPropertyChanging();

					// The field is cleared before Remove, so anything run during Remove that reads
					// this field already finds it null.
					if (previousValue != null)
					{
						_BankFeedRule = null;
						previousValue.BankFeedRuleAccount.Remove(this);
					}

					_BankFeedRule = value;

					if (value != null)
					{
						value.BankFeedRuleAccount.Add(this);
						// The key copies the parent's RealId at the moment of assignment; a later
						// change to that id is not carried over.
						_BankFeedRuleId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Setting the parent to null resets the key to 0.
						_BankFeedRuleId = default(int);
					}
					SendPropertyChanged("BankFeedRule");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFAccount Account
		{
			get
			{
				_LazyLoader?.Load(this, "Account");
				_LoadInvoker?.Invoke(_Account);
				return _Account;
			}
			set
			{
				// Mirrors BankFeedRule, with the same detach, attach and key copy, against
				// PFAccount.BankFeedRuleAccount.
				PFAccount previousValue = _Account;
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
						_AccountId = ((IEntityServices)value).RealId;
					}
					else
					{
						_AccountId = default(int);
					}
					SendPropertyChanged("Account");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                // One shared args instance with an empty name is sent for every property, so
                // handlers cannot tell which property is about to change.
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region IEntityServices Support
        
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        #region Lazy Loading and Association Fix-ups Support

        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        /// <summary>
        /// Only SetServices fills this field, because the two-argument constructor does not take
        /// it.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

		#endregion
		#endregion

		#region IEntityServices
		int IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}
		#endregion
		#region IEntityServices
		void IEntityServices.SetServices(
            Func<ILazyLoader> lazyLoader, 
            Func<ILoadInvoker> loadInvoker, 
            Func<IForceDetectChanges> forceDetectChanges)
		{
			// Each factory is called only when its field is null, so repeated calls keep the first
			// instances.
			if (_LazyLoader == null)
			{
				_LazyLoader = lazyLoader.Invoke();
			}

			if (_LoadInvoker == null)
			{
				_LoadInvoker = loadInvoker.Invoke();
			}

			if (_ForceDetectChanges == null)
			{
				_ForceDetectChanges = forceDetectChanges.Invoke();
			}
		}

		#endregion
		#region IEntityServices
		/// <summary>
		/// After this call, lazy loading, load invocation and change detection are all no-ops until
		/// SetServices runs again.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}
		#endregion
		#region IEntityServices
		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}
		#endregion
		#region IEntityServices
		void IEntityServices.ResetEntityId()
		{
			// Sets the key to 0 without raising events or requesting change detection, unlike the
			// RecordID setter.
			_RecordID = default(int);
		}
		#endregion
	}
}
