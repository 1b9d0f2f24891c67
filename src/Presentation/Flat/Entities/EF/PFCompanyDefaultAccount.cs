/*
 * Maps a CompanyDefaultAccount row that can point at one account, keeping the Account reference,
 * the account's inverse collection and the AccountRecordId key in step. Scalar setters share one
 * pattern: skip if unchanged, raise PropertyChanging, store, raise PropertyChanged, then request
 * change detection. LastModified also rejects dates that SqlDateTime cannot represent, before
 * anything is raised. Services for lazy loading, load invocation and change detection live in
 * non-serialized fields filled by SetServices and cleared by ClearServices.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    using System;
    using System.ComponentModel;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using VALNEVIK.Huxley.Utilities.Context;
	using Huxley.API;
	using System.Data.SqlTypes;

	
	#region Entity

	[Serializable]
	[Table("CompanyDefaultAccount")]
	public class PFCompanyDefaultAccount : IEFFlatPresentationEntity
	{
	    private int _RecordID;
	    private byte[] _ChangeCtr;
	    private int _AccountIndex;
	    private bool _IsNeeded;
	    private Guid? _UID;
	    private DateTime _LastModified;
	    private int? _AccountRecordId;
        private PFAccount _Account;
	
        public PFCompanyDefaultAccount()
        {
            // There are no collections to set up here, so the constructor only leaves the account
            // reference empty.
            _Account = null;
        }

        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        public PFCompanyDefaultAccount (ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
	
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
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
		[Column("AccountIndex")]
	    public int AccountIndex
		{
	        get
			{
	            return _AccountIndex;
	        }
	        set
	        {
	            if (_AccountIndex != value)
	            {
	                SendPropertyChanging();
	                _AccountIndex = value;
					SendPropertyChanged("AccountIndex");
	                ((IEntityServices)this).ForceDetectChanges();
	            }
	        }
	    }
    	[Mapped]
		[Column("IsNeeded")]
	    public bool IsNeeded
		{
	        get
			{
	            return _IsNeeded;
	        }
	        set
	        {
	            if (_IsNeeded != value)
	            {
	                SendPropertyChanging();
	                _IsNeeded = value;
					SendPropertyChanged("IsNeeded");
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
	            // Lifted comparison on the nullable Guid: null to a value or a value to null
	            // counts as a change, null to null does not.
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
		[Column("LastModified", TypeName="datetime")]
	    public DateTime LastModified
		{
	        get
			{
	            return _LastModified;
	        }
	        set
	        {
	            if (_LastModified != value)
	            {
					// The column is SQL datetime, so a value outside the SqlDateTime range throws
					// before any event is raised or the field changes; DateTime.MinValue, the
					// default of an unset DateTime, is one such value, though assigning it while
					// the field still holds that default skips the check because the values are
					// equal.
					if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
						throw new HuxleyDataException(ExceptionCodes.DateCheckInvalidDate, $"Invalid Date", value);

	                SendPropertyChanging();
	                _LastModified = value;
					SendPropertyChanged("LastModified");
	                ((IEntityServices)this).ForceDetectChanges();
	            }
	        }
	    }
    	[Mapped]
		[Column("AccountRecordId")]
	    public int? AccountRecordId
		{
	        get
			{
	            return _AccountRecordId;
	        }
	        set
	        {
	            // Setting the key here leaves the Account reference as it was; only the Account
	            // setter updates both together.
	            if (_AccountRecordId != value)
	            {
	                SendPropertyChanging();
	                _AccountRecordId = value;
					SendPropertyChanged("AccountRecordId");
	                ((IEntityServices)this).ForceDetectChanges();
	            }
	        }
	    }

    	[Mapped]
		public PFAccount Account
		{
			get
			{
				// Lets the lazy loader fill the navigation when one is injected, then passes the
				// current account, which may be null, to the load invoker.
				_LazyLoader?.Load(this, nameof(Account));
				_LoadInvoker?.Invoke(_Account);
				return _Account;
			}
			set
			{
				var previousValue = _Account;
				// Reference comparison; reassigning the same account does nothing.
				if (previousValue != value)
				{
	                SendPropertyChanging();
					if (previousValue != null)
					{
						// Cleared before removing from the old account's collection, so if that
						// removal sets Account on this entity back to null, the setter sees null
						// equal to null and returns at once instead of repeating the work.
						_Account = null;
						previousValue.CompanyDefaultAccount.Remove(this);
					}
					_Account = value;
					// With a new account, this entity joins its CompanyDefaultAccount collection
					// before the key is copied.
					if (value != null)
					{
						(value).CompanyDefaultAccount.Add(this);
						// Copies the account's own RecordID, e.g. an account with RecordID 42
						// gives AccountRecordId 42 and one still at 0 gives 0; the field is
						// written directly, so listeners get only the Account notification, none
						// for AccountRecordId.
						_AccountRecordId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the account also clears the foreign key.
						_AccountRecordId = null;
					}
	                SendPropertyChanged("Account");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}


		#region INotifyPropertyChanging implementation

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
		
		#region INotifyPropertyChanged implementation
		
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanged(string propertyName) 
        { 
            if (PropertyChanged != null) 
            { 
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); 
            } 
        }
		
		#endregion
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		


		#region IEntityServices members

		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}
		
		/// <summary>
		/// Fills only missing services; factories for fields already set are not called.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if (_LazyLoader == null)
				_LazyLoader = lazyLoader();

			if (_LoadInvoker == null)
				_LoadInvoker = loadInvoker();

			if (_ForceDetectChanges == null)
				_ForceDetectChanges = forceDetectChanges();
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
				_ForceDetectChanges.ForceDetectChanges();
		}

		/// <summary>
		/// Resets the key without events or change detection; AccountRecordId and Account are left
		/// as they are.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
		

		#endregion

	}
	
	#endregion
	
}
