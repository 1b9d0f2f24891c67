/*
 * Maps one row of the CustomList table to an Entity Framework Core entity that holds a collection
 * of PCustomListValue items. The constructor wraps that collection in a NotifyingHashSet, passing
 * this list and two callbacks that set a value's CustomList to this list or to null. Scalar
 * setters ignore equal values, raise changing and changed notifications, then request change
 * detection. The collection getter asks the lazy loader and load invoker before returning. The
 * collection setter replaces the whole collection without raising property events.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using VALNEVIK.Huxley.Utilities.Context;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlTypes;

    using Microsoft.EntityFrameworkCore.Infrastructure;

    [Serializable]
    [Table("CustomList")]
    public class PCustomList : VALNEVIK.Huxley.Utilities.Context.IEFPresentationEntity, VALNEVIK.Huxley.Utilities.Context.IEntity, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged, VALNEVIK.Huxley.Utilities.Context.IEntityServices
    {
        #region Members
        int _RecordID;
        byte[] _ChangeCtr;
        int _ListType;
        int _ListIndex;
        string _ListName;
        bool _IsSystem;
        /// <summary>
        /// Holds the set built in the constructor until the CustomListValue setter replaces it,
        /// possibly with null or with a collection of another type.
        /// </summary>
        ICollection<PCustomListValue> _CustomListValue;
        #endregion

        #region Services
        [NonSerialized]
		protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

		public PCustomList()
		{
	        // The callbacks are instance methods, so this set is bound to this list. Both
	        // callbacks raise PropertyChanging on the list before setting the value's back
	        // reference.
	        _CustomListValue = new NotifyingHashSet<PCustomListValue>(this, attach_CustomListValue, detach_CustomListValue);
		}

        /// <summary>
        /// Runs the parameterless constructor first, so the collection exists before the services
        /// are stored.
        /// </summary>
        public PCustomList(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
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
        [Column("ListType")]
        public int ListType
        {
            get
            {
                return _ListType;
            }
            set
            {
                if (_ListType != value)
                {
                    this.SendPropertyChanging();
                    _ListType = value;
                    SendPropertyChanged("ListType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("ListIndex")]
        public int ListIndex
        {
            get
            {
                return _ListIndex;
            }
            set
            {
                if (_ListIndex != value)
                {
                    this.SendPropertyChanging();
                    _ListIndex = value;
                    SendPropertyChanged("ListIndex");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("ListName")]
        [StringLength(255)]
        public string ListName
        {
            get
            {
                return _ListName;
            }
            set
            {
                if (_ListName != value)
                {
                    this.SendPropertyChanging();
                    _ListName = value;
                    SendPropertyChanged("ListName");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("IsSystem")]
        public bool IsSystem
        {
            get
            {
                return _IsSystem;
            }
            set
            {
                if (_IsSystem != value)
                {
                    this.SendPropertyChanging();
                    _IsSystem = value;
                    SendPropertyChanged("IsSystem");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion

        #region NavigatingProperties
        [Mapped]
        public ICollection<PCustomListValue> CustomListValue
        {
            get 
            {
				// A load is requested on every read, not only the first, and the stored collection
				// instance is returned each time.
				_LazyLoader?.Load(this, "CustomListValue");
				_LoadInvoker?.Invoke(_CustomListValue);
				return _CustomListValue; 
            }
			set
			{
				// No changing or changed events are raised for a replacement. Only a
				// NotifyingHashSet gets entity services injected for this list; any other
				// collection, or null, is stored as is. In every case the set built in the
				// constructor is dropped along with its callbacks.
				_CustomListValue = value;
				(value as NotifyingHashSet<PCustomListValue>)?.InjectEntityServices(this);
				((IEntityServices)this).ForceDetectChanges();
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
            this.PropertyChanging?.Invoke((this), PCustomList.emptyChangingEventArgs);
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

		/// <summary>
		/// Attach callback for the NotifyingHashSet. It raises PropertyChanging on this list with
		/// no property name, then points the value's CustomList at this list through that entity's
		/// own setter.
		/// </summary>
		private void attach_CustomListValue(PCustomListValue entity)
		{
			this.SendPropertyChanging();
			entity.CustomList = this;
		}

		/// <summary>
		/// Detach callback. It raises the same notification, then sets the value's CustomList to
		/// null.
		/// </summary>
		private void detach_CustomListValue(PCustomListValue entity)
		{
			this.SendPropertyChanging();
			entity.CustomList = null;
		}

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        #endregion

      	#region IEntityServices

        /// <summary>
        /// A slot filled here stays filled until ClearServices, so replacing a service means
        /// clearing first.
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

        void IEntityServices.ClearServices()
        {
            // Once all three are cleared, reading CustomListValue returns the stored collection
            // without any load request.
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            _ForceDetectChanges?.ForceDetectChanges();
        }

        void IEntityServices.ResetEntityId()
        {
            // Resets only this list's key. The values in the collection keep their CustomList
            // references and keys.
            _RecordID = default(int);
        }
		#endregion
    }
}
