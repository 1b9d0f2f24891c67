/*
 * Maps one row of the InventoriedItem table to an Entity Framework entity that raises change
 * notifications, keeps parent links and foreign keys in step, and checks money columns before
 * storing them. When a scalar setter gets a new value, it raises PropertyChanging, stores the
 * value, raises PropertyChanged and then asks the injected service to detect changes. The two
 * Decimal setters first reject values that do not fit SQL decimal(19,6). The Item navigation and
 * the two Location roles update the parent's collection and the matching key when reassigned. Both
 * child collections are NotifyingHashSet instances built with callbacks that point each child's
 * InventoriedItem back at this entity or clear it.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;

    [Serializable()]
    [Table(name: "InventoriedItem")]
    public class PFInventoriedItem : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        #region ctor
        /// <summary>
        /// The navigation fields start null, while both child collections are created at once, so
        /// their getters return an empty set rather than null unless a setter replaces them.
        /// </summary>
        public PFInventoriedItem()
        {
            this._Item = null;
            this._Location = null;
            this._DefaultReceiveLocation = null;
            // The set receives this entity along with the attach and detach callbacks defined
            // below, which set or clear each child's InventoriedItem back-reference.
            this._ItemAutoBuild = new NotifyingHashSet<PFItemAutoBuild>(this, this.attach_ItemAutoBuild, this.detach_ItemAutoBuild);
            this._ItemAutoBuildLine = new NotifyingHashSet<PFItemAutoBuildLine>(this, this.attach_ItemAutoBuildLine, this.detach_ItemAutoBuildLine);
            }

            /// <summary>
            /// Keeps the EF Core lazy loader and the load invoker after the parameterless
            /// constructor has built the collections; the change-detection service still waits for
            /// SetServices.
            /// </summary>
            public PFInventoriedItem(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            this._LazyLoader  = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
        #endregion

        #region Properties

        #region RecordID

        private int _RecordID;

        [Mapped]
        [Key]
        [Column(name: "RecordID")]
        public int RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                // Assigning the current value returns early, with no events and no change
                // detection.
                if (this._RecordID != value)
                {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion

        #region ChangeCtr

        private Byte[] _ChangeCtr;

        /// <summary>
        /// [Timestamp] makes Entity Framework treat this column as a row version for optimistic
        /// concurrency checks.
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column(name: "ChangeCtr")]
        public Byte[] ChangeCtr
        {
            get
            {
                return this._ChangeCtr;
            }
            set
            {
                // Byte arrays compare by reference here, so a new array with identical contents
                // still raises both events.
                if (this._ChangeCtr != value)
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion

        #region MinimumLevelForReinventoryAlert
        private Nullable<Double> _MinimumLevelForReinventoryAlert;

        [Mapped]
        [Column(name: "MinimumLevelForReinventoryAlert")]
        public Nullable<Double> MinimumLevelForReinventoryAlert
        {
            get
            {
                return this._MinimumLevelForReinventoryAlert;
            }
            set
            {
                // Lifted comparison on Nullable<Double>: null over null is no change and null over
                // 5.0 is a change; NaN is never equal to itself, so assigning NaN over NaN still
                // raises the events.
                if (this._MinimumLevelForReinventoryAlert != value)
                {
                    this.SendPropertyChanging();
                    this._MinimumLevelForReinventoryAlert = value;
                    this.SendPropertyChanged("MinimumLevelForReinventoryAlert");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion

        #region DefaultReorderQuantity
        private Nullable<Double> _DefaultReorderQuantity;

        [Mapped]
        [Column(name: "DefaultReorderQuantity")]
        public Nullable<Double> DefaultReorderQuantity
        {
            get
            {
                return this._DefaultReorderQuantity;
            }
            set
            {
                if (this._DefaultReorderQuantity != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultReorderQuantity = value;
                    this.SendPropertyChanged("DefaultReorderQuantity");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion

        #region CurrentValueOnHandForPurchases
        private Decimal _CurrentValueOnHandForPurchases;

        [Mapped]
        [Column(name: "CurrentValueOnHandForPurchases")]
        public Decimal CurrentValueOnHandForPurchases
        {
            get
            {
                return this._CurrentValueOnHandForPurchases;
            }
            set
            {
                if (this._CurrentValueOnHandForPurchases != value)
                {
                    try
                    {
                        // The conversion result is thrown away and the original value is stored;
                        // the call only proves the value fits decimal(19,6), which leaves 13
                        // digits before the point. For example 1234567890123.5 passes, while
                        // 12345678901234, with 14 integer digits, throws.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        // Any failure from the check is wrapped in HuxleyDataException with code
                        // D10012 before any event fires, so the old value stays in the field.
                        throw new HuxleyDataException(ExceptionCodes.D10012, ex);
                    }

                    this.SendPropertyChanging();
                    this._CurrentValueOnHandForPurchases = value;
                    this.SendPropertyChanged("CurrentValueOnHandForPurchases");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion

        #region QuantityOnHandForPurchases
        private Double _QuantityOnHandForPurchases;

        [Mapped]
        [Column(name: "QuantityOnHandForPurchases")]
        public Double QuantityOnHandForPurchases
        {
            get
            {
                return this._QuantityOnHandForPurchases;
            }
            set
            {
                if (this._QuantityOnHandForPurchases != value)
                {
                    this.SendPropertyChanging();
                    this._QuantityOnHandForPurchases = value;
                    this.SendPropertyChanged("QuantityOnHandForPurchases");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion

        #region LastPrice
        private Decimal _LastPrice;

        [Mapped]
        [Column(name: "LastPrice")]
        public Decimal LastPrice
        {
            get
            {
                return this._LastPrice;
            }
            set
            {
                if (this._LastPrice != value)
                {
                    try
                    {
                        // The same decimal(19,6) check as CurrentValueOnHandForPurchases; a value
                        // with more than 13 digits before the point is rejected before anything
                        // changes.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.D10012, ex);
                    }

                    this.SendPropertyChanging();
                    this._LastPrice = value;
                    this.SendPropertyChanged("LastPrice");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion
        
        #region Id_Item

        private Int32 _ItemId;

        [Mapped]
        [Column(name: "ItemId")]
        public Int32 ItemId
        {
            get
            {
                return this._ItemId;
            }
            set
            {
                if (this._ItemId != value)
                {
                    this.SendPropertyChanging();
                    this._ItemId = value;
                    this.SendPropertyChanged("ItemId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion

        #region Id_DefaultSellLocation
        private int? _DefaultSellLocationId;

        [Mapped]
        [Column(name: "DefaultSellLocationId")]
        public Int32? DefaultSellLocationId
        {
            get
            {
                return this._DefaultSellLocationId;
            }
            set
            {
                if (this._DefaultSellLocationId != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultSellLocationId = value;
                    this.SendPropertyChanged("DefaultSellLocationId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion

        #region Id_DefaultReceiveLocation
        private int? _DefaultReceiveLocationId;

        [Mapped]
        [Column(name: "DefaultReceiveLocationId")]
        public Int32? DefaultReceiveLocationId
        {
            get
            {
                return this._DefaultReceiveLocationId;
            }
            set
            {
                if (this._DefaultReceiveLocationId != value)
                {
                    this.SendPropertyChanging();
                    this._DefaultReceiveLocationId = value;
                    this.SendPropertyChanged("DefaultReceiveLocationId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion

        #region ItemEntity

        private PFItem _Item;

        [Mapped]
        public PFItem Item
        {
            get
            {
                // Lets EF Core's lazy loader fill the navigation on first access, then passes the
                // current value to the load invoker; each step is skipped when its service is
                // null.
                this._LazyLoader?.Load(this, "Item");
                this._LoadInvoker?.Invoke(this._Item);
                return this._Item;
            }
            set
            {
                PFItem oldValue = this._Item;
                if (oldValue != value)
                {
                    this.SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // The field is cleared before the old parent removes this entity, so a
                        // callback that sets Item to null meets null == null and returns instead
                        // of recursing.
                        this._Item = null;
                        oldValue.InventoriedItem.Remove(this);
                    }

                    this._Item = value;
                    if (value != null)
                    {
                        // The field already holds the new parent, so a re-entrant set to the same
                        // parent from this Add stops at the equality check.
                        value.InventoriedItem.Add(this);
                        // Writes the parent's RealId straight into the backing field, so the
                        // ItemId setter and its events are bypassed.
                        this._ItemId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // ItemId is not nullable, so removing the item writes 0.
                        this._ItemId = 0;
                    }

                    this.SendPropertyChanged("Item");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion

        #region LocationEntity

        private PFLocation _Location;

        [Mapped]
        public PFLocation Location
        {
            get
            {
                this._LazyLoader?.Load(this, "Location");
                this._LoadInvoker?.Invoke(this._Location);
                return this._Location;
            }
            set
            {
                PFLocation oldValue = this._Location;
                if (oldValue != value)
                {
                    this.SendPropertyChanging();
                    if (oldValue != null)
                    {
                        this._Location = null;
                        oldValue.InventoriedItem.Remove(this);
                    }

                    this._Location = value;
                    if (value != null)
                    {
                        value.InventoriedItem.Add(this);
                        // The Location navigation feeds DefaultSellLocationId and registers this
                        // entity in the location's InventoriedItem collection; clearing it writes
                        // null.
                        this._DefaultSellLocationId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._DefaultSellLocationId = null;
                    }

                    this.SendPropertyChanged("Location");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion

        #region DefaultReceiveLocationEntity

        private PFLocation _DefaultReceiveLocation;

        [Mapped]
        public PFLocation DefaultReceiveLocation
        {
            get
            {
                this._LazyLoader?.Load(this, "DefaultReceiveLocation");
                this._LoadInvoker?.Invoke(this._DefaultReceiveLocation);
                return this._DefaultReceiveLocation;
            }
            set
            {
                PFLocation oldValue = this._DefaultReceiveLocation;
                if (oldValue != value)
                {
                    this.SendPropertyChanging();
                    if (oldValue != null)
                    {
                        this._DefaultReceiveLocation = null;
                        // The receive role uses the location's Record collection rather than
                        // InventoriedItem, which keeps it apart from the sell role that Location
                        // tracks, even though both point at PFLocation.
                        oldValue.Record.Remove(this);
                    }

                    this._DefaultReceiveLocation = value;
                    if (value != null)
                    {
                        value.Record.Add(this);
                        // Writes DefaultReceiveLocationId directly; clearing the link sets it to
                        // null.
                        this._DefaultReceiveLocationId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._DefaultReceiveLocationId = null;
                    }

                    this.SendPropertyChanged("DefaultReceiveLocation");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion

        #region ItemAutoBuildEntity

        private ICollection<PFItemAutoBuild> _ItemAutoBuild;

        [Mapped]
        public ICollection<PFItemAutoBuild> ItemAutoBuild
        {
            get
            {
                this._LazyLoader?.Load(this, "ItemAutoBuild");
                // Collection navigations go through the generic Invoke overload instead of the
                // single-entity one used above.
                this._LoadInvoker?.Invoke<PFItemAutoBuild>(this._ItemAutoBuild);
                return this._ItemAutoBuild;
            }
            set
            {
                // No equality check and no property events here: the new collection is stored as
                // given, and only a NotifyingHashSet gets this entity injected, while any other
                // ICollection, or null, is kept without that step.
                this._ItemAutoBuild = value;
                (value as NotifyingHashSet<PFItemAutoBuild>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        #endregion

        #region ItemAutoBuildLineEntity

        private ICollection<PFItemAutoBuildLine> _ItemAutoBuildLine;

        [Mapped]
        public ICollection<PFItemAutoBuildLine> ItemAutoBuildLine
        {
            get
            {
                this._LazyLoader?.Load(this, "ItemAutoBuildLine");
                this._LoadInvoker?.Invoke<PFItemAutoBuildLine>(this._ItemAutoBuildLine);
                return this._ItemAutoBuildLine;
            }
            set
            {
                // The same rules as the ItemAutoBuild setter apply: the value is stored as given,
                // only a NotifyingHashSet gets this entity injected, and no property events fire.
                this._ItemAutoBuildLine = value;
                (value as NotifyingHashSet<PFItemAutoBuildLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        #endregion

        #region IEntityServices members

        /// <summary>
        /// Exposes RecordID through the interface; other entities read it to fill their foreign-key
        /// fields, as the navigation setters here do with their parents.
        /// </summary>
        int IEntityServices.RealId
        {
            get
            {
                return this._RecordID;
            }
        }
        #endregion
        #endregion

        #region notification streams

        /// <summary>
        /// Event fields are excluded from serialization so subscribers do not travel with the
        /// entity.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if (this.PropertyChanging != null)
            {
                // Reuses the shared empty-name args, so listeners learn that a change is coming
                // but not which property.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        #region collection manipulation callbacks

        /// <summary>
        /// Raises PropertyChanging with no property name, then sets the child's InventoriedItem to
        /// this entity.
        /// </summary>
        private void attach_ItemAutoBuild(PFItemAutoBuild entity)
        {
            this.SendPropertyChanging();
            entity.InventoriedItem = this;
        }

        /// <summary>
        /// Raises PropertyChanging, then clears the child's InventoriedItem.
        /// </summary>
        private void detach_ItemAutoBuild(PFItemAutoBuild entity)
        {
            this.SendPropertyChanging();
            entity.InventoriedItem = null;
        }
        /// <summary>
        /// ItemAutoBuildLine children follow the same pattern, so both collections attach and
        /// detach their members the same way.
        /// </summary>
        private void attach_ItemAutoBuildLine(PFItemAutoBuildLine entity)
        {
            this.SendPropertyChanging();
            entity.InventoriedItem = this;
        }

        private void detach_ItemAutoBuildLine(PFItemAutoBuildLine entity)
        {
            this.SendPropertyChanging();
            entity.InventoriedItem = null;
        }
        #endregion

        #region lazy loading and service injections
        /// <summary>
        /// Services are not serialized; a deserialized copy has none until SetServices runs again.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
       
        /// <summary>
        /// Fills only the services that are still null, so those given to the constructor are kept
        /// and each factory runs only when needed.
        /// </summary>
        void IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (this._LazyLoader == null)
            {
                this._LazyLoader = lazyLoader.Invoke();
            }

            if (this._LoadInvoker == null)
            {
                this._LoadInvoker = loadInvoker.Invoke();
            }

            if (this._ForceDetectChanges == null)
            {
                this._ForceDetectChanges = forceDetectChanges.Invoke();
            }
        }

        /// <summary>
        /// Drops all three services, after which getters skip lazy loading and setters skip forced
        /// change detection.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }

        /// <summary>
        /// Does nothing when no change-detection service has been set.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (this._ForceDetectChanges != null)
            {
                this._ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Zeroes the key directly, with no events and no change detection, unlike the RecordID
        /// setter.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = 0;
        }

        /// <summary>
        /// A single static instance with an empty property name, shared by every
        /// SendPropertyChanging call including the collection callbacks.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        #endregion
    } 
}
