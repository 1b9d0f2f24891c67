/*
 * Maps one row of the ItemAutoBuild table as an Entity Framework Core entity that raises change
 * notifications and keeps both ends of its relationships in step. Each scalar setter does nothing
 * when the value is unchanged. Otherwise it raises PropertyChanging, stores the value, raises
 * PropertyChanged and then asks the injected change detector to run. The InventoriedItem setter
 * moves this record between the old and new item's ItemAutoBuild collections and copies the new
 * item's key into BuiltInventoriedItemId. The line collection is built with callbacks into this
 * class that set or clear each line's back reference. The loading and change-detection services
 * come from the constructor or SetServices, and ClearServices drops them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    [Serializable]
    [Table("ItemAutoBuild")]
    public class PFItemAutoBuild : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged
    {
        #region Private Fields

        /// <summary>
        /// One shared argument object is reused for every PropertyChanging event, so that event
        /// never names the property about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
        private int _RecordID;
        private byte[] _ChangeCtr;
        private double _QuantityBuilt;
        private int _BuiltInventoriedItemId;
        private PFInventoriedItem _InventoriedItem;
        /// <summary>
        /// Starts as a NotifyingHashSet tied to this entity; the ItemAutoBuildLine setter can
        /// replace it with any collection.
        /// </summary>
        private ICollection<PFItemAutoBuildLine> _ItemAutoBuildLine;
        #endregion

        #region Lazy Loading Fields
        /// <summary>
        /// These services are not serialized, so after deserialization they stay null until
        /// SetServices or the two-argument constructor supplies them; every use checks for null
        /// first.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader = null;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker = null;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        #endregion
        #region Public Constructors

        public PFItemAutoBuild()
        {
            _InventoriedItem = null;
            // The attach and detach callbacks handed to the set are what point a line at this
            // build or clear that link.
            _ItemAutoBuildLine = new NotifyingHashSet<PFItemAutoBuildLine>((IEntityServices)this, attach_ItemAutoBuildLine, detach_ItemAutoBuildLine);
        }

        /// <summary>
        /// Runs the parameterless constructor first so the line collection exists, then stores the
        /// two loading services; the change detector stays null until SetServices.
        /// </summary>
        public PFItemAutoBuild(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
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
                // Equal values return early, so no events fire and change detection is not forced.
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
        /// [Timestamp] makes EF Core treat this column as a row version for optimistic concurrency
        /// checks.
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
                // This compares array references, not contents: a new array holding the same bytes
                // still counts as a change and raises events.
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
                    SendPropertyChanging();
                    _QuantityBuilt = value;
                    SendPropertyChanged("QuantityBuilt");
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
                    SendPropertyChanging();
                    _BuiltInventoriedItemId = value;
                    SendPropertyChanged("BuiltInventoriedItemId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFInventoriedItem InventoriedItem
        {
            get
            {
                // Asks EF Core's lazy loader to load this navigation before returning it. The load
                // invoker is then given the current value, which may still be null.
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "InventoriedItem");
                }
                _LoadInvoker?.Invoke(_InventoriedItem);
                return _InventoriedItem;
            }
            set
            {
                PFInventoriedItem oldValue = _InventoriedItem;
                // Returning on the same reference stops a reassignment from removing and re-adding
                // this record in the same item's collection.
                if(ReferenceEquals(oldValue, value)) return;

                SendPropertyChanging();

                if (oldValue != null)
                {
                    // The field is cleared before the old item's collection is touched. If that
                    // removal calls back into this setter with null, both sides are already null
                    // and the reference check ends it at once.
                    _InventoriedItem = null;
                    oldValue.ItemAutoBuild.Remove(this);
                }

                _InventoriedItem = value;

                if (value != null)
                {
                    value.ItemAutoBuild.Add(this);
                    // The backing field is written directly, so only InventoriedItem is announced
                    // and no separate BuiltInventoriedItemId event fires. The key is copied once,
                    // at assignment time.
                    _BuiltInventoriedItemId = ((IEntityServices)value).RealId;
                }
                else
                {
                    // Clearing the reference resets the foreign key to 0.
                    _BuiltInventoriedItemId = default(int);
                }

                SendPropertyChanged("InventoriedItem");
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PFItemAutoBuildLine> ItemAutoBuildLine
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "ItemAutoBuildLine");
                }
                _LoadInvoker?.Invoke(_ItemAutoBuildLine);
                return _ItemAutoBuildLine;
            }
            set
            {
                // Only a NotifyingHashSet receives this entity through InjectEntityServices; other
                // collection types are stored as given, and no property-change events are raised
                // either way.
                _ItemAutoBuildLine = value;
                (value as NotifyingHashSet<PFItemAutoBuildLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        #endregion
        #region INotifyPropertyChanging and INotifyPropertyChanged Members

        [field: NonSerialized()]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Callers raise this before they write the field, always with the same empty-named
        /// argument.
        /// </summary>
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

        #region NotifyingHashSet

        /// <summary>
        /// Marks this build as changing, then assigns it to the line. The line's setter adds the
        /// line to this build's collection and copies this build's RecordID into the line's
        /// BuiltItemId.
        /// </summary>
        private void attach_ItemAutoBuildLine(PFItemAutoBuildLine entity)
        {
            SendPropertyChanging();
            entity.ItemAutoBuild = this;
        }

        /// <summary>
        /// Setting the line's back reference to null makes the line's setter reset its BuiltItemId
        /// to 0.
        /// </summary>
        private void detach_ItemAutoBuildLine(PFItemAutoBuildLine entity)
        {
            SendPropertyChanging();
            entity.ItemAutoBuild = null;
        }

        #endregion
        #region IEntity Members

        /// <summary>
        /// Related entities copy this key into their foreign-key fields when they are linked to
        /// this record.
        /// </summary>
        int IEntityServices.RealId => _RecordID;

        #endregion
        #region IEntityServices Members

        /// <summary>
        /// Fills only the services not yet set, so services passed through the constructor survive
        /// and repeated calls change nothing. Each factory runs only when its service is missing.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null) _LazyLoader = lazyLoader();
            if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
        }

        /// <summary>
        /// With the services gone, navigation getters return the fields without loading and setters
        /// skip forced change detection.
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
        /// Resets the key to 0 without raising change events or forcing detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = default(int);
        }
        #endregion
    }
}
