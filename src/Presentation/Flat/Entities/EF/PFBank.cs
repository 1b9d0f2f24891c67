/*
 * Maps the Bank table as an Entity Framework entity whose mapped setters raise change
 * notifications and ask an injected detect-changes service to rescan on every real change. The
 * BankFeedAccount collection is a NotifyingHashSet built with attach and detach callbacks that set
 * or clear each PFBankFeedAccount's Bank, so both sides of the link stay in step. Loader, invoker
 * and detect-changes services sit in non-serialized fields that IEntityServices.SetServices fills
 * and ClearServices empties; while they are null, getters return fields as they are and setters
 * skip the rescan.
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

	[Serializable]
	[Table("Bank")]
	public class PFBank : IEFFlatPresentationEntity
	{
		private int _RecordID;
		private byte[] _ChangeCtr;
		private string _Code;
		private string _Name;
		private bool _IsActive;
		private ICollection<PFBankFeedAccount> _BankFeedAccount;
		
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		public PFBank()
		{
			// Built here so a new entity never has a null collection; only the setter can later
			// replace it, with any ICollection including null.
			_BankFeedAccount = new NotifyingHashSet<PFBankFeedAccount>(this, attach_BankFeedAccount, detach_BankFeedAccount);
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so the collection exists before the
		/// services are stored; the detect-changes service stays null until SetServices runs.
		/// </summary>
		public PFBank(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
				// The equality test stops a repeated assignment from raising events or a rescan;
				// the order is changing event, store, changed event, then ForceDetectChanges.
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
				// byte arrays compare by reference, so a new array holding the same bytes still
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
		[StringLength(10)]
		[Column("Code")]	
		public string Code
		{
			get 
			{ 
				return _Code; 
			}
			set 
			{ 
				if (_Code != value)
				{
					SendPropertyChanging();
					_Code = value;
					SendPropertyChanged("Code");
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
		public ICollection<PFBankFeedAccount> BankFeedAccount
		{
			get 
			{
				// Load runs before the field is read, so the invoker and the caller both get
				// whatever the loader left in _BankFeedAccount.
				_LazyLoader?.Load(this, "BankFeedAccount");
				_LoadInvoker?.Invoke(_BankFeedAccount);
				return _BankFeedAccount;
			}
			set
			{
				// Only a NotifyingHashSet gets this entity injected; a collection of any other
				// type is stored as is.
				_BankFeedAccount = value;
				(value as NotifyingHashSet<PFBankFeedAccount>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
			}
		}
		
		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}

		/// <summary>
		/// One shared instance with an empty name serves every changing event, so listeners cannot
		/// tell which property is about to change.
		/// </summary>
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

		private void attach_BankFeedAccount(PFBankFeedAccount entity)
		{
			SendPropertyChanging();
			// Goes through PFBankFeedAccount.Bank, which also writes its BankId from this bank's
			// RealId and removes it from a previous bank's collection.
			entity.Bank = this;
		}
		
		private void detach_BankFeedAccount(PFBankFeedAccount entity)
		{
			SendPropertyChanging();
			entity.Bank = null;
		}
		
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			// Each slot is filled only while empty, so services passed to the constructor are kept
			// and that factory is never called.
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
		
		void IEntityServices.ForceDetectChanges()
		{
			if (_ForceDetectChanges != null)
			{
				_ForceDetectChanges.ForceDetectChanges();
			}
		}
		
		void IEntityServices.ResetEntityId()
		{
			// Writes the field directly, raising no events and no rescan.
			_RecordID = 0;
		}
	}
}
