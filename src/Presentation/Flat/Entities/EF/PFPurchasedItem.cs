/*
 * Represents one row of the PurchasedItem table as an Entity Framework Core entity whose setters
 * announce each change through INotifyPropertyChanging and INotifyPropertyChanged and then ask an
 * injected service to force change detection. Scalar setters compare the old and new value first,
 * so assigning an equal value raises nothing. The three navigation properties load lazily through
 * ILazyLoader and hand the field to ILoadInvoker on every read. Their setters keep both ends in
 * step by moving this object between the related entities' PurchasedItem collections and copying
 * the related entity's RealId into the matching foreign-key field. Services arrive through the
 * two-argument constructor or SetServices and are dropped by ClearServices.
 */
namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    using global::System;
    using global::System.ComponentModel;
    using global::System.ComponentModel.DataAnnotations.Schema;
    using global::System.ComponentModel.DataAnnotations;
    using global::System.Collections.Generic;
    using global::Microsoft.EntityFrameworkCore.Infrastructure;
    using global::VALNEVIK.Huxley.API;
    using global::VALNEVIK.Huxley.Utilities.Context;

    /// <summary>
    /// Serializable, but the service fields and both events are marked non-serialized, so a
    /// deserialized copy starts with no services and no subscribers until SetServices is called.
    /// </summary>
    [Table("PurchasedItem")]
    [Serializable]
    public class PFPurchasedItem : IEFFlatPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// Returns the key field directly, with no lazy load or notification; navigation setters
        /// such as Item below read this value to fill their foreign-key field.
        /// </summary>
        int IEntityServices.RealId { get { return _RecordID; } }

    #region Private Backing Fields

        private int _RecordID;    // RecordID
        /// <summary>
        /// Compared by reference in its setter, so assigning a new array with the same bytes still
        /// counts as a change.
        /// </summary>
        private byte[] _ChangeCtr;    // ChangeCtr
        private string _SupplierItemNumber;    // SupplierItemNumber
        private string _BuyingUnitOfMeasure;    // BuyingUnitOfMeasure
        private bool _StandardCostTaxInclusive;    // StandardCostTaxInclusive
        /// <summary>
        /// Checked against decimal precision 19, scale 6 before it is stored; see the StandardCost
        /// setter.
        /// </summary>
        private decimal _StandardCost;    // StandardCost
        private double? _RestockingAlertLevel;    // RestockingAlertLevel
        private double? _DefaultReorderQuantity;    // DefaultReorderQuantity
        private double? _NumberItemsPerBuyingUnit;    // NumberItemsPerBuyingUnit
        private decimal _LastPurchasedPrice;    // LastPurchasedPrice
        /// <summary>
        /// Written both by the ItemId setter and directly by the Item setter, which skips any
        /// ItemId notification.
        /// </summary>
        private int _ItemId;    // ItemId
        /// <summary>
        /// Kept in step with TaxCode; it is cleared to null when TaxCode is set to null.
        /// </summary>
        private int? _BuyTaxCodeId;    // BuyTaxCodeId
        /// <summary>
        /// Kept in step with Card; it is cleared to null when Card is set to null.
        /// </summary>
        private int? _SupplierId;    // SupplierId
        // Relations
        private PFItem _Item;
        /// <summary>
        /// The relation fields start null and are filled by the lazy loader or by the relation
        /// setters.
        /// </summary>
        private PFTaxCode _TaxCode;
        private PFCard _Card;
    #endregion
    
    #region Services (injected)

        /// <summary>
        /// Injected services are not serialized and stay null until set; every use is null-checked,
        /// so an entity without them still works as a plain object.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Each slot is filled only while it is null, so services given to the constructor are kept
        /// and a factory is called only for an empty slot.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null)
                _LazyLoader = lazyLoader();
            if (_LoadInvoker == null)
                _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null)
                _ForceDetectChanges = forceDetectChanges();
        }

        /// <summary>
        /// Once the services are cleared, relation getters return whatever the fields already hold,
        /// and ForceDetectChanges does nothing.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Does nothing while no service is set; the two-argument constructor leaves this slot
        /// null, so SetServices must supply it.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
                _ForceDetectChanges.ForceDetectChanges();
        }

        /// <summary>
        /// Writes the field directly, so no change events are raised and change detection is not
        /// forced; RealId reads 0 afterwards.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = default(int);
        }
    #endregion

    #region Construction

        public PFPurchasedItem()
        {
            _Item = null;
            _TaxCode = null;
            _Card = null;
        }

        /// <summary>
        /// Sets only the loader and invoker; the change-detection service is still null after this
        /// constructor.
        /// </summary>
        public PFPurchasedItem(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
    #endregion
    
    #region Mapped Properties

        /// <summary>
        /// Primary key. Like every scalar setter below, it raises PropertyChanging before the write
        /// and PropertyChanged after it, then forces change detection, and it does all three only
        /// when the value actually differs.
        /// </summary>
        [Key]
        [Column("RecordID")]
        [Mapped()]
        public int RecordID { 
            get { 
                return _RecordID; 
            } 
            set 
            {
                if (_RecordID != value)
                {
                    // Raising PropertyChanging before the field is written lets listeners see the
                    // old value.
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");

                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Column("ChangeCtr")]
        [Timestamp()]
        [Mapped()]
        public byte[] ChangeCtr { 
            get { 
                return _ChangeCtr; 
            } 
            set 
            {
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");

                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// StringLength limits this to 255 characters for validation and schema; the setter itself
        /// does not check the length.
        /// </summary>
        [Column("SupplierItemNumber")]
        [StringLength(255)]
        [Mapped()]
        public string SupplierItemNumber { 
            get { 
                return _SupplierItemNumber; 
            } 
            set 
            {
                if (_SupplierItemNumber != value)
                {
                    SendPropertyChanging();
                    _SupplierItemNumber = value;
                    SendPropertyChanged("SupplierItemNumber");

                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Column("BuyingUnitOfMeasure")]
        [StringLength(255)]
        [Mapped()]
        public string BuyingUnitOfMeasure { 
            get { 
                return _BuyingUnitOfMeasure; 
            } 
            set 
            {
                if (_BuyingUnitOfMeasure != value)
                {
                    SendPropertyChanging();
                    _BuyingUnitOfMeasure = value;
                    SendPropertyChanged("BuyingUnitOfMeasure");

                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Column("StandardCostTaxInclusive")]
        [Mapped()]
        public bool StandardCostTaxInclusive { 
            get { 
                return _StandardCostTaxInclusive; 
            } 
            set 
            {
                if (_StandardCostTaxInclusive != value)
                {
                    SendPropertyChanging();
                    _StandardCostTaxInclusive = value;
                    SendPropertyChanged("StandardCostTaxInclusive");

                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Column("StandardCost")]
        [Mapped()]
        public decimal StandardCost { 
            get { 
                return _StandardCost; 
            } 
            set 
            {
                // The precision check runs only for a real change, so reassigning the current
                // value never throws.
                if (_StandardCost != value)
                {
                    try {
                        // Any exception from this conversion means the value cannot be held at
                        // precision 19, scale 6 (at most 13 digits before the point); for example,
                        // 10000000000000 has 14 and is rejected. The converted result is
                        // discarded, so a value that passes is stored unchanged.
                        global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex) {
                        // Wraps the conversion failure, keeping it as the inner exception.
                        throw new global::VALNEVIK.Huxley.API.HuxleyDataException(ExceptionCodes.ABC_LoadingValueHasChanged, ex);
                    }
                    
                    // Only reached after the check passes, so a rejected value leaves the field
                    // unchanged and raises no events.
                    SendPropertyChanging();
                    _StandardCost = value;
                    SendPropertyChanged("StandardCost");

                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Column("RestockingAlertLevel")]
        [Mapped()]
        public double? RestockingAlertLevel { 
            get { 
                return _RestockingAlertLevel; 
            } 
            set 
            {
                if (_RestockingAlertLevel != value)
                {
                    SendPropertyChanging();
                    _RestockingAlertLevel = value;
                    SendPropertyChanged("RestockingAlertLevel");

                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Column("DefaultReorderQuantity")]
        [Mapped()]
        public double? DefaultReorderQuantity { 
            get { 
                return _DefaultReorderQuantity; 
            } 
            set 
            {
                if (_DefaultReorderQuantity != value)
                {
                    SendPropertyChanging();
                    _DefaultReorderQuantity = value;
                    SendPropertyChanged("DefaultReorderQuantity");

                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Column("NumberItemsPerBuyingUnit")]
        [Mapped()]
        public double? NumberItemsPerBuyingUnit { 
            get { 
                return _NumberItemsPerBuyingUnit; 
            } 
            set 
            {
                if (_NumberItemsPerBuyingUnit != value)
                {
                    SendPropertyChanging();
                    _NumberItemsPerBuyingUnit = value;
                    SendPropertyChanged("NumberItemsPerBuyingUnit");

                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Column("LastPurchasedPrice")]
        [Mapped()]
        public decimal LastPurchasedPrice { 
            get { 
                return _LastPurchasedPrice; 
            } 
            set 
            {
                if (_LastPurchasedPrice != value)
                {
                    try {
                        // Same precision 19, scale 6 check as StandardCost; the converted result
                        // is discarded.
                        global::System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new global::System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex) {
                        throw new global::VALNEVIK.Huxley.API.HuxleyDataException(ExceptionCodes.ABC_LoadingValueHasChanged, ex);
                    }
                    
                    SendPropertyChanging();
                    _LastPurchasedPrice = value;
                    SendPropertyChanged("LastPurchasedPrice");

                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Setting this number does not touch the Item field, so Item keeps the old object until it
        /// is reloaded or reassigned.
        /// </summary>
        [Column("ItemId")]
        [Mapped()]
        public int ItemId { 
            get { 
                return _ItemId; 
            } 
            set 
            {
                if (_ItemId != value)
                {
                    SendPropertyChanging();
                    _ItemId = value;
                    SendPropertyChanged("ItemId");

                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Column("BuyTaxCodeId")]
        [Mapped()]
        public int? BuyTaxCodeId { 
            get { 
                return _BuyTaxCodeId; 
            } 
            set 
            {
                if (_BuyTaxCodeId != value)
                {
                    SendPropertyChanging();
                    _BuyTaxCodeId = value;
                    SendPropertyChanged("BuyTaxCodeId");

                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        [Column("SupplierId")]
        [Mapped()]
        public int? SupplierId { 
            get { 
                return _SupplierId; 
            } 
            set 
            {
                if (_SupplierId != value)
                {
                    SendPropertyChanging();
                    _SupplierId = value;
                    SendPropertyChanged("SupplierId");

                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
    #endregion
    
    #region Mapped Relationships

        /// <summary>
        /// The getter asks the lazy loader to fill the relation named "Item" first, then passes the
        /// field to the load invoker, then returns it; each step is skipped when its service is
        /// null.
        /// </summary>
        [Mapped()]
        public PFItem Item
        { 
            get
            {
                _LazyLoader?.Load(this, "Item");
                _LoadInvoker?.Invoke(_Item);
                return _Item;
            }
            set
            {
                var oldValue = _Item;
                // Compares references, so assigning the same object again does nothing.
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // The field is cleared before the removal, so a nested call into this
                        // setter during the removal finds null instead of the old object.
                        _Item = null;
                        oldValue.PurchasedItem.Remove(this);
                    }
                    _Item = value;
                    if (value != null)
                    {
                        // The new item's PurchasedItem collection gains this object before the
                        // foreign key is copied.
                        value.PurchasedItem.Add(this);
                        // Copies the related entity's key into ItemId without going through the
                        // ItemId setter; assigning an item whose RealId is 42 makes ItemId 42.
                        _ItemId = (value as IEntityServices).RealId;
                    }
                    else
                    {
                        // ItemId is an int, so clearing Item sets it to 0 rather than null.
                        _ItemId = default(int);
                    }
                    SendPropertyChanged("Item");

                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same loading order as Item; this relation is kept in step with BuyTaxCodeId.
        /// </summary>
        [Mapped()]
        public PFTaxCode TaxCode
        { 
            get
            {
                _LazyLoader?.Load(this, "TaxCode");
                _LoadInvoker?.Invoke(_TaxCode);
                return _TaxCode;
            }
            set
            {
                var oldValue = _TaxCode;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        _TaxCode = null;
                        oldValue.PurchasedItem.Remove(this);
                    }
                    _TaxCode = value;
                    if (value != null)
                    {
                        value.PurchasedItem.Add(this);
                        // The tax code's RealId is stored in BuyTaxCodeId, not in a field named
                        // after the relation.
                        _BuyTaxCodeId = (value as IEntityServices).RealId;
                    }
                    else
                    {
                        // BuyTaxCodeId is nullable, so clearing TaxCode leaves no key at all.
                        _BuyTaxCodeId = default(int?);
                    }
                    SendPropertyChanged("TaxCode");

                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same loading order as Item; this relation is kept in step with SupplierId.
        /// </summary>
        [Mapped()]
        public PFCard Card
        { 
            get
            {
                _LazyLoader?.Load(this, "Card");
                _LoadInvoker?.Invoke(_Card);
                return _Card;
            }
            set
            {
                var oldValue = _Card;
                if (oldValue != value)
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        _Card = null;
                        oldValue.PurchasedItem.Remove(this);
                    }
                    _Card = value;
                    if (value != null)
                    {
                        value.PurchasedItem.Add(this);
                        // The card's RealId becomes SupplierId.
                        _SupplierId = (value as IEntityServices).RealId;
                    }
                    else
                    {
                        _SupplierId = default(int?);
                    }
                    SendPropertyChanged("Card");

                    (this as IEntityServices).ForceDetectChanges();
                }
            }
        }
    #endregion

    #region INotifyPropertyChanging, INotifyPropertyChanged

        /// <summary>
        /// A single shared instance with an empty property name is used for every PropertyChanging
        /// event, so listeners cannot tell which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// The field:NonSerialized attribute keeps subscriber delegates out of serialization.
        /// </summary>
        [field:NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanging only when there are subscribers, always with the shared
        /// empty-name arguments.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates new arguments on each call, carrying the name passed by the setter.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
