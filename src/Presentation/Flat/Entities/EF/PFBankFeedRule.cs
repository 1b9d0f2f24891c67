/*
 * Maps a BankFeedRule row: scalar columns, two optional parent references (Card and Category) and
 * three child collections of accounts, allocations and conditions. Scalar setters do nothing on an
 * equal value; otherwise they raise PropertyChanging, store the value, raise PropertyChanged and
 * ask the injected detector to run. The Card and Category setters move the rule between the
 * parents' BankFeedRule collections and copy the parent's RealId into the nullable CardId or
 * CategoryId; removing the parent sets the id to null. The collections start as NotifyingHashSet
 * instances that are given attach and detach callbacks, which set each child's BankFeedRule to
 * this rule or to null.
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
    /// <summary>
    /// The events and services are excluded from serialization, so a deserialized rule has no
    /// listeners and no loader until SetServices runs.
    /// </summary>
    [Serializable]
    [Table("BankFeedRule")]
    public class PFBankFeedRule : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        #region Fields

        private int _RecordID;

        private byte[] _ChangeCtr;

        private string _Name;

        private int _RuleType;

        private string _Memo;

        private bool _IsActive;

        private int _Priority;

        private bool _ApplyToAllAccounts;

        /// <summary>
        /// Nullable, so null is a third state distinct from false, and the setter's lifted !=
        /// treats null and false as different values.
        /// </summary>
        private bool? _TaxablePaymentsReporting;

        /// <summary>
        /// CardId and CategoryId are nullable so a rule can have no card or category; the
        /// navigation setters write null when their parent is cleared.
        /// </summary>
        private int? _CardId;

        private int? _CategoryId;

        private PFCard _Card;

        private PFCategory _Category;

        /// <summary>
        /// The three child collections start as NotifyingHashSet in the constructor, but their
        /// setters accept any ICollection.
        /// </summary>
        private ICollection<PFBankFeedRuleAccount> _BankFeedRuleAccount;

        private ICollection<PFBankFeedRuleAllocation> _BankFeedRuleAllocation;

        private ICollection<PFBankFeedRuleCondition> _BankFeedRuleCondition;

		#endregion

		/// <summary>
		/// Leaves both parents null and gives each child collection this rule along with its attach
		/// and detach callbacks.
		/// </summary>
		public  PFBankFeedRule()
        {
            _Card = null;
            _Category = null;
            _BankFeedRuleAccount = new NotifyingHashSet<PFBankFeedRuleAccount>(this, attach_BankFeedRuleAccount, detach_BankFeedRuleAccount);
            _BankFeedRuleAllocation = new NotifyingHashSet<PFBankFeedRuleAllocation>(this, attach_BankFeedRuleAllocation, detach_BankFeedRuleAllocation);
            _BankFeedRuleCondition = new NotifyingHashSet<PFBankFeedRuleCondition>(this, attach_BankFeedRuleCondition, detach_BankFeedRuleCondition);
        }

        /// <summary>
        /// Runs the parameterless constructor first, so the collections exist before the loader and
        /// invoker are stored.
        /// </summary>
        public PFBankFeedRule(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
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
                // An equal key returns early; otherwise the order is changing event, store,
                // changed event, forced detection, as in every scalar column below.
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
                // The arrays are compared by reference, so a new array with the same bytes still
                // raises both events.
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
		[StringLength(255)]
		[Column("Name")]
        public string Name
        {
            get => _Name; 
            set
            {
                // Name and Memo declare a 255-character StringLength, which the setters themselves
                // do not check.
                if (_Name != value)
                {
                    SendPropertyChanging();
                    _Name = value;
                    SendPropertyChanged("Name");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
            
		[Mapped]
		[Column("RuleType")]
        public int RuleType
        {
            get => _RuleType; 
            set
            {
                if (_RuleType != value)
                {
                    SendPropertyChanging();
                    _RuleType = value;
                    SendPropertyChanged("RuleType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
            
		[Mapped]
		[StringLength(255)]
		[Column("Memo")]
        public string Memo
        {
            get => _Memo; 
            set
            {
                if (_Memo != value)
                {
                    SendPropertyChanging();
                    _Memo = value;
                    SendPropertyChanged("Memo");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
            
		[Mapped]
		[Column("IsActive")]
        public bool IsActive
        {
            get => _IsActive; 
            set
            {
                if (_IsActive != value)
                {
                    SendPropertyChanging();
                    _IsActive = value;
                    SendPropertyChanged("IsActive");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
            
		[Mapped]
		[Column("Priority")]
        public int Priority
        {
            get => _Priority; 
            set
            {
                if (_Priority != value)
                {
                    SendPropertyChanging();
                    _Priority = value;
                    SendPropertyChanged("Priority");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
            
		[Mapped]
		[Column("ApplyToAllAccounts")]
        public bool ApplyToAllAccounts
        {
            get => _ApplyToAllAccounts; 
            set
            {
                if (_ApplyToAllAccounts != value)
                {
                    SendPropertyChanging();
                    _ApplyToAllAccounts = value;
                    SendPropertyChanged("ApplyToAllAccounts");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
            
		[Mapped]
		[Column("TaxablePaymentsReporting")]
        public bool? TaxablePaymentsReporting
        {
            get => _TaxablePaymentsReporting; 
            set
            {
                if (_TaxablePaymentsReporting != value)
                {
                    SendPropertyChanging();
                    _TaxablePaymentsReporting = value;
                    SendPropertyChanged("TaxablePaymentsReporting");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
            
		[Mapped]
		[Column("CardId")]
        public int? CardId
        {
            get => _CardId; 
            set
            {
                // Setting the id does not touch _Card, so the id and the navigation can point at
                // different cards until Card is assigned again.
                if (_CardId != value)
                {
                    SendPropertyChanging();
                    _CardId = value;
                    SendPropertyChanged("CardId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
            
		[Mapped]
		[Column("CategoryId")]
        public int? CategoryId
        {
            get => _CategoryId; 
            set
            {
                if (_CategoryId != value)
                {
                    SendPropertyChanging();
                    _CategoryId = value;
                    SendPropertyChanged("CategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

		[Mapped]
		public PFCard Card
		{
			get
			{
				_LazyLoader?.Load(this, "Card");
				_LoadInvoker?.Invoke(_Card);
				return _Card;
			}
			set
			{
				PFCard previousValue = _Card;
				// Uses the != operator, so assigning the card already held raises nothing.
				if (previousValue != value)
				{
					SendPropertyChanging();

					if (previousValue != null)
					{
						// The field is cleared before Remove, so a callback from the old card's
						// BankFeedRule collection into this setter finds no previous card.
						_Card = null;
						previousValue.BankFeedRule.Remove(this);
					}

					_Card = value;

					if (value != null)
					{
						value.BankFeedRule.Add(this);
						// Copies the card's RealId without raising CardId events; a card with
						// RealId 15 leaves CardId at 15.
						_CardId = ((IEntityServices)value).RealId;
					}
					else
					{
						// This id is nullable, unlike the quote line parent ids, so removing the
						// card writes null rather than 0.
						_CardId = default(int?);
					}
					SendPropertyChanged("Card");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public PFCategory Category
		{
			get
			{
				_LazyLoader?.Load(this, "Category");
				_LoadInvoker?.Invoke(_Category);
				return _Category;
			}
			set
			{
				PFCategory previousValue = _Category;
				if (previousValue != value)
				{
					SendPropertyChanging();

					if (previousValue != null)
					{
						_Category = null;
						previousValue.BankFeedRule.Remove(this);
					}

					_Category = value;

					if (value != null)
					{
						value.BankFeedRule.Add(this);
						// Category mirrors Card: the category's RealId goes into CategoryId, and
						// clearing the category writes null.
						_CategoryId = ((IEntityServices)value).RealId;
					}
					else
					{
						_CategoryId = default(int?);
					}
					SendPropertyChanged("Category");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		public ICollection<PFBankFeedRuleAccount> BankFeedRuleAccount
		{
			get
			{
				// On each read, the getter loads the children when a loader is present and then
				// hands the collection to the load invoker before returning it.
				_LazyLoader?.Load(this, "BankFeedRuleAccount");
				_LoadInvoker?.Invoke(_BankFeedRuleAccount);
				return _BankFeedRuleAccount;
			}
			set
			{
				// Replaces the collection without raising PropertyChanging or PropertyChanged.
				// Only a NotifyingHashSet has this rule's services injected; any other
				// ICollection, or null, is stored as it is before detection is forced.
				_BankFeedRuleAccount = value;
				((value as NotifyingHashSet<PFBankFeedRuleAccount>))?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PFBankFeedRuleAllocation> BankFeedRuleAllocation
		{
			get
			{
				_LazyLoader?.Load(this, "BankFeedRuleAllocation");
				_LoadInvoker?.Invoke(_BankFeedRuleAllocation);
				return _BankFeedRuleAllocation;
			}
			set
			{
				_BankFeedRuleAllocation = value;
				((value as NotifyingHashSet<PFBankFeedRuleAllocation>))?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}

		[Mapped]
		public ICollection<PFBankFeedRuleCondition> BankFeedRuleCondition
		{
			get
			{
				_LazyLoader?.Load(this, "BankFeedRuleCondition");
				_LoadInvoker?.Invoke(_BankFeedRuleCondition);
				return _BankFeedRuleCondition;
			}
			set
			{
				_BankFeedRuleCondition = value;
				((value as NotifyingHashSet<PFBankFeedRuleCondition>))?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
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

        /// <summary>
        /// Passed to the account set in the constructor. It raises this rule's changing event, then
        /// points the child at this rule through the child's own BankFeedRule setter.
        /// </summary>
        private void attach_BankFeedRuleAccount(PFBankFeedRuleAccount entity)
        {
            SendPropertyChanging();
            entity.BankFeedRule = this;
        }

        /// <summary>
        /// Counterpart of the attach callback: it raises the changing event and sets the child's
        /// back-reference to null.
        /// </summary>
        private void detach_BankFeedRuleAccount(PFBankFeedRuleAccount entity)
        {
            SendPropertyChanging();
            entity.BankFeedRule = null;
        }

        /// <summary>
        /// The allocation and condition callbacks repeat the account pair for their own child
        /// types.
        /// </summary>
        private void attach_BankFeedRuleAllocation(PFBankFeedRuleAllocation entity)
        {
            SendPropertyChanging();
            entity.BankFeedRule = this;
        }

        private void detach_BankFeedRuleAllocation(PFBankFeedRuleAllocation entity)
        {
            SendPropertyChanging();
            entity.BankFeedRule = null;
        }

        private void attach_BankFeedRuleCondition(PFBankFeedRuleCondition entity)
        {
            SendPropertyChanging();
            entity.BankFeedRule = this;
        }

        private void detach_BankFeedRuleCondition(PFBankFeedRuleCondition entity)
        {
            SendPropertyChanging();
            entity.BankFeedRule = null;
        }

        #region IEntityServices Support

        /// <summary>
        /// One shared argument with an empty name serves every changing event, so listeners are not
        /// told which property changes.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

        #region Lazy Loading and Association Fix-ups Support

		[NonSerialized]
        protected ILazyLoader _LazyLoader;

		[NonSerialized]
        protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

		#endregion
		#endregion
		#region IEntityServices
		/// <summary>
		/// Fills only the null slots and invokes each factory only then, so services passed to the
		/// constructor are kept.
		/// </summary>
		void IEntityServices.SetServices(
			Func<ILazyLoader> lazyLoader,
	        Func<ILoadInvoker> loadInvoker,
			Func<IForceDetectChanges> forceDetectChanges)
		{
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
		/// Clears all services; afterwards getters load nothing and setters force no detection,
		/// while events still fire.
		/// </summary>
		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}
		#endregion
		#region IEntityServices
		/// <summary>
		/// The null check lets setters work on a rule that has no change detector.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}
		#endregion
		#region IEntityServices
		/// <summary>
		/// Sets the key to 0 directly, without the events or detection that the RecordID setter
		/// performs.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = default(int);
		}
		#endregion
		#region IEntityServices
		/// <summary>
		/// Exposes the raw key; the Card and Category setters read this same member on the parent
		/// to fill CardId and CategoryId.
		/// </summary>
		int IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}
		#endregion
    }
}
