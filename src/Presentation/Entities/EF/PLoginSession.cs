/*
 * Maps one row of the LoginSession table to an entity that reports its own changes. Each mapped
 * setter does nothing when the value is unchanged. Otherwise it raises PropertyChanging, stores
 * the field, raises PropertyChanged with the property name, and then runs the attached change
 * detector. The lazy loader, load invoker and change detector come from the constructor or
 * SetServices and are dropped by ClearServices. While they are absent, loading and detection are
 * skipped. The User navigation keeps the user's LoginSession collection and the UserId key in step
 * with the reference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using ExceptionCodes = VALNEVIK.Huxley.API.ExceptionCodes;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	[Serializable]
	[Table("LoginSession")]
	public class PLoginSession : IEFPresentationEntity
	{
		public PLoginSession()
		{
			_User = null;
		}

		/// <summary>
		/// EF Core can bind an ILazyLoader constructor parameter such as this one, so instances it
		/// creates can load User on first read.
		/// </summary>
		public PLoginSession(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		[Mapped]
		[Key]
		[Column("RecordID")]
		public Int32 RecordID
		{
			get
			{
				return _RecordID;
			}
			set
			{
				if ( _RecordID != value )
				{
					SendPropertyChanging(); this._RecordID = value; SendPropertyChanged("RecordID");((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// [Timestamp] makes EF Core treat this as a database-generated row version that it checks
		/// for optimistic concurrency on update.
		/// </summary>
		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public Byte[] ChangeCtr
		{
			get
			{
				return _ChangeCtr;
			}
			set
			{
				if ( _ChangeCtr != value )
				{
					SendPropertyChanging(); this._ChangeCtr = value; SendPropertyChanged("ChangeCtr");((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("SessionId")]
		public Guid SessionId
		{
			get
			{
				return _SessionId;
			}
			set
			{
				if ( _SessionId != value )
				{
					SendPropertyChanging(); this._SessionId = value; SendPropertyChanged("SessionId");((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("UserId")]
		public Int32 UserId
		{
			get
			{
				return _UserId;
			}
			set
			{
				if ( _UserId != value )
				{
					SendPropertyChanging(); this._UserId = value; SendPropertyChanged("UserId");((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("Created", TypeName="datetime")]
		public DateTime Created
		{
			get
			{
				return _Created;
			}
			set
			{
				if ( _Created != value )
				{
					// The range test runs only after the equality test. A new entity still holding
					// default(DateTime) can be given that same value without error. Any other
					// entity throws on it, because it lies below SqlDateTime.MinValue. The throw
					// comes before the events, so the field and listeners are left untouched.
					if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value) throw new HuxleyDataException(ExceptionCodes.SqlDateTimeOutOfRange_10012_InvalidDateError, "Invalid Date", new object[]{value});
					SendPropertyChanging(); this._Created = value; SendPropertyChanged("Created");((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("LastAccessed", TypeName="datetime")]
		public DateTime? LastAccessed
		{
			get
			{
				return _LastAccessed;
			}
			set
			{
				if ( _LastAccessed != value )
				{
					// Null skips the range test and is stored; only a present date outside the
					// SqlDateTime range is rejected.
					if (value.HasValue == true && (value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value)) throw new HuxleyDataException(ExceptionCodes.SqlDateTimeOutOfRange_10012_InvalidDateError, "Invalid Date", new object[]{value});
					SendPropertyChanging(); this._LastAccessed = value; SendPropertyChanged("LastAccessed");((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		/// <summary>
		/// Many to one navigation property
		/// </summary>
		[Mapped]
		public PUser User
		{
			// Each read first asks the lazy loader to fill User, then hands the current reference,
			// possibly null, to the load invoker.
			get
			{
				if(_LazyLoader != null) _LazyLoader.Load(this, "User");
				if (_LoadInvoker != null) _LoadInvoker.Invoke(_User);
				return _User;
			}
			set
			{
				PUser oldValue = _User;
				if ( oldValue != value )
				{
					SendPropertyChanging();
					if ( oldValue != null )
					{
						// The field is cleared before the removal. If removing this session from
						// the old user's collection calls back into this setter with null, old and
						// new then match and the call returns at once.
						_User = null;
						oldValue.LoginSession.Remove(this);
					}
					// The field is set before the add for the same reason: a callback assigning
					// this user again finds nothing to change.
					_User = value;
					if ( value != null )
					{
						value.LoginSession.Add(this);
						// The key is written to the field directly, so no separate UserId events
						// fire. A user whose RecordID is still 0 gives a key of 0.
						this._UserId = ((IEntityServices)value).RealId;
					}
					else
					{
						this._UserId = default(Int32); // Not null because FK
					}
					SendPropertyChanged("User");((IEntityServices)this).ForceDetectChanges();
				}
			}
		}

		#region IEntityServices
		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}

		[NonSerialized]
		protected ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;
		#endregion

		#region IEntity
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging call, so
		/// listeners are not told which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		[field:NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field:NonSerialized]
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

		/// <summary>
		/// Each factory is called only for an empty slot, so services already set stay in place
		/// until ClearServices runs.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if ( _LazyLoader == null ) _LazyLoader = lazyLoader();
			if ( _LoadInvoker == null ) _LoadInvoker = loadInvoker();
			if ( _ForceDetectChanges == null ) _ForceDetectChanges = forceDetectChanges();
		}

		void IEntityServices.ClearServices()
		{
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

		void IEntityServices.ForceDetectChanges()
		{
			if ( _ForceDetectChanges != null ) _ForceDetectChanges.ForceDetectChanges();
		}

		/// <summary>
		/// Returns the key to 0 without raising change events or running the detector.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = default(Int32);
		}
		#endregion

		#region Internal Fields
		private Int32 _RecordID;
		private Byte[] _ChangeCtr;
		private Guid _SessionId;
		private Int32 _UserId;
		private DateTime _Created;
		private DateTime? _LastAccessed;
		#endregion

		#region Navigation Properties
		private PUser _User;
		#endregion
	}
}
