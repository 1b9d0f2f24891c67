/*
 * Maps one row of the ItemCustomFieldValue table as an EF Core entity that holds a string value,
 * an optional field index and a link to one item. Scalar setters skip equal values, raise
 * PropertyChanging, store the value, raise PropertyChanged and then run the injected change
 * detector. The Item setter moves this value between the old and new item's ItemCustomFieldValue
 * collections and sets ItemId to the item's RealId. Lazy loading, load invocation and change
 * detection use services that stay null until a constructor or SetServices provides them, and each
 * use is skipped while they are null.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using VALNEVIK.Huxley.Utilities.Context;
    using Microsoft.EntityFrameworkCore.Infrastructure;

    /// <summary>
    /// There are no comments for VALNEVIK.Huxley.Presentation.Entities.EF.PItemCustomFieldValue in the schema.
    /// </summary>
    [Serializable]
    [Table("ItemCustomFieldValue")]
    public class PItemCustomFieldValue : VALNEVIK.Huxley.Utilities.Context.IEFPresentationEntity, VALNEVIK.Huxley.Utilities.Context.IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// Primary key; RealId returns it and ResetEntityId zeros it.
        /// </summary>
        private int _RecordID;
        private byte[] _ChangeCtr;
        /// <summary>
        /// Mirrors the Item navigation; the Item setter writes this field directly and raises no
        /// event named ItemId.
        /// </summary>
        private int _ItemId;
        private string _Value;
        /// <summary>
        /// Nullable index; the setter treats null and any number as different values.
        /// </summary>
        private int? _FieldIndex;

        private PItem _Item;

        /// <summary>
        /// The service fields are not serialized, so a deserialized copy has none until SetServices
        /// fills them.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected VALNEVIK.Huxley.Utilities.Context.ILoadInvoker _LoadInvoker;

        [NonSerialized]
        protected VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges _ForceDetectChanges;

        public PItemCustomFieldValue()
        {
            _Item = null;
        }

        public PItemCustomFieldValue(ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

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
                    this.SendPropertyChanged("RecordID");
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
                // byte[] values compare by reference, so an equal-content array held in a new
                // instance still counts as a change.
                if (_ChangeCtr != value)
                {
                    this.SendPropertyChanging();
                    _ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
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
                if (_ItemId != value)
                {
                    this.SendPropertyChanging();
                    _ItemId = value;
                    this.SendPropertyChanged("ItemId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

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
                // Strings compare by value here, so assigning an equal string held in another
                // instance raises no events.
                if (_Value != value)
                {
                    this.SendPropertyChanging();
                    _Value = value;
                    this.SendPropertyChanged("Value");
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
                // Lifted int? comparison: null to null is no change, while null to 0 is a change.
                if (_FieldIndex != value)
                {
                    this.SendPropertyChanging();
                    _FieldIndex = value;
                    this.SendPropertyChanged("FieldIndex");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PItem Item
        {
            get
            {
                // Loads the navigation through the lazy loader if one is set, then passes the
                // field to the load invoker.
                _LazyLoader?.Load(this, "Item");
                _LoadInvoker?.Invoke(_Item);

                return _Item;
            }
            set
            {
                var previousValue = _Item;

                if (previousValue != value)
                {
                    this.SendPropertyChanging();

                    if (previousValue != null)
                    {
                        // The field is cleared before Remove, so a handler that nulls this
                        // property during the removal finds it already null and returns.
                        _Item = null;
                        previousValue.ItemCustomFieldValue.Remove(this);
                    }

                    _Item = value;

                    if (value != null)
                    {
                        // The add runs after the field holds the new item, so a handler that
                        // assigns this value to the same item again stops at the equality check.
                        value.ItemCustomFieldValue.Add(this);
                        // An item with RecordID 42 sets ItemId to 42; only the Item event below is
                        // raised, not one for ItemId.
                        _ItemId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing Item zeroes ItemId as well.
                        _ItemId = 0;
                    }

                    this.SendPropertyChanged("Item");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #region IEntityServices

        int IEntityServices.RealId
        {
            get
            {
                // Other entities read this when they copy this row's key into their foreign keys.
                return _RecordID;
            }
        }

        #endregion

        #region Changing and Changed events

        #pragma warning disable 67

        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #pragma warning restore 67

        /// <summary>
        /// Every changing notice carries an empty property name through one shared args instance.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region IEntityServices

        /// <summary>
        /// Each factory is invoked only for a service slot that is still null, so existing services
        /// are never replaced.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<VALNEVIK.Huxley.Utilities.Context.ILoadInvoker> loadInvoker, Func<VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges> forceDetectChanges)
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
        /// After this, getters skip loading and setters skip change detection.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        #region ForceDetectChanges

        /// <summary>
        /// Does nothing when no detector is set, which lets every setter call it unconditionally.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        #endregion

        /// <summary>
        /// Zeros the key directly, raising no events and skipping change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

        #endregion 
    }
}
