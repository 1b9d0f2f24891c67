/*
 * Maps one row of the UserData table to an object whose setters skip unchanged values and
 * otherwise raise PropertyChanging, store the value, raise PropertyChanged and ask the
 * change-detection service to look for changes. The service slots for loading and change detection
 * are filled by the constructor or SetServices and emptied by ClearServices. The User navigation
 * keeps the non-nullable UserId and the user's UserData collection in step with the assigned user.
 */
#pragma warning disable 1591


namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
	using VALNEVIK.Huxley.API;
	using System;
	using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel;
    using System.Data.SqlTypes;
    using VALNEVIK.Huxley.Utilities.Context;
    using Microsoft.EntityFrameworkCore.Infrastructure;

	// UserData
	[System.Serializable]
	[System.ComponentModel.DataAnnotations.Schema.Table("UserData")]
	public class PUserData : IEFPresentationEntity, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
        /// <summary>
        /// Shared args with an empty property name, reused for every PropertyChanging raise to
        /// avoid a new allocation per write.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		#region Primitive Type Properties

		private int _RecordID;
		[Mapped]
		[Key]
		[System.ComponentModel.DataAnnotations.Schema.Column("RecordID")]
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

		/// <summary>
		/// A timestamp column, used by Entity Framework as a concurrency token.
		/// </summary>
		private byte[] _ChangeCtr;
		[Mapped]
		[Timestamp]
		[System.ComponentModel.DataAnnotations.Schema.Column("ChangeCtr")]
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

		private int _UserId;
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("UserId")]
		public int UserId
		{
			get
			{
				return _UserId;
			}
			set
			{
                if (_UserId != value)
                {
                    SendPropertyChanging();
                    _UserId = value;
                    SendPropertyChanged("UserId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
		}

		private int _D1;
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("D1")]
		public int D1 
		{
			get
			{
				return _D1;
			}
			set
			{
				if (_D1 != value)
				{
					SendPropertyChanging();
					_D1 = value;
					SendPropertyChanged("D1");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

		/// <summary>
		/// Byte arrays, here and in D3 and ChangeCtr, compare by reference, so a fresh array with
		/// identical contents still raises notifications and change detection.
		/// </summary>
		private byte[] _D2;
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("D2")]
		public byte[] D2 
		{
			get
			{
				return _D2;
			}
			set
			{
				if (_D2 != value)
				{
					SendPropertyChanging();
					_D2 = value;
					SendPropertyChanged("D2");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

		private byte[] _D3;
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("D3")]
		public byte[] D3 
		{
			get
			{
				return _D3;
			}
			set
			{
				if (_D3 != value)
				{
					SendPropertyChanging();
					_D3 = value;
					SendPropertyChanged("D3");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

		#endregion

		#region Navigation Properties

        [Mapped]
        public PUser User {
            get {
				// Loads the User navigation on every read when a lazy loader is present, then
				// passes the current field to the load invoker if one is set.
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "User");
				}
				_LoadInvoker?.Invoke(_User);
				return _User;
			}
            set {
                // Removes this entity from the previous user's UserData collection before adding
                // it to the new user's, and writes _UserId directly, so only User is announced.
                // Because UserId is not nullable, assigning null stores 0; assigning a user whose
                // RealId is 7 stores 7.
                var previous = _User;
                if (previous != value) {
                    SendPropertyChanging();
                    if (previous != null) {
                        _User = null;
                        previous.UserData.Remove(this);
                    }
                    _User = value;
                    if (value != null) {
                        value.UserData.Add(this);
                        _UserId = ((IEntityServices)value).RealId;
                    }
                    else {
                        _UserId = 0;
                    }
                    SendPropertyChanged("User");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
		

		#endregion


        /// <summary>
        /// Returns the key field; the User setter reads the same member on PUser to fill UserId.
        /// </summary>
        int IEntityServices.RealId
        {
            get
            {
                return _RecordID;
            }
        }

		#region INotifyPropertyChanging Members

		[field: NonSerializedAttribute()]
		public event PropertyChangingEventHandler PropertyChanging;
		
		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging != null)) 
			{
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		#endregion

		#region INotifyPropertyChanged Members

		[field: NonSerializedAttribute()]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((PropertyChanged != null)) 
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        #endregion

        #region EntityFramework Navigation/Lazy Loading

        [NonSerializedAttribute()]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;

		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;

		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// Starts with no services, so reads of User do no loading until SetServices or the other
		/// constructor supplies them.
		/// </summary>
		public PUserData()
		{
			_User = null;
		}

		public PUserData(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this() {
            this._LazyLoader = lazyLoader;
			this._LoadInvoker = loadInvoker;
		}

		private PUser _User;

		/// <summary>
		/// Each factory is called only when its slot is still null, which keeps services passed to
		/// the constructor.
		/// </summary>
		void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
		{
			if ((_LazyLoader == null))
			{
				_LazyLoader = lazyLoader();
			}
			if ((_LoadInvoker == null))
			{
				_LoadInvoker = loadInvoker();
			}
			if ((_ForceDetectChanges == null))
			{
				_ForceDetectChanges = forceDetectChanges();
			}
		}

		/// <summary>
		/// Empties all three slots; setters still notify but no longer trigger change detection.
		/// </summary>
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
        /// Sets the key field without raising notifications or change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

		#endregion
	}
}

#pragma warning restore 1591
