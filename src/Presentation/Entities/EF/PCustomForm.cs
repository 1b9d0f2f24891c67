/*
 * Maps one row of the CustomForm table to an Entity Framework Core entity. Its scalar setters
 * notify listeners and then request change detection, and its two user references keep both ends
 * of each relationship in step. Setting User or ModifiedByUser removes this form from the old
 * user's collection, adds it to the new user's collection and copies the new user's RealId into
 * CreatedBy or ModifiedBy. Reading either reference first asks the lazy loader to load it, then
 * passes the result to the load invoker. CreatedDate rejects values outside the SQL Server
 * datetime range before anything changes.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlTypes;

    using Microsoft.EntityFrameworkCore.Infrastructure;

    [Serializable]
    [Table("CustomForm")]
    public class PCustomForm : VALNEVIK.Huxley.Utilities.Context.IEFPresentationEntity, VALNEVIK.Huxley.Utilities.Context.IEntity, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged, VALNEVIK.Huxley.Utilities.Context.IEntityServices
    {
        #region Members
        int _RecordID;
        byte[] _ChangeCtr;
        string _FormName;
        string _Description;
        byte[] _FormData;
        int? _FormCategory;
        int? _FormSubCategory;
        int? _CreatedBy;
        DateTime? _CreatedDate;
        int? _ModifiedBy;
        int _FormTemplateType;
        PUser _User;
        PUser _ModifiedByUser;
        #endregion

        #region Services
        [NonSerialized]
		protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

		/// <summary>
		/// Both references start null. Without services, the getters return these fields as they
		/// are.
		/// </summary>
		public PCustomForm()
		{
            _User = null;
            _ModifiedByUser = null;
        }

        /// <summary>
        /// Leaves _ForceDetectChanges null. Until SetServices supplies it, setters on this form
        /// raise events without triggering change detection.
        /// </summary>
        public PCustomForm(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
		}
        #endregion

        #region NotifyingProperties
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
                    this.SendPropertyChanging();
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
                    this.SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("FormName")]
        [StringLength(255)]
        public string FormName
        {
            get
            {
                return _FormName;
            }
            set
            {
                if (_FormName != value)
                {
                    this.SendPropertyChanging();
                    _FormName = value;
                    SendPropertyChanged("FormName");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("Description")]
        [StringLength(255)]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                if (_Description != value)
                {
                    this.SendPropertyChanging();
                    _Description = value;
                    SendPropertyChanged("Description");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("FormData")]
        public byte[] FormData
        {
            get
            {
                return _FormData;
            }
            set
            {
                // FormData compares array references. A replacement array with identical content
                // still raises events and triggers change detection.
                if (_FormData != value)
                {
                    this.SendPropertyChanging();
                    _FormData = value;
                    SendPropertyChanged("FormData");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("FormCategory")]
        public int? FormCategory
        {
            get
            {
                return _FormCategory;
            }
            set
            {
                if (_FormCategory != value)
                {
                    this.SendPropertyChanging();
                    _FormCategory = value;
                    SendPropertyChanged("FormCategory");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("FormSubCategory")]
        public int? FormSubCategory
        {
            get
            {
                return _FormSubCategory;
            }
            set
            {
                if (_FormSubCategory != value)
                {
                    this.SendPropertyChanging();
                    _FormSubCategory = value;
                    SendPropertyChanged("FormSubCategory");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("CreatedBy")]
        public int? CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                // Changes only the key. _User keeps whatever user it held, so the reference and
                // the key can disagree until User is set again.
                if (_CreatedBy != value)
                {
                    this.SendPropertyChanging();
                    _CreatedBy = value;
                    SendPropertyChanged("CreatedBy");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("CreatedDate", TypeName = "datetime")]
        public DateTime? CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                if (_CreatedDate != value)
                {
                    // A null value skips the range check and is stored as is.
                    if (value != null)
                    {
                        // SqlDateTime bounds are the limits of the SQL Server datetime column type
                        // this property maps to. For example, DateTime.MinValue falls below the
                        // lower bound and throws.
                        if (value.Value < (DateTime)SqlDateTime.MinValue
                        || value.Value > (DateTime)SqlDateTime.MaxValue)
                        {
                            // The throw happens before SendPropertyChanging, so a rejected date
                            // leaves the field unchanged and listeners are not notified.
                            throw new HuxleyDataException(ExceptionCodes._ECODE_BADDATE, ("Invalid Date"), value);
                        }
                    }

                    this.SendPropertyChanging();
                    _CreatedDate = value;
                    SendPropertyChanged("CreatedDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("ModifiedBy")]
        public int? ModifiedBy
        {
            get
            {
                return _ModifiedBy;
            }
            set
            {
                if (_ModifiedBy != value)
                {
                    this.SendPropertyChanging();
                    _ModifiedBy = value;
                    SendPropertyChanged("ModifiedBy");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("FormTemplateType")]
        public int FormTemplateType
        {
            get
            {
                return _FormTemplateType;
            }
            set
            {
                if (_FormTemplateType != value)
                {
                    this.SendPropertyChanging();
                    _FormTemplateType = value;
                    SendPropertyChanged("FormTemplateType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion

        #region NavigatingProperties
        [Mapped]
        public PUser User
        {
            get 
            {
				// Asks the lazy loader to load the User navigation, then hands the field to the
				// load invoker. When services are unset both calls are skipped and the stored
				// reference is returned unchanged.
				_LazyLoader?.Load(this, "User");
				_LoadInvoker?.Invoke(_User);
				return _User; 
            }
			set
			{
				// Keeps the previous user so this form can be removed from that user's collection
				// once the field changes.
				var orphan = _User;
				if (!ReferenceEquals(orphan, value))
				{
		            this.SendPropertyChanging();
					if (!(orphan is null))
					{
						// The field is cleared before the removal. If the removal sets User back
						// to null, that nested call finds no change and returns.
						_User = null;
						orphan.CustomForm.Remove(this);
					}
					// Stored before the Add below. A nested assignment of the same user during the
					// Add finds an equal reference and does nothing.
					_User = value;
					if (!(value is null))
					{
						value.CustomForm.Add(this);
						// The key comes from the new user's RealId. A user with RecordID 42 gives
						// CreatedBy 42, and an unsaved user whose RecordID is still 0 gives 0.
						_CreatedBy = ((IEntityServices)value).RealId;
					}
                    else
                    {
                        // Clearing the reference also clears the key to null.
                        _CreatedBy = default(int?);
                    }

                    // Only the User change is announced. The CreatedBy update above raises no
                    // event of its own.
                    SendPropertyChanged("User");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
        }

        [Mapped]
        public PUser ModifiedByUser
        {
            get 
            {
				_LazyLoader?.Load(this, "ModifiedByUser");
				_LoadInvoker?.Invoke(_ModifiedByUser);
				return _ModifiedByUser; 
            }
			set
			{
				// Same flow as User, but it works on the user's Record collection and the
				// ModifiedBy key.
				var orphan = _ModifiedByUser;
				if (!ReferenceEquals(orphan, value))
				{
		            this.SendPropertyChanging();
					if (!(orphan is null))
					{
						_ModifiedByUser = null;
						orphan.Record.Remove(this);
					}
					_ModifiedByUser = value;
					if (!(value is null))
					{
						value.Record.Add(this);
						// For example, a modifying user whose RecordID is 7 sets ModifiedBy to 7.
						_ModifiedBy = ((IEntityServices)value).RealId;
					}
                    else
                    {
                        _ModifiedBy = default(int?);
                    }

                    SendPropertyChanged("ModifiedByUser");
                    ((IEntityServices)this).ForceDetectChanges();
				}
			}
        }
        #endregion

        #region NotifyingPropertyHandling
        int IEntityServices.RealId { get { return _RecordID; } }

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
            this.PropertyChanging?.Invoke((this), PCustomForm.emptyChangingEventArgs);
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        #endregion

      	#region IEntityServices

        /// <summary>
        /// A repeated call leaves existing services in place, since each factory runs only while
        /// its slot is null.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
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

        /// <summary>
        /// After this, User and ModifiedByUser return only what their fields already hold, with no
        /// load requests.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            _ForceDetectChanges?.ForceDetectChanges();
        }

        /// <summary>
        /// Clears only RecordID. The CreatedBy and ModifiedBy keys and both references stay as they
        /// are.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = default(int);
        }
		#endregion
    }
}
