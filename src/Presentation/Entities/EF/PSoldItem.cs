/*
 * Change-notifying Entity Framework Core entity for the SoldItem table. Each scalar setter acts
 * only on a real change: it raises PropertyChanging, stores the value, raises PropertyChanged and
 * asks the injected change-detection service to run. The Item, PriceLevel and TaxCode navigations
 * keep their foreign key fields and the related entity's SoldItem collection in step. The
 * price-matrix-line collection is a NotifyingHashSet whose callbacks point each line's SoldItem
 * back at this entity. Services arrive through the two-argument constructor or SetServices, and
 * the navigation getters use them for lazy loading.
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
    /// There are no comments for PSoldItem in the schema.
    /// </summary>
    [Serializable()]
    [Table("SoldItem")]
    public class PSoldItem : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices {
        
        /// <summary>
        /// Every SendPropertyChanging call shares this one instance, so changing notifications
        /// carry an empty property name instead of the name of the property that is about to
        /// change.
        /// </summary>
        [NonSerialized()]
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        /// <summary>
        /// Primary key. RealId returns it, and related entities copy it into their own foreign keys
        /// when this item is assigned to them.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Backs the [Timestamp] column, which EF Core treats as a database-generated concurrency
        /// token.
        /// </summary>
        private byte[] _ChangeCtr;
        /// <summary>
        /// _ItemId, _SellTaxCodeId and _TaxBasisRelatedPriceLevelId are foreign keys that the Item,
        /// TaxCode and PriceLevel setters also write directly, so those writes raise no events for
        /// the key properties.
        /// </summary>
        private int _ItemId;
        private Nullable<decimal> _BaseSellingPrice;
        private Nullable<int> _SellTaxCodeId;
        private string _SellingUnitOfMeasure;
        private Nullable<double> _NumberItemsPerSellingUnit;
        private int _CalcSalesTaxOn;
        private Nullable<int> _TaxBasisRelatedPriceLevelId;
        private bool _IsInclusive;
        private PItem _Item;
        private PPriceLevel _PriceLevel;
        private PTaxCode _TaxCode;
        private System.Collections.Generic.ICollection<PSoldItemPriceMatrixLine> _SoldItemPriceMatrixLine;
        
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
                // Setter pattern used by every scalar here: reassigning an equal value does
                // nothing; a real change raises changing, stores, raises changed with the name,
                // then requests change detection.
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
                // On byte[], != compares references, so assigning a new array with identical bytes
                // still counts as a change.
                if ((this._ChangeCtr != value)) {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Attribute ItemId in the schema.
        /// </summary>
        [Mapped()]
        [Column("ItemId")]
        public int ItemId {
            get {
                return this._ItemId;
            }
            set {
                if ((this._ItemId != value)) {
                    this.SendPropertyChanging();
                    this._ItemId = value;
                    this.SendPropertyChanged("ItemId");
                    ((IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Attribute BaseSellingPrice in the schema.
        /// </summary>
        [Mapped()]
        [Column("BaseSellingPrice")]
        public Nullable<decimal> BaseSellingPrice {
            get {
                return this._BaseSellingPrice;
            }
            set {
                // Nullable comparison treats null to null as no change; 5.0m and 5.00m are equal
                // decimals, so that assignment is ignored too.
                if ((this._BaseSellingPrice != value)) {
                    // A null value has nothing to convert, so the range check is skipped.
                    if ((value != null)) {
                        try {
                            // Precision 19 with scale 6 leaves 13 integer digits: 1234567890123.25
                            // converts, while 12345678901234 overflows and throws. The converted
                            // result is discarded, and the value is stored as given.
                            _ = SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex) {
                            // A failed conversion becomes a HuxleyDataException with
                            // GeneralSystemError that wraps the original exception. The field and
                            // the events are left untouched.
                            throw new HuxleyDataException(ExceptionCodes.GeneralSystemError, ex);
                        }
                    }
                    this.SendPropertyChanging();
                    this._BaseSellingPrice = value;
                    this.SendPropertyChanged("BaseSellingPrice");
                    ((IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Attribute SellTaxCodeId in the schema.
        /// </summary>
        [Mapped()]
        [Column("SellTaxCodeId")]
        public Nullable<int> SellTaxCodeId {
            get {
                return this._SellTaxCodeId;
            }
            set {
                if ((this._SellTaxCodeId != value)) {
                    this.SendPropertyChanging();
                    this._SellTaxCodeId = value;
                    this.SendPropertyChanged("SellTaxCodeId");
                    ((IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Attribute SellingUnitOfMeasure in the schema.
        /// </summary>
        [Mapped()]
        [StringLength(255)]
        [Column("SellingUnitOfMeasure")]
        public string SellingUnitOfMeasure {
            get {
                return this._SellingUnitOfMeasure;
            }
            set {
                if ((this._SellingUnitOfMeasure != value)) {
                    this.SendPropertyChanging();
                    this._SellingUnitOfMeasure = value;
                    this.SendPropertyChanged("SellingUnitOfMeasure");
                    ((IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Attribute NumberItemsPerSellingUnit in the schema.
        /// </summary>
        [Mapped()]
        [Column("NumberItemsPerSellingUnit")]
        public Nullable<double> NumberItemsPerSellingUnit {
            get {
                return this._NumberItemsPerSellingUnit;
            }
            set {
                if ((this._NumberItemsPerSellingUnit != value)) {
                    this.SendPropertyChanging();
                    this._NumberItemsPerSellingUnit = value;
                    this.SendPropertyChanged("NumberItemsPerSellingUnit");
                    ((IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Attribute CalcSalesTaxOn in the schema.
        /// </summary>
        [Mapped()]
        [Column("CalcSalesTaxOn")]
        public int CalcSalesTaxOn {
            get {
                return this._CalcSalesTaxOn;
            }
            set {
                if ((this._CalcSalesTaxOn != value)) {
                    this.SendPropertyChanging();
                    this._CalcSalesTaxOn = value;
                    this.SendPropertyChanged("CalcSalesTaxOn");
                    ((IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Attribute TaxBasisRelatedPriceLevelId in the schema.
        /// </summary>
        [Mapped()]
        [Column("TaxBasisRelatedPriceLevelId")]
        public Nullable<int> TaxBasisRelatedPriceLevelId {
            get {
                return this._TaxBasisRelatedPriceLevelId;
            }
            set {
                if ((this._TaxBasisRelatedPriceLevelId != value)) {
                    this.SendPropertyChanging();
                    this._TaxBasisRelatedPriceLevelId = value;
                    this.SendPropertyChanged("TaxBasisRelatedPriceLevelId");
                    ((IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Attribute IsInclusive in the schema.
        /// </summary>
        [Mapped()]
        [Column("IsInclusive")]
        public bool IsInclusive {
            get {
                return this._IsInclusive;
            }
            set {
                if ((this._IsInclusive != value)) {
                    this.SendPropertyChanging();
                    this._IsInclusive = value;
                    this.SendPropertyChanged("IsInclusive");
                    ((IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Set by the two-argument constructor or by SetServices. While it is null, the navigation
        /// getters skip loading and return the backing field as it stands.
        /// </summary>
        [NonSerialized()]
        protected ILazyLoader _LazyLoader;

        [NonSerialized()]
        protected ILoadInvoker _LoadInvoker;

        /// <summary>
        /// Set only through SetServices. Until then, the change-detection request made by every
        /// setter does nothing.
        /// </summary>
        [NonSerialized()]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Initializes a new instance of the <see cref="PSoldItem"/> class.
        /// </summary>
        public PSoldItem() {
            this._Item = default(PItem);
            this._PriceLevel = default(PPriceLevel);
            this._TaxCode = default(PTaxCode);
            // The attach and detach callbacks given here set a line's SoldItem to this entity or
            // to null, keeping the set and each line's reference paired.
            this._SoldItemPriceMatrixLine = new NotifyingHashSet<PSoldItemPriceMatrixLine>(this, attach_SoldItemPriceMatrixLine, detach_SoldItemPriceMatrixLine);
        }

        /// <summary>
        /// Chaining to this() creates the matrix-line set and its callbacks before the services are
        /// stored. _ForceDetectChanges stays null until SetServices runs.
        /// </summary>
        public PSoldItem(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this() {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// Gets or sets the related row PItem reference.
        /// </summary>
        [Mapped()]
        public PItem Item {
            get {
                // The lazy loader loads the navigation if it is not yet loaded, and the current
                // field is then passed to the load invoker. Every navigation getter here follows
                // the same two steps.
                _LazyLoader?.Load(this, nameof(this.Item));
                _LoadInvoker?.Invoke(_Item);
                
                return this._Item;
            }
            set {
                if ((this._Item != value)) {
                    // The old value is kept so it can be unlinked after the changing event has
                    // been raised.
                    var previousRelatedValue = this._Item;
                    this.SendPropertyChanging();
                    if ((previousRelatedValue != null)) {
                        // The field is cleared before removing this entity from the old item's
                        // collection. A removal callback that sets Item back to null then finds no
                        // change at the guard and does not recurse.
                        this._Item = default(PItem);
                        _ = previousRelatedValue.SoldItem.Remove(this);
                    }
                    // The field is assigned before Add for the same reason: a callback that sets
                    // Item to this during Add sees an equal value and returns.
                    this._Item = value;
                    if ((value != null)) {
                        value.SoldItem.Add(this);
                        // The key comes from the related entity's RealId and is written to the
                        // field, so ItemId raises no events of its own.
                        this._ItemId = ((IEntityServices)(value)).RealId;
                    }
                    else {
                        // ItemId is not nullable, so clearing Item leaves the key at 0.
                        this._ItemId = default(int);
                    }
                    this.SendPropertyChanged("Item");
                    ((IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets or sets the related row PPriceLevel reference.
        /// </summary>
        [Mapped()]
        public PPriceLevel PriceLevel {
            get {
                _LazyLoader?.Load(this, nameof(this.PriceLevel));
                _LoadInvoker?.Invoke(_PriceLevel);

                return this._PriceLevel;
            }
            set {
                if ((this._PriceLevel != value)) {
                    var previousRelatedValue = this._PriceLevel;
                    this.SendPropertyChanging();
                    if ((previousRelatedValue != null)) {
                        this._PriceLevel = default(PPriceLevel);
                        _ = previousRelatedValue.SoldItem.Remove(this);
                    }
                    this._PriceLevel = value;
                    if ((value != null)) {
                        // This navigation registers in the price level's SoldItem collection and
                        // fills TaxBasisRelatedPriceLevelId.
                        value.SoldItem.Add(this);
                        this._TaxBasisRelatedPriceLevelId = ((IEntityServices)(value)).RealId;
                    }
                    else {
                        // The key is nullable, so clearing PriceLevel leaves it null rather than
                        // 0.
                        this._TaxBasisRelatedPriceLevelId = default(int?);
                    }
                    this.SendPropertyChanged("PriceLevel");
                    ((IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets or sets the related row PTaxCode reference.
        /// </summary>
        [Mapped()]
        public PTaxCode TaxCode {
            get {
                _LazyLoader?.Load(this, nameof(this.TaxCode));
                _LoadInvoker?.Invoke(_TaxCode);

                return this._TaxCode;
            }
            set {
                if ((this._TaxCode != value)) {
                    var previousRelatedValue = this._TaxCode;
                    this.SendPropertyChanging();
                    if ((previousRelatedValue != null)) {
                        this._TaxCode = default(PTaxCode);
                        _ = previousRelatedValue.SoldItem.Remove(this);
                    }
                    this._TaxCode = value;
                    if ((value != null)) {
                        value.SoldItem.Add(this);
                        // TaxCode fills SellTaxCodeId, and clearing TaxCode leaves it null.
                        this._SellTaxCodeId = ((IEntityServices)(value)).RealId;
                    }
                    else {
                        this._SellTaxCodeId = default(int?);
                    }
                    this.SendPropertyChanged("TaxCode");
                    ((IEntityServices)(this)).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Gets or sets the related rows PSoldItemPriceMatrixLine collection.
        /// </summary>
        [Mapped()]
        public ICollection<PSoldItemPriceMatrixLine> SoldItemPriceMatrixLine {
            get {
                _LazyLoader?.Load(this, nameof(this.SoldItemPriceMatrixLine));
                _LoadInvoker?.Invoke(_SoldItemPriceMatrixLine);

                return _SoldItemPriceMatrixLine;
            }
            set {
                // There is no change check, so every assignment requests change detection. Only a
                // NotifyingHashSet receives this entity's services; any other collection is stored
                // as it is.
                _SoldItemPriceMatrixLine = value;

                if (value is NotifyingHashSet<PSoldItemPriceMatrixLine> notifyingSet) {
                    notifyingSet.InjectEntityServices(this);
                }

                ((IEntityServices)(this)).ForceDetectChanges();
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
                // A new argument object is built for each call so that it carries the property
                // name.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Assigning the line's SoldItem runs that setter, which unlinks the line from its old sold
        /// item, adds it to this one's set and copies RecordID into the line's SoldItemId.
        /// </summary>
        private void attach_SoldItemPriceMatrixLine(PSoldItemPriceMatrixLine entity) {
            this.SendPropertyChanging();
            entity.SoldItem = this;
        }

        /// <summary>
        /// Setting the line's SoldItem to null resets that line's SoldItemId to 0.
        /// </summary>
        private void detach_SoldItemPriceMatrixLine(PSoldItemPriceMatrixLine entity) {
            this.SendPropertyChanging();
            entity.SoldItem = null;
        }

        int IEntityServices.RealId => RecordID;

        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            // Each service is filled only while it is null. Services passed to the constructor are
            // kept, and a factory is called only for a service that is missing.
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
            // Afterwards the getters stop lazy loading and the setters' detection requests do
            // nothing, until SetServices runs again.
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
            // Writes the field directly, with no events and no change-detection request. RealId
            // then returns 0.
            _RecordID = default;
        }
    }
}
#pragma warning restore 1591
