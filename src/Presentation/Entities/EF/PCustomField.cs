/*
 * Maps one row of the CustomField table to an Entity Framework Core entity that raises change
 * notifications. Each mapped property setter ignores an equal value; for any other value it raises
 * PropertyChanging, stores the field, raises PropertyChanged with the property name and then asks
 * the change-detection service to run. The lazy loader, load invoker and change-detection service
 * are held in fields. The two-argument constructor or SetServices fills them and ClearServices
 * empties them. While a slot is empty, the call that uses it does nothing.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using VALNEVIK.Huxley.Utilities.Context;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlTypes;

    using Microsoft.EntityFrameworkCore.Infrastructure;

    /// <summary>
    /// Only the data fields are serialized, because the service fields and both event backing
    /// fields are NonSerialized. A deserialized copy therefore has no services and no subscribers
    /// until SetServices is called and handlers are added again.
    /// </summary>
    [Serializable]
    [Table("CustomField")]
    public class PCustomField : VALNEVIK.Huxley.Utilities.Context.IEFPresentationEntity, VALNEVIK.Huxley.Utilities.Context.IEntity, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged, VALNEVIK.Huxley.Utilities.Context.IEntityServices
    {
        #region Members
        /// <summary>
        /// Primary key value. RealId reads it, and ResetEntityId sets it back to 0 without raising
        /// any event.
        /// </summary>
        int _RecordID;
        byte[] _ChangeCtr;
        int _FieldType;
        int _FieldIndex;
        string _FieldName;
        bool _IsSystem;
        #endregion

        #region Services
        [NonSerialized]
		protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

		public PCustomField()
		{
        }

        /// <summary>
        /// _ForceDetectChanges stays null here, so setters raise events but do not trigger change
        /// detection until SetServices fills that slot.
        /// </summary>
        public PCustomField(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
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
                // An equal value returns early, so assigning the current value raises nothing.
                // Otherwise PropertyChanging fires before the store and PropertyChanged fires
                // after it, so a listener can still read the old value on the first event.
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
                // The byte[] comparison checks references. A different array with the same bytes
                // counts as a change, and editing the current array in place raises nothing.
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
        [Column("FieldType")]
        public int FieldType
        {
            get
            {
                return _FieldType;
            }
            set
            {
                if (_FieldType != value)
                {
                    this.SendPropertyChanging();
                    _FieldType = value;
                    SendPropertyChanged("FieldType");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("FieldIndex")]
        public int FieldIndex
        {
            get
            {
                return _FieldIndex;
            }
            set
            {
                if (_FieldIndex != value)
                {
                    this.SendPropertyChanging();
                    _FieldIndex = value;
                    SendPropertyChanged("FieldIndex");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("FieldName")]
        [StringLength(255)]
        public string FieldName
        {
            get
            {
                return _FieldName;
            }
            set
            {
                // Strings compare by value here. The setter does not check the 255 limit from
                // StringLength, so longer text is stored as given.
                if (_FieldName != value)
                {
                    this.SendPropertyChanging();
                    _FieldName = value;
                    SendPropertyChanged("FieldName");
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

        #region NotifyingPropertyHandling
        /// <summary>
        /// Reads the backing field directly, so it never causes loading or notification.
        /// </summary>
        int IEntityServices.RealId { get { return _RecordID; } }

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging()
		{
            // Every changing notification shares one args instance whose property name is empty. A
            // PropertyChanging listener cannot tell which property is about to change; only
            // PropertyChanged carries the name.
            this.PropertyChanging?.Invoke((this), PCustomField.emptyChangingEventArgs);
		}

		protected virtual void SendPropertyChanged(string propertyName)
		{
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        #endregion

      	#region IEntityServices

        /// <summary>
        /// Fills only the slots that are still null, so services passed to the constructor are kept
        /// and each factory runs only for an empty slot. A factory must be non-null whenever its
        /// slot is empty, because Invoke is called on it directly.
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
        /// Detaches all three services. After this, setters still raise events but no longer
        /// trigger change detection.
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

        void IEntityServices.ResetEntityId()
        {
            // Writes the field directly and bypasses the RecordID setter, so no events fire and
            // change detection is not triggered.
            _RecordID = default(int);
        }
		#endregion
    }
}
