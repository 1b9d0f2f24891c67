/*
 * Maps one row of the ItemCustomFieldValue table as an Entity Framework Core entity: a text value
 * with an optional field index, belonging to one item. Each scalar setter returns early on an
 * equal value. Otherwise it raises PropertyChanging, stores the value, raises PropertyChanged and
 * asks an injected service to force change detection. The Item reference setter moves this record
 * from the old item's ItemCustomFieldValue collection to the new one and copies the new item's
 * RealId into ItemId. SetServices supplies the lazy loader, load invoker and change detector, and
 * ClearServices drops them.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    [Serializable]
    [Table("ItemCustomFieldValue")]
    public class PFItemCustomFieldValue : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region Private Fields

        /// <summary>
        /// One argument object is shared by all PropertyChanging events, so the event carries an
        /// empty property name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        private int _RecordID;
        private byte[] _ChangeCtr;
        private string _Value;
        private int? _FieldIndex;
        private int _ItemId;
        /// <summary>
        /// The navigation to the owning item; its key is mirrored in _ItemId.
        /// </summary>
        private PFItem _Item;
        #endregion

        #region Lazy Loading Fields
        /// <summary>
        /// These services are not serialized and are null-checked at every use, so the entity still
        /// works without them, only without loading or forced detection.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader = null;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker = null;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        #endregion
        #region Public Constructors

        public PFItemCustomFieldValue()
        {
            _Item = null;
        }

        /// <summary>
        /// Chains to the parameterless constructor, then keeps the two loading services; the change
        /// detector waits for SetServices.
        /// </summary>
        public PFItemCustomFieldValue(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion
        #region Construction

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

        /// <summary>
        /// [StringLength(255)] sets a 255-character limit in the model; the setter itself does not
        /// check the length.
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("Value")]
        public string Value
        {
            get
            {
                return _Value;
            }
            set
            {
                // String inequality compares contents, so assigning an equal string is ignored,
                // while null against an empty string counts as a change.
                if (_Value != value)
                {
                    SendPropertyChanging();
                    _Value = value;
                    SendPropertyChanged("Value");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("FieldIndex")]
        public int? FieldIndex
        {
            get
            {
                return _FieldIndex;
            }
            set
            {
                // Lifted comparison on int?: null to 3 and 3 to null are changes, but null to null
                // is not.
                if (_FieldIndex != value)
                {
                    SendPropertyChanging();
                    _FieldIndex = value;
                    SendPropertyChanged("FieldIndex");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("ItemId")]
        public int ItemId
        {
            get
            {
                return _ItemId;
            }
            set
            {
                // Setting ItemId directly does not touch the Item reference, so the two can differ
                // until the relationship is reloaded or reassigned.
                if (_ItemId != value)
                {
                    SendPropertyChanging();
                    _ItemId = value;
                    SendPropertyChanged("ItemId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFItem Item
        {
            get
            {
                if (_LazyLoader != null)
                {
                    // EF Core's lazy loader fetches the item on first read. The load invoker then
                    // receives the value, which may be null.
                    _LazyLoader.Load(this, "Item");
                }
                _LoadInvoker?.Invoke(_Item);
                return _Item;
            }
            set
            {
                PFItem oldValue = _Item;
                // The same reference means nothing to move, so no events fire and the collections
                // are left alone.
                if(ReferenceEquals(oldValue, value)) return;

                SendPropertyChanging();

                if (oldValue != null)
                {
                    // The field is cleared before the old item's collection is changed. A call
                    // back into this setter with null, made during the removal, then sees both
                    // sides null and returns.
                    _Item = null;
                    oldValue.ItemCustomFieldValue.Remove(this);
                }

                _Item = value;

                if (value != null)
                {
                    value.ItemCustomFieldValue.Add(this);
                    // The key is copied from the new item at assignment and written to the backing
                    // field, so only Item is announced and ItemId raises no event.
                    _ItemId = ((IEntityServices)value).RealId;
                }
                else
                {
                    // Detaching from an item resets ItemId to 0.
                    _ItemId = default(int);
                }

                SendPropertyChanged("Item");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        #endregion
        #region INotifyPropertyChanging and INotifyPropertyChanged Members

        [field: NonSerialized()]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region IEntity Members

        int IEntityServices.RealId => _RecordID;

        #endregion
        #region IEntityServices Members

        /// <summary>
        /// Each service is created only if still null, so services supplied earlier are kept and
        /// repeated calls change nothing.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null) _LazyLoader = lazyLoader();
            if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
        }

        /// <summary>
        /// Removes all three services; afterwards no loading happens on read and setters skip
        /// forced detection.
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
            // Sets the key to 0 directly, raising no events and forcing no detection.
            _RecordID = default(int);
        }
        #endregion
    }
}
