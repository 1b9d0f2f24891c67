/*
 * Maps one row of the ItemAutoBuildLine table as an Entity Framework Core entity with change
 * notifications. It holds two references: one to a component item and one to the build it belongs
 * to. Each scalar setter ignores equal values. Otherwise it raises PropertyChanging, stores the
 * value, raises PropertyChanged and forces change detection through an injected service. Each
 * reference setter removes this line from the old target's collection and adds it to the new one.
 * It then copies the new target's RealId into the matching foreign key, ComponentInventoriedItemId
 * or BuiltItemId. The loading and change-detection services come from the second constructor or
 * from SetServices, and ClearServices removes them.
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
    [Table("ItemAutoBuildLine")]
    public class PFItemAutoBuildLine : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region Private Fields

        /// <summary>
        /// One shared argument object is reused for every PropertyChanging event, so handlers are
        /// never told which property is changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        private int _RecordID;
        private byte[] _ChangeCtr;
        private double _ComponentQuantity;
        private int _ComponentInventoriedItemId;
        /// <summary>
        /// This foreign key is kept in step with the ItemAutoBuild reference whenever that
        /// reference is assigned.
        /// </summary>
        private int _BuiltItemId;
        private PFInventoriedItem _InventoriedItem;
        private PFItemAutoBuild _ItemAutoBuild;
        #endregion

        #region Lazy Loading Fields
        /// <summary>
        /// These services are skipped by serialization and checked for null before every use, so a
        /// deserialized line works without them until SetServices runs.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader = null;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker = null;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        #endregion
        #region Public Constructors

        public PFItemAutoBuildLine()
        {
            _InventoriedItem = null;
            _ItemAutoBuild = null;
        }

        /// <summary>
        /// Chains to the parameterless constructor, then stores the two loading services; the
        /// change detector stays null until SetServices.
        /// </summary>
        public PFItemAutoBuildLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
                // Equal values leave the entity untouched: no events fire and no change detection
                // is forced.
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
        /// [Timestamp] marks this as the EF Core row-version column used for optimistic
        /// concurrency.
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
                // The comparison is by array reference, so replacing the array with an identical
                // copy still raises events.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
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
                // Exact double comparison: any difference at all, however small, counts as a
                // change.
                if (_ComponentQuantity != value)
                {
                    SendPropertyChanging();
                    _ComponentQuantity = value;
                    SendPropertyChanged("ComponentQuantity");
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
                    SendPropertyChanging();
                    _ComponentInventoriedItemId = value;
                    SendPropertyChanged("ComponentInventoriedItemId");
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
                    SendPropertyChanging();
                    _BuiltItemId = value;
                    SendPropertyChanged("BuiltItemId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFInventoriedItem InventoriedItem
        {
            get
            {
                if (_LazyLoader != null)
                {
                    // EF Core's lazy loader loads this navigation on first read. The load invoker
                    // then receives the value, which may still be null.
                    _LazyLoader.Load(this, "InventoriedItem");
                }
                _LoadInvoker?.Invoke(_InventoriedItem);
                return _InventoriedItem;
            }
            set
            {
                PFInventoriedItem oldValue = _InventoriedItem;
                // Stopping on the same reference prevents a pointless remove and re-add in the
                // item's collection.
                if(ReferenceEquals(oldValue, value)) return;

                SendPropertyChanging();

                if (oldValue != null)
                {
                    // Clearing the field first means that a call back into this setter with null,
                    // made during the removal, finds both sides null and returns at once.
                    _InventoriedItem = null;
                    oldValue.ItemAutoBuildLine.Remove(this);
                }

                _InventoriedItem = value;

                if (value != null)
                {
                    value.ItemAutoBuildLine.Add(this);
                    // The foreign key is written to its backing field directly, so no
                    // ComponentInventoriedItemId event fires; only InventoriedItem is announced.
                    _ComponentInventoriedItemId = ((IEntityServices)value).RealId;
                }
                else
                {
                    _ComponentInventoriedItemId = default(int);
                }

                SendPropertyChanged("InventoriedItem");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public PFItemAutoBuild ItemAutoBuild
        {
            get
            {
                if (_LazyLoader != null)
                {
                    // Loads the owning build on first read when a lazy loader is present, then
                    // passes the value to the load invoker.
                    _LazyLoader.Load(this, "ItemAutoBuild");
                }
                _LoadInvoker?.Invoke(_ItemAutoBuild);
                return _ItemAutoBuild;
            }
            set
            {
                PFItemAutoBuild oldValue = _ItemAutoBuild;
                // On the detach path the build's callback sets this property to null after the
                // field was already cleared, and this check makes that call a no-op.
                if(ReferenceEquals(oldValue, value)) return;

                SendPropertyChanging();

                if (oldValue != null)
                {
                    // Cleared before Remove so that the build's detach callback, which assigns
                    // null back here, is stopped by the reference check above.
                    _ItemAutoBuild = null;
                    oldValue.ItemAutoBuildLine.Remove(this);
                }

                // The field holds the new build before Add runs. When the build's attach callback
                // assigns this same build back, the reference check ends it, so the attach does
                // not recurse.
                _ItemAutoBuild = value;

                if (value != null)
                {
                    value.ItemAutoBuildLine.Add(this);
                    // The build's RealId is its RecordID, so linking to a build whose RecordID is
                    // 42 sets BuiltItemId to 42, without a BuiltItemId event.
                    _BuiltItemId = ((IEntityServices)value).RealId;
                }
                else
                {
                    // Unlinking the build resets BuiltItemId to 0.
                    _BuiltItemId = default(int);
                }

                SendPropertyChanged("ItemAutoBuild");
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

        /// <summary>
        /// A component or build linked to this line reads nothing from this key; it identifies the
        /// line itself.
        /// </summary>
        int IEntityServices.RealId => _RecordID;

        #endregion
        #region IEntityServices Members

        /// <summary>
        /// Fills only the services that are still null, so services set by the constructor are kept
        /// and calling this again has no effect.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null) _LazyLoader = lazyLoader();
            if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
        }

        /// <summary>
        /// After this call, getters return the current fields without loading and setters no longer
        /// force change detection.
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
            // Sets the key back to 0 directly, with no change events and no forced detection.
            _RecordID = default(int);
        }
        #endregion
    }
}
