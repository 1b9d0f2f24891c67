/*
 * Maps the CompanyDefaultAccount table to an Entity Framework Core entity. Each setter acts only
 * on a different value: it raises PropertyChanging, stores the value, raises PropertyChanged, then
 * forces change detection through the injected service. The lazily loaded Account navigation keeps
 * both sides of the link in step, moving this entity between the old and new account's
 * CompanyDefaultAccount collections and copying the account's key into AccountRecordId.
 * LastModified rejects values outside the SqlDateTime range before any event fires.
 */
using System;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	[Table("CompanyDefaultAccount")]
	public class PCompanyDefaultAccount : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		public PCompanyDefaultAccount()
		{
			_Account = null;
		}
	
		/// <summary>
		/// Stores only the two loaders; forced detection stays off until SetServices supplies the
		/// IForceDetectChanges service.
		/// </summary>
		public PCompanyDefaultAccount(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}
	
		private int _RecordID;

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
	
		private byte[] _ChangeCtr;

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
	
		private int _AccountIndex;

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
	
		private int? _AccountRecordId;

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
				// Setting the key directly leaves the Account navigation untouched; only the
				// Account setter keeps the two in step.
				if (_AccountRecordId != value)
				{
					SendPropertyChanging();
					_AccountRecordId = value;
					SendPropertyChanged("AccountRecordId");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	
		private bool _IsNeeded;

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
	
		private Guid? _UID;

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
	
		private DateTime _LastModified;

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
				if (_LastModified != value)
				{
					// The check runs before PropertyChanging, so a rejected value leaves the field
					// and listeners untouched. A default DateTime is below SqlDateTime.MinValue
					// and would be rejected here.
					if(value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
					{
						throw new HuxleyDataException(ExceptionCodes.SqlDateInvalid, "Invalid Date", value);
					}
	
					SendPropertyChanging();
					_LastModified = value;
					SendPropertyChanged("LastModified");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	
		private PAccount _Account;

		[Mapped]
		public PAccount Account
		{
			get
			{
				// Loads the navigation on first read when a lazy loader is attached, then passes
				// the current value, possibly null, to the load invoker.
				this._LazyLoader?.Load(this, "Account");
				this._LoadInvoker?.Invoke(_Account);
				return _Account;
			}
			set
			{
				// Compared by reference, so assigning the same PAccount instance again does
				// nothing.
				var _oldEntity = _Account;
				if (_oldEntity != value) 
				{
					SendPropertyChanging();
					
					if (_oldEntity != null)
					{
						// The field is cleared before this entity is removed from the old
						// account's collection. If that removal calls back into this setter with
						// null, the check above finds no change and returns.
						_Account = null;
						_oldEntity.CompanyDefaultAccount.Remove(this);
					}
	
					// Stored before the Add below for the same reason: a call back into this
					// setter with the new account finds it already in place.
					_Account = value;
	
					if (value != null) 
					{
						value.CompanyDefaultAccount.Add(this);
						// Copies the account's key by writing the field directly, so no
						// AccountRecordId events fire. For example, an account whose RecordID is
						// 42 gives 42. The key is read only now, so a later change to the
						// account's key is not copied.
						_AccountRecordId = ((IEntityServices)value).RealId;
					}
					else
					{
						// Clearing the account also clears its key, again without an
						// AccountRecordId event.
						_AccountRecordId = null;
					}
					
					SendPropertyChanged("Account");
					((IEntityServices)this).ForceDetectChanges();
				}
			}
		}
	
		int IEntityServices.RealId
		{
			get
			{
				return _RecordID;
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

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		[NonSerialized] 
		protected ILazyLoader _LazyLoader;
		[NonSerialized] 
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized] 
		protected IForceDetectChanges _ForceDetectChanges;

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	
	
	
		/// <summary>
		/// Fills only the services that are still null, so ones given to the constructor are kept
		/// and their factories are not called.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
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
	
		/// <summary>
		/// Bypasses the RecordID setter, so no events fire and no change detection is forced;
		/// RealId reads 0 afterwards.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
	}
}
