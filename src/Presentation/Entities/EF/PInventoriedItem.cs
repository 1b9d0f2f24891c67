/*
 * Entity that maps one row of the InventoriedItem table: scalar columns with change notification,
 * three single-entity links (an item and two locations) and two child collections. Each scalar
 * setter follows the same order: return early when the value is unchanged, raise PropertyChanging,
 * store the value, raise PropertyChanged, then ask the change-detection service to run. Link
 * setters also keep the matching foreign-key field and the other entity's collection in step. The
 * collections' attach and detach callbacks set or clear each child's back-reference to this item.
 * Navigation getters first let the lazy loader and load invoker fill the field; these services
 * come from a constructor or from SetServices and are dropped by ClearServices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Utilities.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    [Serializable]
    [Table("InventoriedItem")]
    public class PInventoriedItem : IEFPresentationEntity
    {
        /// <summary>
        /// Primary key value; IEntityServices.RealId also returns it, and ResetEntityId zeroes it
        /// without raising any change events.
        /// </summary>
        private int _RecordID;
        private Byte[] _ChangeCtr;
        private int _ItemId;
        private Nullable<double> _MinimumLevelForReinventoryAlert;
        private Nullable<double> _DefaultReorderQuantity;
        private Nullable<int> _DefaultSellLocationId;
        private Nullable<int> _DefaultReceiveLocationId;
        /// <summary>
        /// Both decimal fields (this one and _LastPrice) are range-checked in their setters against
        /// SQL decimal(19,6) before they are stored.
        /// </summary>
        private decimal _CurrentValueOnHandForPurchases;
        private double _QuantityOnHandForPurchases;
        private decimal _LastPrice;
        private PItem _Item;
        private PLocation _Location;
        private PLocation _DefaultReceiveLocation;
        private ICollection<PItemAutoBuild> _ItemAutoBuild;
        private ICollection<PItemAutoBuildLine> _ItemAutoBuildLine;
        /// <summary>
        /// The services are marked NonSerialized, so a serialized copy carries none of them, and
        /// SetServices must run again before lazy loading or forced change detection does anything.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        /// <summary>
        /// Leaves the three links null and builds both child sets with attach/detach callbacks, so
        /// adding a child to either set points that child back at this item.
        /// </summary>
        public PInventoriedItem ()
        {
            _Item = null;
            _Location = null;
            _DefaultReceiveLocation = null;
            _ItemAutoBuild = new NotifyingHashSet<PItemAutoBuild>(this, attach_ItemAutoBuild, detach_ItemAutoBuild);
            _ItemAutoBuildLine = new NotifyingHashSet<PItemAutoBuildLine>(this, attach_ItemAutoBuildLine, detach_ItemAutoBuildLine);
        }

        /// <summary>
        /// Chains to the default constructor so the child sets exist, then stores the loader
        /// services; the change-detection service stays null until SetServices supplies it.
        /// </summary>
        public PInventoriedItem (ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        [Mapped, System.ComponentModel.DataAnnotations.Key]
        [Column("RecordID")]
        public int RecordID
        {
            get
            {
                return _RecordID;
            }
            set
            {
                // Equal values return early, so assigning the same key raises no events and
                // triggers no change detection.
                if (_RecordID != value)
                {
                    // Changing is raised before the field is written and Changed after it, so
                    // listeners see the old value first and the new one second; forced change
                    // detection runs last.
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        /// <summary>
        /// Row-version column; the setter compares array references, not contents, so a new array
        /// with the same bytes still counts as a change and raises both events.
        /// </summary>
        [Mapped, System.ComponentModel.DataAnnotations.Timestamp]
        [Column("ChangeCtr")]
        public Byte[] ChangeCtr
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
                // Writing the key directly does not touch _Item, so Item can still reference
                // another entity until Item itself is set or reloaded.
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
        [Column("MinimumLevelForReinventoryAlert")]
        public Nullable<double> MinimumLevelForReinventoryAlert
        {
            get
            {
                return _MinimumLevelForReinventoryAlert;
            }
            set
            {
                // Lifted nullable comparison: null against null is equal and returns early, while
                // null against 0 counts as a change.
                if (_MinimumLevelForReinventoryAlert != value)
                {
                    SendPropertyChanging();
                    _MinimumLevelForReinventoryAlert = value;
                    SendPropertyChanged("MinimumLevelForReinventoryAlert");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        [Column("DefaultReorderQuantity")]
        public Nullable<double> DefaultReorderQuantity
        {
            get
            {
                return _DefaultReorderQuantity;
            }
            set
            {
                if (_DefaultReorderQuantity != value)
                {
                    SendPropertyChanging();
                    _DefaultReorderQuantity = value;
                    SendPropertyChanged("DefaultReorderQuantity");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        [Column("DefaultSellLocationId")]
        public Nullable<int> DefaultSellLocationId
        {
            get
            {
                return _DefaultSellLocationId;
            }
            set
            {
                // Besides direct writes, the Location setter fills this field with the assigned
                // location's RealId, or null when the link is cleared.
                if (_DefaultSellLocationId != value)
                {
                    SendPropertyChanging();
                    _DefaultSellLocationId = value;
                    SendPropertyChanged("DefaultSellLocationId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        [Column("DefaultReceiveLocationId")]
        public Nullable<int> DefaultReceiveLocationId
        {
            get
            {
                return _DefaultReceiveLocationId;
            }
            set
            {
                // Besides direct writes, the DefaultReceiveLocation setter fills this field with
                // the assigned location's RealId, or null when the link is cleared.
                if (_DefaultReceiveLocationId != value)
                {
                    SendPropertyChanging();
                    _DefaultReceiveLocationId = value;
                    SendPropertyChanged("DefaultReceiveLocationId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        [Column("CurrentValueOnHandForPurchases")]
        public decimal CurrentValueOnHandForPurchases
        {
            get
            {
                return _CurrentValueOnHandForPurchases;
            }
            set
            {
                if (_CurrentValueOnHandForPurchases != value)
                {
                    // The conversion serves only as a range check and its result is discarded, so
                    // the stored value is the one passed in. Precision 19 with scale 6 leaves 13
                    // digits before the point: 1234567890123.5 passes, while 10000000000000 (14
                    // digits) throws.
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch(Exception vOverflow)
                    {
                        // Any failure from the check is rethrown as a column-overflow data error
                        // before any event or field write, so the old value stays.
                        throw new HuxleyDataException(ExceptionCodes.DataErrorColumnOverflowed, vOverflow);
                    }
                    SendPropertyChanging();
                    _CurrentValueOnHandForPurchases = value;
                    SendPropertyChanged("CurrentValueOnHandForPurchases");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        [Column("QuantityOnHandForPurchases")]
        public double QuantityOnHandForPurchases
        {
            get
            {
                return _QuantityOnHandForPurchases;
            }
            set
            {
                if (_QuantityOnHandForPurchases != value)
                {
                    SendPropertyChanging();
                    _QuantityOnHandForPurchases = value;
                    SendPropertyChanged("QuantityOnHandForPurchases");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        [Column("LastPrice")]
        public decimal LastPrice
        {
            get
            {
                return _LastPrice;
            }
            set
            {
                if (_LastPrice != value)
                {
                    try
                    {
                        // Same decimal(19,6) range check as CurrentValueOnHandForPurchases; an
                        // out-of-range price is rejected before any notification is raised.
                        SqlDecimal.ConvertToPrecScale(value, 19, 6);
                    }
                    catch(Exception vOverflow)
                    {
                        throw new HuxleyDataException(ExceptionCodes.DataErrorColumnOverflowed, vOverflow);
                    }
                    SendPropertyChanging();
                    _LastPrice = value;
                    SendPropertyChanged("LastPrice");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        public PItem Item
        {
            get
            {
                // Each read asks the lazy loader to load the Item navigation; the load invoker is
                // then handed whatever the field holds, which may still be null.
                if(_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "Item");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_Item);
                }
                return _Item;
            }
            set
            {
                PItem vEntity = _Item;
                if(vEntity != value)
                {
                    SendPropertyChanging();
                    if(vEntity != null)
                    {
                        // The field is cleared before this item is removed from the old item's
                        // collection; if that collection's callback sets this link to null, the
                        // re-entrant call sees null equal to null and does nothing.
                        _Item = null;
                        vEntity.InventoriedItem.Remove(this);
                    }
                    // Assigned before adding to the new item's collection for the same reason: a
                    // callback that sets this link back to the new item finds it already set and
                    // returns early.
                    _Item = value;
                    if(value != null)
                    {
                        value.InventoriedItem.Add(this);
                        // The key is copied from the item's RealId at assignment time, so a later
                        // change to that item's own key does not reach _ItemId.
                        _ItemId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // With no item, the non-nullable key falls back to 0, whereas the two
                        // location keys fall back to null.
                        _ItemId = 0;
                    }
                    SendPropertyChanged("Item");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        public PLocation Location
        {
            get
            {
                if(_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "Location");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_Location);
                }
                return _Location;
            }
            set
            {
                PLocation vEntity = _Location;
                if(vEntity != value)
                {
                    SendPropertyChanging();
                    if(vEntity != null)
                    {
                        // Same clear-then-remove order as Item, so a re-entrant call from the old
                        // location's collection finds the link already null.
                        _Location = null;
                        vEntity.DefaultReceiveLocations.Remove(this);
                    }
                    _Location = value;
                    if(value != null)
                    {
                        value.DefaultReceiveLocations.Add(this);
                        // This link fills _DefaultSellLocationId, not a field named after
                        // Location, using the assigned location's RealId.
                        _DefaultSellLocationId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _DefaultSellLocationId = null;
                    }
                    SendPropertyChanged("Location");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        public PLocation DefaultReceiveLocation
        {
            get
            {
                if(_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "DefaultReceiveLocation");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_DefaultReceiveLocation);
                }
                return _DefaultReceiveLocation;
            }
            set
            {
                PLocation vEntity = _DefaultReceiveLocation;
                if(vEntity != value)
                {
                    SendPropertyChanging();
                    if(vEntity != null)
                    {
                        // Same clear-then-remove order as the other two links.
                        _DefaultReceiveLocation = null;
                        vEntity.DefaultSaleLocations.Remove(this);
                    }
                    _DefaultReceiveLocation = value;
                    if(value != null)
                    {
                        value.DefaultSaleLocations.Add(this);
                        // The location's RealId goes into _DefaultReceiveLocationId; removing the
                        // link sets that key to null.
                        _DefaultReceiveLocationId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _DefaultReceiveLocationId = null;
                    }
                    SendPropertyChanged("DefaultReceiveLocation");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        [Mapped]
        public ICollection<PItemAutoBuild> ItemAutoBuild
        {
            get
            {
                if(_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "ItemAutoBuild");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_ItemAutoBuild);
                }
                return _ItemAutoBuild;
            }
            set
            {
                // Replacing the collection raises no property events; a NotifyingHashSet value is
                // given this entity's services, while any other ICollection is stored as is.
                _ItemAutoBuild = value;
                (value as NotifyingHashSet<PItemAutoBuild>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        [Mapped]
        public ICollection<PItemAutoBuildLine> ItemAutoBuildLine
        {
            get
            {
                if(_LazyLoader != null)
                {
                    _LazyLoader.Load(this, "ItemAutoBuildLine");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_ItemAutoBuildLine);
                }
                return _ItemAutoBuildLine;
            }
            set
            {
                // Same replacement rule as ItemAutoBuild.
                _ItemAutoBuildLine = value;
                (value as NotifyingHashSet<PItemAutoBuildLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }
        /// <summary>
        /// Key that link setters read to fill foreign keys, as Item does with PItem's RealId; it is
        /// the raw record ID, so it is 0 until a key is assigned.
        /// </summary>
        int IEntityServices.RealId
        {
            get
            {
                return _RecordID;
            }
        }
        #region INotifyPropertyChanging
        [field:NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        /// <summary>
        /// Each call passes the same shared args with an empty property name, so listeners learn
        /// that a change is coming but not which property.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            PropertyChanging?.Invoke(this, emptyChangingEventArgs);
        }
        #endregion

        #region INotifyPropertyChanged
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Unlike PropertyChanging, each call builds new args that name the property that changed.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
        /// <summary>
        /// Called by the ItemAutoBuild set when a child is added: it raises PropertyChanging on
        /// this item, then points the child's InventoriedItem at it.
        /// </summary>
        private void attach_ItemAutoBuild (PItemAutoBuild entity)
        {
            SendPropertyChanging();
            entity.InventoriedItem = this;
        }
        /// <summary>
        /// Called when a child is removed: it clears the child's back-reference so the child no
        /// longer points at this item.
        /// </summary>
        private void detach_ItemAutoBuild (PItemAutoBuild entity)
        {
            SendPropertyChanging();
            entity.InventoriedItem = null;
        }
        /// <summary>
        /// Same attach/detach pair for ItemAutoBuildLine children.
        /// </summary>
        private void attach_ItemAutoBuildLine (PItemAutoBuildLine entity)
        {
            SendPropertyChanging();
            entity.InventoriedItem = this;
        }
        private void detach_ItemAutoBuildLine (PItemAutoBuildLine entity)
        {
            SendPropertyChanging();
            entity.InventoriedItem = null;
        }

        /// <summary>
        /// Each service is filled only while still null, so services from the constructor are kept
        /// and a factory runs only for a missing service; calling again replaces nothing.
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
        /// Drops all three services; afterwards navigation getters skip loading and
        /// ForceDetectChanges does nothing until SetServices runs again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Does nothing when no change-detection service is set, which is the case after either
        /// constructor until SetServices runs.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Zeroes the key field directly and bypasses the RecordID setter, so no change events or
        /// forced detection are raised.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

        /// <summary>
        /// A single static instance shared by every PropertyChanging raised from this class.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
