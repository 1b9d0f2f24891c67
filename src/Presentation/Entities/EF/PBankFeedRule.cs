/*
 * Holds one BankFeedRule table row as a change-tracked entity with eleven mapped columns, two
 * parent references (Card, Category) and three child collections. Each column setter does nothing
 * if the value is unchanged. Otherwise it raises PropertyChanging, stores the value, raises
 * PropertyChanged with the property name, then asks the injected detector to force change
 * detection. The reference setters keep both sides of a link in step and copy the parent's RealId
 * into the matching foreign key, while the collections call back into this entity to set each
 * child's BankFeedRule. Services arrive through the constructor or SetServices and are not
 * serialized; while they are absent, loading and forced detection are skipped.
 */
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

	[Serializable]
    [Table("BankFeedRule")]
    public class PBankFeedRule : IEFPresentationEntity
	{
		/// <summary>
		/// References start null, and each collection is a NotifyingHashSet owned by this entity
		/// and given the matching attach and detach methods below, so each collection's changes can
		/// reach the children's BankFeedRule.
		/// </summary>
		public PBankFeedRule()
		{
			_Card = null;
			_Category = null;
			_BankFeedRuleAccount = new NotifyingHashSet<PBankFeedRuleAccount>(this, attach_BankFeedRuleAccount, detach_BankFeedRuleAccount);
			_BankFeedRuleAllocation = new NotifyingHashSet<PBankFeedRuleAllocation>(this, attach_BankFeedRuleAllocation, detach_BankFeedRuleAllocation);
			_BankFeedRuleCondition = new NotifyingHashSet<PBankFeedRuleCondition>(this, attach_BankFeedRuleCondition, detach_BankFeedRuleCondition);
		}
		
		/// <summary>
		/// Takes EF Core's lazy loader and a load invoker; _ForceDetectChanges stays null until
		/// SetServices runs.
		/// </summary>
		public PBankFeedRule(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		
				/// <summary>
				/// These fields back the mapped columns; the setters write them only through the
				/// change-notifying pattern, except where a reference setter fills a foreign key
				/// directly.
				/// </summary>
				private int _RecordID;
				private byte[] _ChangeCtr;
				private string _Name;
				private int _RuleType;
				private string _Memo;
				/// <summary>
				/// Nullable foreign keys, so a rule may have no card or category; the Card and
				/// Category setters keep them in step with the references.
				/// </summary>
				private Nullable<int> _CardId;
				private Nullable<int> _CategoryId;
				private bool _IsActive;
				private int _Priority;
				private bool _ApplyToAllAccounts;
				private Nullable<bool> _TaxablePaymentsReporting;
				
		private PCard _Card;
		private PCategory _Category;
		private ICollection<PBankFeedRuleAccount> _BankFeedRuleAccount;
		private ICollection<PBankFeedRuleAllocation> _BankFeedRuleAllocation;
		private ICollection<PBankFeedRuleCondition> _BankFeedRuleCondition;
		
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
				// Assigning the current value raises no events and triggers no detection.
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
				// Byte arrays compare by reference here, so a new array with the same bytes still
				// counts as a change and raises both events.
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
			get
			{
				return _Name;
			}
			set
			{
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
			get
			{
				return _RuleType;
			}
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
			get
			{
				return _Memo;
			}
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
		[Column("CardId")]
		public Nullable<int> CardId
		{
			get
			{
				return _CardId;
			}
			set
			{
				// Nullable comparison: null against 5 differs, null against null is equal and does
				// nothing.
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
		public Nullable<int> CategoryId
		{
			get
			{
				return _CategoryId;
			}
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
		[Column("IsActive")]
		public bool IsActive
		{
			get
			{
				return _IsActive;
			}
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
			get
			{
				return _Priority;
			}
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
			get
			{
				return _ApplyToAllAccounts;
			}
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
		public Nullable<bool> TaxablePaymentsReporting
		{
			get
			{
				return _TaxablePaymentsReporting;
			}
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
		public PCard Card
		{
			get
			{
				// EF Core's lazy loader fills the navigation if it is not yet loaded, then the
				// field is passed to the load invoker; without both services the field is returned
				// as it stands.
				_LazyLoader?.Load(this, "Card");
				_LoadInvoker?.Invoke(_Card);
				return _Card;
			}
			set
			{
				var previousValue = _Card;
				if (previousValue != value)
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						// The field is cleared before removal, so any call back into this setter
						// with null during Remove finds nothing to change and returns.
						_Card = null;
						previousValue.BankFeedRule.Remove(this);
					}
					_Card = value;
					if (value != null)
					{
						// Joins the new card's BankFeedRule collection so the card side sees this
						// rule too.
						value.BankFeedRule.Add(this);
                        // Writes the field directly, so no CardId events fire; a card whose RealId
                        // is 42 leaves CardId at 42.
                        _CardId = ((IEntityServices)value).RealId;
					}
					else
					{
                        // Clearing the card also clears CardId to null.
                        _CardId = default(Nullable<int>);
					}
					SendPropertyChanged("Card");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PCategory Category
		{
			get
			{
				_LazyLoader?.Load(this, "Category");
				_LoadInvoker?.Invoke(_Category);
				return _Category;
			}
			set
			{
				var previousValue = _Category;
				if (previousValue != value)
				{
					SendPropertyChanging();
					if (previousValue != null)
					{
						// Same ordering as Card: clear first, then remove from the old category's
						// collection.
						_Category = null;
						previousValue.BankFeedRule.Remove(this);
					}
					_Category = value;
					if (value != null)
					{
						value.BankFeedRule.Add(this);
                        // CategoryId takes the category's RealId without raising its own change
                        // events.
                        _CategoryId = ((IEntityServices)value).RealId;
					}
					else
					{
                        _CategoryId = default(Nullable<int>);
					}
					SendPropertyChanged("Category");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public ICollection<PBankFeedRuleAccount> BankFeedRuleAccount
		{
			get
			{
				// The collection is loaded lazily by name before being returned, in the same order
				// as the reference getters.
				_LazyLoader?.Load(this, "BankFeedRuleAccount");
				_LoadInvoker?.Invoke(_BankFeedRuleAccount);
				return _BankFeedRuleAccount;
			}
			set
			{
                // Replaces the collection with no equality check or PropertyChanging event; only a
                // NotifyingHashSet gets this entity's services injected, other collection types
                // are stored as given.
                _BankFeedRuleAccount = value;
				(value as NotifyingHashSet<PBankFeedRuleAccount>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PBankFeedRuleAllocation> BankFeedRuleAllocation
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
				(value as NotifyingHashSet<PBankFeedRuleAllocation>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		[Mapped]
		public ICollection<PBankFeedRuleCondition> BankFeedRuleCondition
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
				(value as NotifyingHashSet<PBankFeedRuleCondition>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		/// <summary>
		/// Children read this value to fill their BankFeedRuleId, as PBankFeedRuleAccount's
		/// BankFeedRule setter does.
		/// </summary>
		int IEntityServices.RealId
		{
			get
			{
				return _RecordID;
			}
		}

		/// <summary>
		/// One shared instance serves every changing notification, so PropertyChanging listeners
		/// are not told which property is about to change.
		/// </summary>
		static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        #region INotifyPropertyChanging Members

        /// <summary>
        /// Subscribers are kept out of serialization along with the event.
        /// </summary>
        [field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;
        
        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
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
        
        /// <summary>
        /// Unlike the changing event, a new argument object carrying the property name is built on
        /// each call.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        
		/// <summary>
		/// Setting the child's BankFeedRule to this runs the child's setter, which adds it to this
		/// rule's BankFeedRuleAccount and copies this RecordID into its BankFeedRuleId.
		/// </summary>
		void attach_BankFeedRuleAccount(PBankFeedRuleAccount entity)
		{
			SendPropertyChanging();
			entity.BankFeedRule = this;
		}
		
		/// <summary>
		/// Setting the child's reference to null makes its setter remove it from this collection
		/// and reset its BankFeedRuleId to 0.
		/// </summary>
		void detach_BankFeedRuleAccount(PBankFeedRuleAccount entity)
		{
			SendPropertyChanging();
			entity.BankFeedRule = null;
		}
		
		/// <summary>
		/// Same pattern for allocations: the child's BankFeedRule setter does the linking.
		/// </summary>
		void attach_BankFeedRuleAllocation(PBankFeedRuleAllocation entity)
		{
			SendPropertyChanging();
			entity.BankFeedRule = this;
		}
		
		/// <summary>
		/// Detaching an allocation clears its BankFeedRule reference.
		/// </summary>
		void detach_BankFeedRuleAllocation(PBankFeedRuleAllocation entity)
		{
			SendPropertyChanging();
			entity.BankFeedRule = null;
		}
		
		/// <summary>
		/// Same pattern for conditions.
		/// </summary>
		void attach_BankFeedRuleCondition(PBankFeedRuleCondition entity)
		{
			SendPropertyChanging();
			entity.BankFeedRule = this;
		}
		
		/// <summary>
		/// Detaching a condition clears its BankFeedRule reference.
		/// </summary>
		void detach_BankFeedRuleCondition(PBankFeedRuleCondition entity)
		{
			SendPropertyChanging();
			entity.BankFeedRule = null;
		}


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
			// Only empty slots are filled, so services given to the constructor are kept and their
			// factories are not called.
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
			// After clearing, getters return fields without loading and setters skip forced
			// detection until SetServices runs again.
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		/// <summary>
		/// INTERNAL USE ONLY.  Do not call this method from any code other then the services it gets injected into.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			// A no-op until a detector has been supplied.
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
			// Zeroes the key field directly, with no change events and no forced detection.
			_RecordID = default(int);
		}
		#endregion
    }
}

#pragma warning restore 1591
