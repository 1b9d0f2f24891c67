/*
 * Maps the BankFeedAccount table with the same notification, lazy-loading and service pattern as
 * PFBank, adding Account and Bank references and a BankFeedEvent collection. Setting Account or
 * Bank moves this entity between the old and new parent's BankFeedAccount collections and writes
 * the matching key field from the parent's RealId. The BankFeedEvent collection's attach and
 * detach callbacks set or clear each PFBankFeedEvent's BankFeedAccount. Both datetime setters
 * reject values outside the SqlDateTime range before any event fires, so a failed assignment
 * leaves the entity and its listeners untouched.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using VALNEVIK.Huxley.Utilities;
	using VALNEVIK.Huxley.Utilities.Context;
	using System.Data.SqlTypes;
	using VALNEVIK.Huxley.API;

	[Serializable]
	[Table("BankFeedAccount")]
	public class PFBankFeedAccount : IEFFlatPresentationEntity
	{
		private int _RecordID;
		private byte[] _ChangeCtr;
		private string _TranslatorAccountId;
		private string _BankAccountName;
		private string _BankNumber;
		private string _BankAccountNumber;
		private string _BankAccountType;
		private string _BankCurrencyCode;
		private string _CountryCode;
		private bool? _BankAccountFieldPartiallyHeld;
		private string _RegistrationStatus;
		private DateTime? _RegistrationStatusLastUpdate;
		private Guid? _UID;
		private DateTime _LastModified;
		private bool _IsLinkedAccountAutoCreated;
		/// <summary>
		/// Kept in step by the Account and Bank setters; assigning AccountId or BankId directly
		/// changes only the key and leaves the navigation fields as they were.
		/// </summary>
		private int? _AccountId;
		private int? _BankId;
		private PFAccount _Account;
		private PFBank _Bank;
		private ICollection<PFBankFeedEvent> _BankFeedEvent;
		
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		
		/// <summary>
		/// Marked non-serialized like the other services, so a deserialized copy has none until
		/// SetServices runs again.
		/// </summary>
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		public PFBankFeedAccount()
		{
			_Account = null;
			_Bank = null;
			// The callbacks given here run this class's attach and detach methods, which point
			// each event back at this account or clear its link.
			_BankFeedEvent = new NotifyingHashSet<PFBankFeedEvent>(this, attach_BankFeedEvent, detach_BankFeedEvent);
		}

		public PFBankFeedAccount(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
		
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
				// Reference comparison: a fresh array with the same bytes still raises both events
				// and a rescan.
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
		[Column("TranslatorAccountId")]	
		public string TranslatorAccountId
		{
			get 
			{ 
				return _TranslatorAccountId; 
			}
			set 
			{ 
				if (_TranslatorAccountId != value)
				{
					SendPropertyChanging();
					_TranslatorAccountId = value;
					SendPropertyChanged("TranslatorAccountId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[StringLength(255)]
		[Column("BankAccountName")]	
		public string BankAccountName
		{
			get 
			{ 
				return _BankAccountName; 
			}
			set 
			{ 
				if (_BankAccountName != value)
				{
					SendPropertyChanging();
					_BankAccountName = value;
					SendPropertyChanged("BankAccountName");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[StringLength(255)]
		[Column("BankNumber")]	
		public string BankNumber
		{
			get 
			{ 
				return _BankNumber; 
			}
			set 
			{ 
				if (_BankNumber != value)
				{
					SendPropertyChanging();
					_BankNumber = value;
					SendPropertyChanged("BankNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[StringLength(255)]
		[Column("BankAccountNumber")]	
		public string BankAccountNumber
		{
			get 
			{ 
				return _BankAccountNumber; 
			}
			set 
			{ 
				if (_BankAccountNumber != value)
				{
					SendPropertyChanging();
					_BankAccountNumber = value;
					SendPropertyChanged("BankAccountNumber");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[StringLength(255)]
		[Column("BankAccountType")]	
		public string BankAccountType
		{
			get 
			{ 
				return _BankAccountType; 
			}
			set 
			{ 
				if (_BankAccountType != value)
				{
					SendPropertyChanging();
					_BankAccountType = value;
					SendPropertyChanged("BankAccountType");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[StringLength(255)]
		[Column("BankCurrencyCode")]	
		public string BankCurrencyCode
		{
			get 
			{ 
				return _BankCurrencyCode; 
			}
			set 
			{ 
				if (_BankCurrencyCode != value)
				{
					SendPropertyChanging();
					_BankCurrencyCode = value;
					SendPropertyChanged("BankCurrencyCode");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		/// <summary>
		/// Limited to three characters, unlike the 255 allowed for the other strings.
		/// </summary>
		[Mapped]
		[StringLength(3)]
		[Column("CountryCode")]	
		public string CountryCode
		{
			get 
			{ 
				return _CountryCode; 
			}
			set 
			{ 
				if (_CountryCode != value)
				{
					SendPropertyChanging();
					_CountryCode = value;
					SendPropertyChanged("CountryCode");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("BankAccountFieldPartiallyHeld")]	
		public bool? BankAccountFieldPartiallyHeld
		{
			get 
			{ 
				return _BankAccountFieldPartiallyHeld; 
			}
			set 
			{ 
				// Lifted comparison treats null and false as different, so moving from null to
				// false raises events.
				if (_BankAccountFieldPartiallyHeld != value)
				{
					SendPropertyChanging();
					_BankAccountFieldPartiallyHeld = value;
					SendPropertyChanged("BankAccountFieldPartiallyHeld");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[StringLength(255)]
		[Column("RegistrationStatus")]	
		public string RegistrationStatus
		{
			get 
			{ 
				return _RegistrationStatus; 
			}
			set 
			{ 
				if (_RegistrationStatus != value)
				{
					SendPropertyChanging();
					_RegistrationStatus = value;
					SendPropertyChanged("RegistrationStatus");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("RegistrationStatusLastUpdate", TypeName = "datetime")]	
		public DateTime? RegistrationStatusLastUpdate
		{
			get 
			{ 
				return _RegistrationStatusLastUpdate; 
			}
			set 
			{ 
				// The range check sits inside this change test, so assigning the value already
				// stored never throws.
				if (_RegistrationStatusLastUpdate != value)
				{
					//This check serves as a sanity check to ensure that the date
					//is within SPs acceptable range. It does not however, 
					//check the application (lexicon) min
					if (value.HasValue && (value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value))
					{
						// Thrown before SendPropertyChanging, so the field keeps its old value and
						// no events fire; null skips the range check, while DateTime.MinValue,
						// which lies below SqlDateTime.MinValue, ends up here.
						throw new HuxleyDataException(ExceptionCodes.ArgumentOutOfRange, "Invalid Date", new object[] { value });
					}
					
					SendPropertyChanging();
					_RegistrationStatusLastUpdate = value;
					SendPropertyChanged("RegistrationStatusLastUpdate");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("UID")]	
		public Guid? UID
		{
			get 
			{ 
				return _UID; 
			}
			set 
			{ 
				if (_UID != value)
				{
					SendPropertyChanging();
					_UID = value;
					SendPropertyChanged("UID");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("LastModified", TypeName = "datetime")]	
		public DateTime LastModified
		{
			get 
			{ 
				return _LastModified; 
			}
			set 
			{ 
				// A new entity holds default(DateTime), which is below SqlDateTime.MinValue;
				// assigning that same default is skipped by this test, but any other out-of-range
				// value throws below.
				if (_LastModified != value)
				{
					//This check serves as a sanity check to ensure that the date
					//is within SPs acceptable range. It does not however, 
					//check the application (lexicon) min
					if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
					{
						throw new HuxleyDataException(ExceptionCodes.ArgumentOutOfRange, "Invalid Date", new object[] { value } );
					}
					
					SendPropertyChanging();
					_LastModified = value;
					SendPropertyChanged("LastModified");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("IsLinkedAccountAutoCreated")]	
		public bool IsLinkedAccountAutoCreated
		{
			get 
			{ 
				return _IsLinkedAccountAutoCreated; 
			}
			set 
			{ 
				if (_IsLinkedAccountAutoCreated != value)
				{
					SendPropertyChanging();
					_IsLinkedAccountAutoCreated = value;
					SendPropertyChanged("IsLinkedAccountAutoCreated");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		[Column("AccountId")]	
		public int? AccountId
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
		[Column("BankId")]	
		public int? BankId
		{
			get 
			{ 
				return _BankId; 
			}
			set 
			{ 
				if (_BankId != value)
				{
					SendPropertyChanging();
					_BankId = value;
					SendPropertyChanged("BankId");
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
				// The old link is cleared before Remove so that, if removal calls back into this
				// setter with null, the setter sees no change and does not recurse.
				var previouslyRelated = _Account;
				if (previouslyRelated != value)
				{				
					SendPropertyChanging();
					if (previouslyRelated != null)
					{
						_Account = null;
						previouslyRelated.BankFeedAccount.Remove(this);
					}
					// Stored before Add for the same reason: a callback into this setter during
					// Add finds the value already in place and returns.
					_Account = value;
					if (value != null)
					{
						value.BankFeedAccount.Add(this);
						// Written to the field rather than through AccountId, so no AccountId
						// events fire; a parent whose RecordID is still 0 yields a key of 0, not
						// null.
						_AccountId = ((IEntityServices)value).RealId;
					}
					else
					{
						_AccountId = null;
					}
					SendPropertyChanged("Account");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public PFBank Bank
		{
			get 
			{
				_LazyLoader?.Load(this, "Bank");
				_LoadInvoker?.Invoke(_Bank);
				return _Bank;
			}
			set
			{
				// Same ordering as Account: PFBank's detach callback assigns Bank = null and its
				// attach callback assigns Bank = this, and both find the field already matching,
				// so neither re-enters the update.
				var previouslyRelated = _Bank;
				if (previouslyRelated != value)
				{				
					SendPropertyChanging();
					if (previouslyRelated != null)
					{
						_Bank = null;
						previouslyRelated.BankFeedAccount.Remove(this);
					}
					_Bank = value;
					if (value != null)
					{
						value.BankFeedAccount.Add(this);
						// Taken from RealId, the bank's current RecordID; clearing the bank sets
						// the key to null in the else branch.
						_BankId = ((IEntityServices)value).RealId;
					}
					else
					{
						_BankId = null;
					}
					SendPropertyChanged("Bank");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
		
		[Mapped]
		public ICollection<PFBankFeedEvent> BankFeedEvent
		{
			get 
			{
				// Load runs before the field is read, so the invoker and caller see whatever the
				// loader left in _BankFeedEvent.
				_LazyLoader?.Load(this, "BankFeedEvent");
				_LoadInvoker?.Invoke(_BankFeedEvent);
				return _BankFeedEvent;
			}
			set
			{
				// A non-NotifyingHashSet collection is kept as is and gets no entity services
				// injected.
				_BankFeedEvent = value;
				(value as NotifyingHashSet<PFBankFeedEvent>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		[field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging() 
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

		private void attach_BankFeedEvent(PFBankFeedEvent entity)
		{
			SendPropertyChanging();
			// Goes through PFBankFeedEvent's BankFeedAccount setter, so whatever that setter does
			// to the event's own key and collections happens here too.
			entity.BankFeedAccount = this;
		}
		
		private void detach_BankFeedEvent(PFBankFeedEvent entity)
		{
			SendPropertyChanging();
			entity.BankFeedAccount = null;
		}
		
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Factories are called only for empty slots, so constructor-supplied services survive
			// and repeated calls change nothing.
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

		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}
		
		/// <summary>
		/// Does nothing while no service is set, so setters on a detached or deserialized entity
		/// still work, just without a rescan.
		/// </summary>
		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}
		
		void IEntityServices.ResetEntityId()
		{
			// Bypasses the RecordID setter, so no events or rescan follow, and RealId reads 0
			// afterwards.
			_RecordID = 0;
		}
	}
}
