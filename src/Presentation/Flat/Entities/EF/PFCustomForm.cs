/*
 * Holds one row of the CustomForm table as a change-tracking entity. Scalar setters follow the
 * sequence compare, raise PropertyChanging, store, raise PropertyChanged, request change
 * detection. CreatedDate adds a range check that throws before anything changes. The two PFUser
 * navigations keep both sides linked: setting one removes this form from the old user's
 * collection, adds it to the new user's collection and copies that user's RealId into CreatedBy or
 * ModifiedBy. Navigation getters first ask the lazy loader to load the reference and then pass it
 * to the load invoker; both steps are skipped when those services are absent.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Runtime.CompilerServices;
	using System.ComponentModel;
	using System.Data.SqlTypes;
	using Microsoft.EntityFrameworkCore.Infrastructure;
	using VALNEVIK.Huxley.API;
	using VALNEVIK.Huxley.Utilities.Context;
	
	
	

	// FormName
	// Description
	// FormData
	// FormCategory
	// FormSubCategory
	// CreatedDate
	// FormTemplateType

#pragma warning disable 1591

	[Serializable]
	[Table("CustomForm")]
	public class PFCustomForm : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
	{
		/// <summary>
		/// Shared, unnamed PropertyChanging argument. Listeners are told that a change is coming
		/// but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);

		private int _RecordID;
		private byte[] _ChangeCtr;
		private string _FormName;
		private string _Description;
		private byte[] _FormData;
		private int? _FormCategory;
		private int? _FormSubCategory;
		private DateTime? _CreatedDate;
		private int _FormTemplateType;
		private int? _CreatedBy;
		private int? _ModifiedBy;

		/// <summary>
		/// Not serialized. While these are null, lazy loading, load invoking and change detection
		/// are all skipped by the null-conditional calls.
		/// </summary>
		[NonSerialized]
		protected ILazyLoader _LazyLoader;
		[NonSerialized]
		protected ILoadInvoker _LoadInvoker;
		[NonSerialized]
		protected IForceDetectChanges _ForceDetectChanges;

		public PFCustomForm()
		{
			_User = null;
			_ModifiedByUser = null;
		}

		/// <summary>
		/// Leaves _ForceDetectChanges null. SetServices supplies it later without replacing these
		/// two.
		/// </summary>
		public PFCustomForm(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
		{
			_LazyLoader = lazyLoader;
			_LoadInvoker = loadInvoker;
		}

		#region Metadata

		[Mapped]
		[Key]
		[Column("RecordID")]
		public int RecordID
		{
			get { return _RecordID; }
			set
			{
				if (_RecordID != value)
				{
					SendPropertyChanging();
					_RecordID = value;
					SendPropertyChanged(nameof(RecordID));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Timestamp]
		[Column("ChangeCtr")]
		public byte[] ChangeCtr
		{
			get { return _ChangeCtr; }
			set
			{
				// byte[] is compared by reference, so a fresh array holding the same bytes still
				// raises both events.
				if (_ChangeCtr != value)
				{
					SendPropertyChanging();
					_ChangeCtr = value;
					SendPropertyChanged(nameof(ChangeCtr));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("FormName")]
		public string FormName
		{
			get { return _FormName; }
			set
			{
				if (_FormName != value)
				{
					SendPropertyChanging();
					_FormName = value;
					SendPropertyChanged(nameof(FormName));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[StringLength(255)]
		[Column("Description")]
		public string Description
		{
			get { return _Description; }
			set
			{
				if (_Description != value)
				{
					SendPropertyChanging();
					_Description = value;
					SendPropertyChanged(nameof(Description));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("FormData")]
		public byte[] FormData
		{
			get { return _FormData; }
			set
			{
				// This is also a reference comparison, so replacing the form data with an equal
				// copy is reported as a change.
				if (_FormData != value)
				{
					SendPropertyChanging();
					_FormData = value;
					SendPropertyChanged(nameof(FormData));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("FormCategory")]
		public int? FormCategory
		{
			get { return _FormCategory; }
			set
			{
				if (_FormCategory != value)
				{
					SendPropertyChanging();
					_FormCategory = value;
					SendPropertyChanged(nameof(FormCategory));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("FormSubCategory")]
		public int? FormSubCategory
		{
			get { return _FormSubCategory; }
			set
			{
				if (_FormSubCategory != value)
				{
					SendPropertyChanging();
					_FormSubCategory = value;
					SendPropertyChanged(nameof(FormSubCategory));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("CreatedDate", TypeName = "datetime")]
		public DateTime? CreatedDate
		{
			get { return _CreatedDate; }
			set
			{
				if (_CreatedDate != value)
				{
					// A null value skips the range check and is stored as is.
					if (value.HasValue)
					{
						// The range check runs before SendPropertyChanging, so a rejected value
						// leaves the field untouched and raises no events. For example,
						// default(DateTime), which equals DateTime.MinValue, is below
						// SqlDateTime.MinValue and throws HuxleyDataException carrying the
						// rejected value.
						if (value.Value < (DateTime) SqlDateTime.MinValue || value.Value > (DateTime) SqlDateTime.MaxValue)
						{
							throw new HuxleyDataException(ExceptionCodes.InvalidDate, "Invalid Date", value);
						}
					}
					SendPropertyChanging();
					_CreatedDate = value;
					SendPropertyChanged(nameof(CreatedDate));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("FormTemplateType")]
		public int FormTemplateType
		{
			get { return _FormTemplateType; }
			set
			{
				if (_FormTemplateType != value)
				{
					SendPropertyChanging();
					_FormTemplateType = value;
					SendPropertyChanged(nameof(FormTemplateType));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("CreatedBy")]
		public int? CreatedBy
		{
			get { return _CreatedBy; }
			set
			{
				if (_CreatedBy != value)
				{
					SendPropertyChanging();
					_CreatedBy = value;
					SendPropertyChanged(nameof(CreatedBy));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		[Mapped]
		[Column("ModifiedBy")]
		public int? ModifiedBy
		{
			get { return _ModifiedBy; }
			set
			{
				if (_ModifiedBy != value)
				{
					SendPropertyChanging();
					_ModifiedBy = value;
					SendPropertyChanged(nameof(ModifiedBy));
					((IEntityServices) this).ForceDetectChanges();
				}
			}
		}

		#endregion Metadata

		        #region Navigation Properties
        private PFUser _User;
        [Mapped]
        public PFUser User
        {
            get
            {
                // The lazy loader is asked to load this navigation by name before the field is
                // read. The load invoker then receives whatever the field holds, which may be
                // null.
                _LazyLoader?.Load(this, nameof(User));
                _LoadInvoker?.Invoke(_User);
                return _User;
            }
            set
            {
                // This is a reference comparison, so assigning the PFUser already held returns at
                // once without touching either user's collection.
                PFUser oldValue = _User;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // The field is cleared before Remove runs, so anything that reads this
                        // form's User field during the removal already sees no user.
                        _User = null;
                        oldValue.CustomForm.Remove(this);
                    }
                    _User = value;
                    if (value != null)
                    {
                        value.CustomForm.Add(this);
                        // CreatedBy is written through its field, not its setter, so only the User
                        // events fire. For example, assigning a user whose RealId is 42 sets
                        // CreatedBy to 42, and assigning null sets it to null.
                        _CreatedBy = ((IEntityServices) value).RealId;
                    }
                    else
                    {
                        _CreatedBy = null;
                    }
                    SendPropertyChanged(nameof(User));
                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Works like User, but links through the user's Record collection and keeps ModifiedBy in
        /// step.
        /// </summary>
        private PFUser _ModifiedByUser;
        [Mapped]
        public PFUser ModifiedByUser
        {
            get
            {
                _LazyLoader?.Load(this, nameof(ModifiedByUser));
                _LoadInvoker?.Invoke(_ModifiedByUser);
                return _ModifiedByUser;
            }
            set
            {
                PFUser oldValue = _ModifiedByUser;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        _ModifiedByUser = null;
                        oldValue.Record.Remove(this);
                    }
                    _ModifiedByUser = value;
                    if (value != null)
                    {
                        value.Record.Add(this);
                        // As with User, ModifiedBy takes the user's RealId without raising its own
                        // property events.
                        _ModifiedBy = ((IEntityServices) value).RealId;
                    }
                    else
                    {
                        _ModifiedBy = null;
                    }
                    SendPropertyChanged(nameof(ModifiedByUser));
                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }
        #endregion Navigation Properties

		/// <summary>
		/// Read through an IEntityServices cast, as the navigation setters here do with PFUser, to
		/// get the key without going through the public property.
		/// </summary>
		int IEntityServices.RealId
		{
			get { return _RecordID; }
		}

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
			PropertyChanging?.Invoke(this, emptyChangingEventArgs);
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Fills only the services that are still null and invokes a factory only for an empty
		/// slot, so services passed to the constructor survive.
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

		/// <summary>
		/// After this, getters return their fields without loading, and setters skip change
		/// detection, though events still fire.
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
		/// Writes the key field directly, so neither property events nor change detection follow.
		/// </summary>
		void IEntityServices.ResetEntityId()
		{
			_RecordID = 0;
		}
	}
	
#pragma warning restore 1591

}
