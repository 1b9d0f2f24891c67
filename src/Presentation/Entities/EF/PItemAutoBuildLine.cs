/*
 * Maps one row of the ItemAutoBuildLine table as an EF Core entity that ties a component item and
 * a quantity to an auto-build record. Scalar setters share one pattern: skip equal values, raise
 * PropertyChanging, store the value, raise PropertyChanged, then run the injected change detector.
 * Each of the two navigation setters moves this line between the old and new parent's collection
 * and copies the parent's RealId into its foreign key, either ComponentInventoriedItemId or
 * BuiltItemId. PItemAutoBuild's attach and detach handlers assign the ItemAutoBuild property here,
 * and the order of steps in that setter lets such a call end at its equality check.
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
    /// There are no comments for VALNEVIK.Huxley.Presentation.Entities.EF.PItemAutoBuildLine in the schema.
    /// </summary>
    [Serializable]
    [Table("ItemAutoBuildLine")]
    public class PItemAutoBuildLine : VALNEVIK.Huxley.Utilities.Context.IEFPresentationEntity, VALNEVIK.Huxley.Utilities.Context.IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// Primary key; RealId returns it and ResetEntityId zeros it.
        /// </summary>
        private int _RecordID;
        private byte[] _ChangeCtr;
        /// <summary>
        /// Mirrors the InventoriedItem navigation; that setter writes it directly and raises no
        /// event named after it.
        /// </summary>
        private int _ComponentInventoriedItemId;
        private double _ComponentQuantity;
        /// <summary>
        /// Mirrors the ItemAutoBuild navigation; the ItemAutoBuild setter writes it directly,
        /// including when PItemAutoBuild's attach or detach handler assigns that property.
        /// </summary>
        private int _BuiltItemId;

        private PInventoriedItem _InventoriedItem;
        private PItemAutoBuild _ItemAutoBuild;

        /// <summary>
        /// The service fields are not serialized, so a deserialized line has no services until
        /// SetServices runs.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected VALNEVIK.Huxley.Utilities.Context.ILoadInvoker _LoadInvoker;

        [NonSerialized]
        protected VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Both navigations start null; this entity has no collection to create.
        /// </summary>
        public PItemAutoBuildLine()
        {
            _InventoriedItem = null;
            _ItemAutoBuild = null;
        }

        public PItemAutoBuildLine(ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : this()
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
                // byte[] values compare by reference, so a new array with identical bytes still
                // raises both events.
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
        [Column("ComponentInventoriedItemId")]
        public int ComponentInventoriedItemId
        {
            get
            {
                return _ComponentInventoriedItemId;
            }
            set
            {
                if (_ComponentInventoriedItemId != value)
                {
                    this.SendPropertyChanging();
                    _ComponentInventoriedItemId = value;
                    this.SendPropertyChanged("ComponentInventoriedItemId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("ComponentQuantity")]
        public double ComponentQuantity
        {
            get
            {
                return _ComponentQuantity;
            }
            set
            {
                // double comparison: assigning NaN counts as a change every time, since NaN never
                // equals itself.
                if (_ComponentQuantity != value)
                {
                    this.SendPropertyChanging();
                    _ComponentQuantity = value;
                    this.SendPropertyChanged("ComponentQuantity");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("BuiltItemId")]
        public int BuiltItemId
        {
            get
            {
                return _BuiltItemId;
            }
            set
            {
                if (_BuiltItemId != value)
                {
                    this.SendPropertyChanging();
                    _BuiltItemId = value;
                    this.SendPropertyChanged("BuiltItemId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PInventoriedItem InventoriedItem
        {
            get
            {
                // Loads the navigation through the lazy loader if one is set, then passes the
                // field to the load invoker before returning it.
                _LazyLoader?.Load(this, "InventoriedItem");
                _LoadInvoker?.Invoke(_InventoriedItem);

                return _InventoriedItem;
            }
            set
            {
                var previousValue = _InventoriedItem;

                if (previousValue != value)
                {
                    this.SendPropertyChanging();

                    if (previousValue != null)
                    {
                        // Clearing the field before the removal means a handler that nulls this
                        // property during Remove finds it already null and stops.
                        _InventoriedItem = null;
                        previousValue.ItemAutoBuildLine.Remove(this);
                    }

                    _InventoriedItem = value;

                    if (value != null)
                    {
                        value.ItemAutoBuildLine.Add(this);
                        // An item with RecordID 7 sets ComponentInventoriedItemId to 7 after this
                        // line joins that item's ItemAutoBuildLine collection.
                        _ComponentInventoriedItemId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Removing the component item also zeroes its foreign key.
                        _ComponentInventoriedItemId = 0;
                    }

                    this.SendPropertyChanged("InventoriedItem");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PItemAutoBuild ItemAutoBuild
        {
            get
            {
                _LazyLoader?.Load(this, "ItemAutoBuild");
                _LoadInvoker?.Invoke(_ItemAutoBuild);

                return _ItemAutoBuild;
            }
            set
            {
                // Trace: setting line.ItemAutoBuild to build stores build, then adds the line to
                // build.ItemAutoBuildLine; if that runs build's attach handler, the handler
                // assigns build again, which equals the stored value and returns.
                var previousValue = _ItemAutoBuild;

                if (previousValue != value)
                {
                    this.SendPropertyChanging();

                    if (previousValue != null)
                    {
                        // If the removal runs the old build's detach handler, its assignment of
                        // null meets a field that is already null and returns.
                        _ItemAutoBuild = null;
                        previousValue.ItemAutoBuildLine.Remove(this);
                    }

                    _ItemAutoBuild = value;

                    if (value != null)
                    {
                        value.ItemAutoBuildLine.Add(this);
                        // BuiltItemId takes the build's RecordID, so 15 gives 15; a build still at
                        // 0 leaves it 0 until this property or BuiltItemId is set again.
                        _BuiltItemId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _BuiltItemId = 0;
                    }

                    this.SendPropertyChanged("ItemAutoBuild");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #region IEntityServices

        int IEntityServices.RealId
        {
            get
            {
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
        /// Each changing notice uses the shared args with an empty property name.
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
        /// A factory is called only when its slot is still null, so a second call keeps the
        /// existing services.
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
        /// Drops all services; loading and change detection are skipped until SetServices runs
        /// again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        #region ForceDetectChanges

        /// <summary>
        /// Does nothing when no detector is set.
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
        /// Zeros the key directly, with no events and no change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

        #endregion 
    }
}
