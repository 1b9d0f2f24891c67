/*
 * Maps one row of the ItemAutoBuild table as an EF Core entity and keeps its navigation and
 * foreign key in step by hand. Each scalar setter skips equal values, raises PropertyChanging,
 * stores the value, raises PropertyChanged and then runs the injected change detector. The
 * InventoriedItem setter moves this entity between the old and new item's ItemAutoBuild
 * collections and copies the new item's RealId into BuiltInventoriedItemId. The line collection is
 * built with this entity's attach and detach handlers, which point each line back at this entity.
 * Lazy loading, load invocation and change detection use services that stay null until supplied,
 * and each use is skipped while they are null.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using VALNEVIK.Huxley.Utilities.Context;
    using Microsoft.EntityFrameworkCore.Infrastructure;

    /// <summary>
    /// There are no comments for VALNEVIK.Huxley.Presentation.Entities.EF.PItemAutoBuild in the schema.
    /// </summary>
    [Serializable]
    [Table("ItemAutoBuild")]
    public class PItemAutoBuild : VALNEVIK.Huxley.Utilities.Context.IEFPresentationEntity, VALNEVIK.Huxley.Utilities.Context.IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// Primary key; RealId returns it, so related entities copy it into their foreign keys, and
        /// ResetEntityId sets it back to 0.
        /// </summary>
        private int _RecordID;
        private byte[] _ChangeCtr;
        /// <summary>
        /// Foreign key to the built item; the InventoriedItem setter also writes this field
        /// directly, and that raises no event named BuiltInventoriedItemId.
        /// </summary>
        private int _BuiltInventoriedItemId;
        private double _QuantityBuilt;

        private PInventoriedItem _InventoriedItem;
        private ICollection<PItemAutoBuildLine> _ItemAutoBuildLine;

        /// <summary>
        /// The three service fields are left out of serialization, so a deserialized copy has none
        /// of them until SetServices fills them.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected VALNEVIK.Huxley.Utilities.Context.ILoadInvoker _LoadInvoker;

        [NonSerialized]
        protected VALNEVIK.Huxley.Utilities.Context.IForceDetectChanges _ForceDetectChanges;

        public PItemAutoBuild()
        {
            _InventoriedItem = null;

            // Created up front so the collection is never null before loading; the set gets this
            // entity and both handlers, which ties it to attach_ItemAutoBuildLine and
            // detach_ItemAutoBuildLine.
            _ItemAutoBuildLine = new NotifyingHashSet<PItemAutoBuildLine>(this, this.attach_ItemAutoBuildLine, this.detach_ItemAutoBuildLine);
        }

        public PItemAutoBuild(ILazyLoader lazyLoader, VALNEVIK.Huxley.Utilities.Context.ILoadInvoker loadInvoker) : this()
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
                // Equal values return early, so reassigning the same key raises no events and
                // skips change detection.
                if (_RecordID != value)
                {
                    this.SendPropertyChanging();
                    _RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Marked as a timestamp, which EF Core treats as a concurrency token that the database
        /// generates.
        /// </summary>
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
                // byte[] values compare by reference, so a different array holding the same bytes
                // still counts as a change.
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
        [Column("BuiltInventoriedItemId")]
        public int BuiltInventoriedItemId
        {
            get
            {
                return _BuiltInventoriedItemId;
            }
            set
            {
                if (_BuiltInventoriedItemId != value)
                {
                    this.SendPropertyChanging();
                    _BuiltInventoriedItemId = value;
                    this.SendPropertyChanged("BuiltInventoriedItemId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("QuantityBuilt")]
        public double QuantityBuilt
        {
            get
            {
                return _QuantityBuilt;
            }
            set
            {
                if (_QuantityBuilt != value)
                {
                    this.SendPropertyChanging();
                    _QuantityBuilt = value;
                    this.SendPropertyChanged("QuantityBuilt");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PInventoriedItem InventoriedItem
        {
            get
            {
                // The lazy loader fills the navigation before the field is read, then the current
                // value goes to the load invoker; with neither service set, the field is returned
                // unchanged.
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
                        // The field is cleared before the removal, so a handler that sets this
                        // property to null during Remove finds it already null and returns without
                        // recursing.
                        _InventoriedItem = null;
                        previousValue.ItemAutoBuild.Remove(this);
                    }

                    _InventoriedItem = value;

                    if (value != null)
                    {
                        // The add runs after the field holds the new value, so a handler that
                        // assigns this entity back to the same item stops at the equality check.
                        value.ItemAutoBuild.Add(this);
                        // The foreign key takes the item's RealId: an item with RecordID 42 gives
                        // 42, and one still at RecordID 0 gives 0.
                        _BuiltInventoriedItemId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _BuiltInventoriedItemId = 0;
                    }

                    this.SendPropertyChanged("InventoriedItem");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public ICollection<PItemAutoBuildLine> ItemAutoBuildLine
        {
            get
            {
                _LazyLoader?.Load(this, "ItemAutoBuildLine");
                _LoadInvoker?.Invoke(_ItemAutoBuildLine);

                return _ItemAutoBuildLine;
            }
            set
            {
                // Replaces the whole collection with no equality check and no property events;
                // only a NotifyingHashSet gets this entity's services injected, and any other
                // collection is stored as is.
                _ItemAutoBuildLine = value;

                (value as NotifyingHashSet<PItemAutoBuildLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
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
        /// Every changing notice carries an empty property name, so listeners learn that something
        /// will change but not what.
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

        #region AttachEventHandler

        /// <summary>
        /// Announces a change on this entity, then sets the line's ItemAutoBuild to this entity,
        /// and that setter also writes the line's BuiltItemId.
        /// </summary>
        private void attach_ItemAutoBuildLine(PItemAutoBuildLine entity)
        {
            this.SendPropertyChanging();
            entity.ItemAutoBuild = this;
        }

        #endregion

        #region DetachEventHandler

        /// <summary>
        /// Clearing the line's ItemAutoBuild through its setter also sets its BuiltItemId to 0.
        /// </summary>
        private void detach_ItemAutoBuildLine(PItemAutoBuildLine entity)
        {
            this.SendPropertyChanging();
            entity.ItemAutoBuild = null;
        }

        #endregion

        #region IEntityServices

        /// <summary>
        /// Each factory runs only while its slot is null, so services from the constructor or an
        /// earlier call are kept.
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
        /// After this, getters return fields without loading and setters skip change detection.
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
        /// Zeros the key directly, with no events and no change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

        #endregion
    }
}
