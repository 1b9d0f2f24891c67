/*
 * Maps a row of the LoginSession table to an Entity Framework Core entity whose setters raise
 * change events and request change detection. Each scalar setter does nothing on a same-value
 * write. Otherwise it raises PropertyChanging, stores the field, raises PropertyChanged with the
 * property name and then asks the injected detector to run. The User navigation keeps both sides
 * in step: it moves this session between users' LoginSession collections and copies the user's key
 * into UserId. Lazy loading, load invocation and change detection come from three service fields.
 * These are set through the constructor or SetServices and dropped by ClearServices, and while a
 * field is null its calls do nothing.
 */
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Infrastructure;
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    [Table("LoginSession")]
    [Serializable()]
    public class PFLoginSession : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// One shared instance with an empty property name serves every PropertyChanging event, so
        /// listeners are never told which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        private int _RecordID;
        private byte[] _ChangeCtr;
        private System.Guid _SessionId;
        private System.DateTime _Created;
        private System.Nullable<System.DateTime> _LastAccessed;
        private int _UserId;
        private PFUser _User;
    
        /// <summary>
        /// The services are marked NonSerialized, so serialization skips them and a deserialized
        /// instance has none until SetServices runs.
        /// </summary>
        [NonSerialized]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
        [NonSerialized]
        protected VALNEVIK.Huxley.Utilities.Context.ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges _ForceDetectChanges;

        public PFLoginSession()
        {
            _User = null;
        }

        /// <summary>
        /// Chains to the parameterless constructor first so the navigation starts as null, then
        /// keeps the two supplied services; the change detector stays unset here and only
        /// SetServices can fill it.
        /// </summary>
        public PFLoginSession(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }



        #region "IPresentationEntity Properties"
        [Mapped]
        [Key()]
        [Column("RecordID")]
        public int RecordID
        {
            get
            {
                return _RecordID;
            }
            set
            {
                // A same-value write returns early, so no events fire and change detection is not
                // requested.
                if ((_RecordID != value))
                {
					SendPropertyChanging();
                    _RecordID = value;
                    this.SendPropertyChanged("RecordID");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Timestamp()]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get
            {
                return _ChangeCtr;
            }
            set
            {
                // Inequality on byte arrays compares references, so assigning a new array holding
                // the same bytes still counts as a change and raises both events.
                if ((_ChangeCtr != value))
                {
					SendPropertyChanging();
                    _ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("SessionId")]
        public System.Guid SessionId
        {
            get
            {
                return _SessionId;
            }
            set
            {
                if ((_SessionId != value))
                {
					SendPropertyChanging();
                    _SessionId = value;
                    this.SendPropertyChanged("SessionId");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("Created", TypeName="datetime")]
        public System.DateTime Created
        {
            get
            {
                return _Created;
            }
            set
            {
                if ((_Created != value))
                {
					// Values outside the range SqlDateTime allows are rejected before any event
					// fires or the field changes; default(DateTime) lies below
					// SqlDateTime.MinValue and so throws. Because the equality test runs first, a
					// write equal to the stored value is never range-checked.
					if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue) {
						throw new HuxleyDataException(ExceptionCodes.DataMessageInvalidDate, "Invalid Date", new object[] {value});
					}
					SendPropertyChanging();
                    _Created = value;
                    this.SendPropertyChanged("Created");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("LastAccessed", TypeName="datetime")]
        public System.Nullable<System.DateTime> LastAccessed
        {
            get
            {
                return _LastAccessed;
            }
            set
            {
                if ((_LastAccessed != value))
                {
					// Null skips the range check and clears the stored time.
					if (value != null) {
						if (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue) {
							throw new HuxleyDataException(ExceptionCodes.DataMessageInvalidDate, "Invalid Date", new object[] {value});
						}
					}
					SendPropertyChanging();
                    _LastAccessed = value;
                    this.SendPropertyChanged("LastAccessed");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("UserId")]
        public int UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                if ((_UserId != value))
                {
					SendPropertyChanging();
                    _UserId = value;
                    this.SendPropertyChanged("UserId");
					((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFUser User
        {
            get
            {
				// Asks the EF Core lazy loader to load the User navigation, then hands the current
				// field to the load invoker; with no services set, the field is returned as it is.
				_LazyLoader?.Load(this, "User");

				_LoadInvoker?.Invoke(_User);
                return _User;
            }
            set
            {
				PFUser previousValue = _User;
                if ((previousValue != value))
                {
					SendPropertyChanging();
					// The field is cleared before the old user's collection is touched, so any
					// call back into this setter during Remove finds no previous value, matches a
					// null argument and does nothing.
					if (previousValue != null)
					{
						_User = null;
						previousValue.LoginSession.Remove(this);
					}

                    // The new user is stored before Add, so a call back into this setter with the
                    // same user finds it already set and returns.
                    _User = value;

					if (value != null)
					{
						value.LoginSession.Add(this);
						// The key comes from the user's RealId and is written to the field
						// directly, so no UserId event fires; a user with RecordID 42 gives UserId
						// 42, and a user still at 0 gives 0.
						_UserId = ((IEntityServices)value).RealId;
					}
					else
					{
						// With no user the foreign key falls back to 0.
						_UserId = default(int);
					}

                    this.SendPropertyChanged("User");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }



        #endregion


        #region "IEntityServices"
        /// <summary>
        /// Exposes the primary key to other entities' navigation setters, which copy it into their
        /// foreign key fields.
        /// </summary>
        int IEntityServices.RealId
        {
            get
            {
                return _RecordID;
            } 
        }
        #endregion

        #region INotifyPropertyChanging Members

        [field: NonSerialized()]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if (((this.PropertyChanging != null)))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        void IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, Func<VALNEVIK.Huxley.Utilities.Context.ILoadInvoker> loadInvoker, Func<VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges> forceDetectChanges)
        {
			// Each service is created only when its field is null, so services from the
			// constructor or an earlier call are kept and their factories are not invoked.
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
			// Afterwards navigation getters skip lazy loading, and every ForceDetectChanges call
			// does nothing until SetServices runs again.
			_LazyLoader = null;
			_LoadInvoker = null;
			_ForceDetectChanges = null;
		}

        void IEntityServices.ForceDetectChanges()
        {
			// The null-conditional call lets setters run with no detector attached.
			_ForceDetectChanges?.ForceDetectChanges();
		}

		void IEntityServices.ResetEntityId()
        {
			// Writes the key field directly and bypasses the RecordID setter, so no events fire
			// and change detection is not requested.
			_RecordID = default(int);
		}
    }
}
