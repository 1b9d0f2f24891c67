/*
 * Change-notifying EF Core entity for the SoldItemPriceMatrixLine table, holding a quantity and
 * its price for a sold item and a price level. Its scalar setters follow the same guard, notify
 * and detect-changes pattern as PSoldItem. The SoldItem and PriceLevel navigations keep the
 * SoldItemId and PriceLevelId fields and the parents' SoldItemPriceMatrixLine collections
 * consistent. PSoldItem's collection callbacks drive the SoldItem setter here, so a line can be
 * linked either by adding it to a sold item's set or by assigning its SoldItem directly.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlTypes;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;
    
    
    /// <summary>
    /// There are no comments for PSoldItemPriceMatrixLine in the schema.
    /// </summary>
    [Serializable()]
    [Table("SoldItemPriceMatrixLine")]
    public class PSoldItemPriceMatrixLine : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices {
        
        /// <summary>
        /// Every changing notification shares this instance, so PropertyChanging carries an empty
        /// property name.
        /// </summary>
        [NonSerialized()]
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        private int _RecordID;
        private byte[] _ChangeCtr;
        /// <summary>
        /// _SoldItemId and _PriceLevelId are foreign keys that the SoldItem and PriceLevel setters
        /// write directly from the related entity's RealId.
        /// </summary>
        private int _SoldItemId;
        private int _PriceLevelId;
        private double _Quantity;
        private decimal _PriceForQuantity;
        private PPriceLevel _PriceLevel;
        private PSoldItem _SoldItem;
        
        /// <summary>
        /// There are no comments for Attribute RecordID in the schema.
        /// </summary>
        [Mapped()]
        [Key()]
        [Column("RecordID")]
        public int RecordID {
            get {
                return this._RecordID;
            }
            set {
                // Reassigning an equal value does nothing. A real change raises changing, stores
                // the value, raises changed and requests change detection.
                if ((this._RecordID != value)) {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    ((IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Attribute ChangeCtr in the schema.
        /// </summary>
        [Mapped()]
        [Timestamp()]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr {
            get {
                return this._ChangeCtr;
            }
            set {
                // Arrays compare by reference here, so a new array with the same bytes is still
                // treated as a change.
                if ((this._ChangeCtr != value)) {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Attribute SoldItemId in the schema.
        /// </summary>
        [Mapped()]
        [Column("SoldItemId")]
        public int SoldItemId {
            get {
                return this._SoldItemId;
            }
            set {
                if ((this._SoldItemId != value)) {
                    this.SendPropertyChanging();
                    this._SoldItemId = value;
                    this.SendPropertyChanged("SoldItemId");
                    ((IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Attribute PriceLevelId in the schema.
        /// </summary>
        [Mapped()]
        [Column("PriceLevelId")]
        public int PriceLevelId {
            get {
                return this._PriceLevelId;
            }
            set {
                if ((this._PriceLevelId != value)) {
                    this.SendPropertyChanging();
                    this._PriceLevelId = value;
                    this.SendPropertyChanged("PriceLevelId");
                    ((IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Attribute Quantity in the schema.
        /// </summary>
        [Mapped()]
        [Column("Quantity")]
        public double Quantity {
            get {
                return this._Quantity;
            }
            set {
                // Quantity is a double compared with !=, so a value differing only in a tiny
                // binary fraction still counts as a change.
                if ((this._Quantity != value)) {
                    this.SendPropertyChanging();
                    this._Quantity = value;
                    this.SendPropertyChanged("Quantity");
                    ((IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Attribute PriceForQuantity in the schema.
        /// </summary>
        [Mapped()]
        [Column("PriceForQuantity")]
        public decimal PriceForQuantity {
            get {
                return this._PriceForQuantity;
            }
            set {
                // PriceForQuantity is not nullable, so every real change goes through the range
                // check.
                if ((this._PriceForQuantity != value)) {
                    try {
                        // Precision 19 with scale 6 allows 13 integer digits. 9999999999999.5
                        // passes, while 10000000000000 throws. The value is stored unconverted.
                        _ = SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex) {
                        // A failure is rethrown as HuxleyDataException with GeneralSystemError,
                        // leaving the old price and raising no events.
                        throw new HuxleyDataException(ExceptionCodes.GeneralSystemError, ex);
                    }
                    this.SendPropertyChanging();
                    this._PriceForQuantity = value;
                    this.SendPropertyChanged("PriceForQuantity");
                    ((IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// While this is null, the navigation getters return the backing fields without loading.
        /// </summary>
        [NonSerialized()]
        protected ILazyLoader _LazyLoader;

        [NonSerialized()]
        protected ILoadInvoker _LoadInvoker;

        /// <summary>
        /// Filled only by SetServices. Until then, the setters' change-detection requests do
        /// nothing.
        /// </summary>
        [NonSerialized()]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Initializes a new instance of the <see cref="PSoldItemPriceMatrixLine"/> class.
        /// </summary>
        public PSoldItemPriceMatrixLine() {
            this._PriceLevel = default(PPriceLevel);
            this._SoldItem = default(PSoldItem);
        }

        /// <summary>
        /// Chaining to this() runs the parameterless setup first. Change detection still waits for
        /// SetServices.
        /// </summary>
        public PSoldItemPriceMatrixLine(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this() {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// Gets or sets the related row PPriceLevel reference.
        /// </summary>
        [Mapped()]
        public PPriceLevel PriceLevel {
            get {
                // Loads the navigation if needed, then passes the current field to the load
                // invoker before returning it.
                _LazyLoader?.Load(this, nameof(this.PriceLevel));
                _LoadInvoker?.Invoke(_PriceLevel);

                return this._PriceLevel;
            }
            set {
                if ((this._PriceLevel != value)) {
                    var previousRelatedValue = this._PriceLevel;
                    this.SendPropertyChanging();
                    if ((previousRelatedValue != null)) {
                        // Clearing the field before Remove means any callback that sets PriceLevel
                        // to null during the removal meets the equality guard and stops.
                        this._PriceLevel = default(PPriceLevel);
                        _ = previousRelatedValue.SoldItemPriceMatrixLine.Remove(this);
                    }
                    this._PriceLevel = value;
                    if ((value != null)) {
                        // The field is already set, so a callback that assigns this same price
                        // level during Add returns at the guard.
                        value.SoldItemPriceMatrixLine.Add(this);
                        this._PriceLevelId = ((IEntityServices)(value)).RealId;
                    }
                    else {
                        // PriceLevelId is not nullable, so clearing the navigation resets it to 0.
                        this._PriceLevelId = default(int);
                    }
                    this.SendPropertyChanged("PriceLevel");
                    ((IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets or sets the related row PSoldItem reference.
        /// </summary>
        [Mapped()]
        public PSoldItem SoldItem {
            get {
                _LazyLoader?.Load(this, nameof(this.SoldItem));
                _LoadInvoker?.Invoke(_SoldItem);

                return this._SoldItem;
            }
            set {
                if ((this._SoldItem != value)) {
                    var previousRelatedValue = this._SoldItem;
                    this.SendPropertyChanging();
                    if ((previousRelatedValue != null)) {
                        // When the line leaves a sold item, the field is cleared first.
                        // PSoldItem's detach callback sets SoldItem to null, which then finds no
                        // change.
                        this._SoldItem = default(PSoldItem);
                        _ = previousRelatedValue.SoldItemPriceMatrixLine.Remove(this);
                    }
                    this._SoldItem = value;
                    if ((value != null)) {
                        // PSoldItem's attach callback assigns SoldItem = this, which equals the
                        // field set just before, so the setter does not run a second time.
                        value.SoldItemPriceMatrixLine.Add(this);
                        // The key is copied from the sold item's RecordID through RealId. A sold
                        // item whose RecordID is 7 gives SoldItemId 7.
                        this._SoldItemId = ((IEntityServices)(value)).RealId;
                    }
                    else {
                        this._SoldItemId = default(int);
                    }
                    this.SendPropertyChanged("SoldItem");
                    ((IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }

        [field: NonSerialized()]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging() {
            if ((this.PropertyChanging != null)) {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(string propertyName) {
            if ((this.PropertyChanged != null)) {
                // Builds new arguments carrying the property name on each call.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Returns RecordID for parents or other entities that copy this line's key.
        /// </summary>
        int IEntityServices.RealId => RecordID;

        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Each service is filled only when missing, so services given to the constructor
            // survive, and unused factories are not called.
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

        void IEntityServices.ClearServices()
        {
            // After clearing, lazy loading and change detection stop until SetServices runs again.
            _LazyLoader = default;

            _LoadInvoker = default;

            _ForceDetectChanges = default;
        }

        void IEntityServices.ForceDetectChanges()
        {
            _ForceDetectChanges?.ForceDetectChanges();
        }

        void IEntityServices.ResetEntityId()
        {
            // Resets the key field directly, without notifications or a change-detection request.
            _RecordID = default;
        }
    }
}
#pragma warning restore 1591
