/*
 * Maps one row of the UserAudit table to an object that raises change notifications and reports
 * every effective property write to a change-detection service. Each setter does nothing when the
 * new value equals the stored one. Otherwise it raises PropertyChanging, stores the value, raises
 * PropertyChanged with the property name and then calls ForceDetectChanges. Lazy loading, load
 * invocation and change detection come from three service slots; the constructor or SetServices
 * fills them, ClearServices empties them, and an empty slot makes its step a no-op. The User
 * navigation keeps UserId in step with the assigned user.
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

	// UserAudit
	[System.Serializable]
	[System.ComponentModel.DataAnnotations.Schema.Table("UserAudit")]
	public class PUserAudit : IEFPresentationEntity, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
        /// <summary>
        /// One shared instance with an empty property name is reused for every PropertyChanging
        /// raise, so listeners are not told which property is about to change and no args object is
        /// allocated per write.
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
		/// Marked as a timestamp, which Entity Framework treats as a concurrency token; byte arrays
		/// compare by reference here, so assigning a new array holding the same bytes still counts
		/// as a change.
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

		private DateTime _DateOccurred;
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("DateOccurred", TypeName="datetime")]
		public DateTime DateOccurred 
		{
			get
			{
				return _DateOccurred;
			}
			set
			{
                if (_DateOccurred != value)
                {
                    // Rejects dates outside the SQL Server datetime range, 1753-01-01 to
                    // 9999-12-31; for example DateTime.MinValue (year 1) throws before any
                    // notification and the old value stays, and the check runs only when the value
                    // differs from the stored one.
                    if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
                    {
                        throw new HuxleyDataException(ExceptionCodes.DateOccurredInvalidDateFormat, "Invalid Date", value);
                    }

                    SendPropertyChanging();
                    _DateOccurred = value;
					SendPropertyChanged("DateOccurred");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
		}

		private int? _UserId;
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("UserId")]
		public int? UserId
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

		private string _UserName;
		[Mapped]
		[StringLength(255)]
		[System.ComponentModel.DataAnnotations.Schema.Column("UserName")]
		public string UserName 
		{
			get
			{
				return _UserName;
			}
			set
			{
				if (_UserName != value)
				{
					SendPropertyChanging();
					_UserName = value;
					SendPropertyChanged("UserName");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

		private int _EventType;
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("EventType")]
		public int EventType 
		{
			get
			{
				return _EventType;
			}
			set
			{
				if (_EventType != value)
				{
					SendPropertyChanging();
					_EventType = value;
					SendPropertyChanged("EventType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

		private Guid _SessionId;
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("SessionId")]
		public Guid SessionId 
		{
			get
			{
				return _SessionId;
			}
			set
			{
				if (_SessionId != value)
				{
					SendPropertyChanging();
					_SessionId = value;
					SendPropertyChanged("SessionId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

		private byte[] _RowIntegrity;
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("RowIntegrity")]
		public byte[] RowIntegrity 
		{
			get
			{
				return _RowIntegrity;
			}
			set
			{
				if (_RowIntegrity != value)
				{
					SendPropertyChanging();
					_RowIntegrity = value;
					SendPropertyChanged("RowIntegrity");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

		private Guid? _UserAuthenticationId;
		[Mapped]
		[System.ComponentModel.DataAnnotations.Schema.Column("UserAuthenticationId")]
		public Guid? UserAuthenticationId
		{
			get
			{
				return _UserAuthenticationId;
			}
			set
			{
				if (_UserAuthenticationId != value)
				{
					SendPropertyChanging();
					_UserAuthenticationId = value;
					SendPropertyChanged("UserAuthenticationId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
			}
		}

		#endregion

		#region Navigation Properties

        [Mapped]
        public PUser User {
            get {
				// Every read asks the lazy loader, when one is set, to load the User navigation,
				// then hands the current field to the load invoker if that slot is set; with both
				// slots empty the getter just returns the field.
				if (_LazyLoader != null)
				{
					_LazyLoader.Load(this, "User");
				}
				_LoadInvoker?.Invoke(_User);
				return _User;
			}
            set {
                // Takes this entity out of the previous user's UserAudit collection before adding
                // it to the new user's, and writes _UserId straight to the field, so only User is
                // announced and no UserId notification is raised; assigning a user whose RealId is
                // 42 sets UserId to 42, assigning null sets it to null.
                var previous = _User;
                if (previous != value) {
                    SendPropertyChanging();
                    if (previous != null) {
                        // The field is cleared before the Remove call, so during that call it
                        // already holds null rather than the departing user.
                        _User = null;
                        previous.UserAudit.Remove(this);
                    }
                    _User = value;
                    if (value != null) {
                        value.UserAudit.Add(this);
                        _UserId = ((IEntityServices)value).RealId;
                    }
                    else {
                        _UserId = default(int?);
                    }
                    SendPropertyChanged("User");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

		#endregion


        /// <summary>
        /// Returns the key field; the User setter reads this same member on PUser to fill UserId.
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
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// Leaves every service slot empty, so until SetServices runs, User reads do no loading and
		/// property writes trigger no change detection.
		/// </summary>
		public PUserAudit()
		{
			_User = null;
		}

		/// <summary>
		/// Entity Framework Core can pass an ILazyLoader through a constructor parameter;
		/// _ForceDetectChanges is not set here and still comes only from SetServices.
		/// </summary>
		public PUserAudit(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this() {
            _LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		private PUser _User;

		/// <summary>
		/// Fills only slots that are still null, so services given to the constructor are kept and
		/// each factory is invoked only for an empty slot.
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
		/// Afterwards setters still raise notifications but skip change detection, and the User
		/// getter no longer loads.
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
        /// Writes the key field directly, so neither notifications nor change detection follow;
        /// RecordID then reads 0.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

		#endregion
	}
}

#pragma warning restore 1591
