/*
 * Holds one ItemHistoryLine row as an Entity Framework Core entity: a record key, a timestamp, an
 * owning item id with its Item navigation, a period and a year, and bought and sold units, amounts
 * and cost of sales. Every mapped setter ignores an equal value; otherwise it raises
 * PropertyChanging, stores the value, raises PropertyChanged and then asks the attached change
 * detector to run. The three decimal amounts must fit decimal(19,6) before any of that happens, or
 * the setter throws a HuxleyDataException. The Item navigation keeps the parent's ItemHistoryLine
 * collection and the ItemId key in step. Its getter pulls the parent through the lazy loader and
 * load invoker when those services are attached.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF{
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlTypes;
    
    /// <summary>
    /// Serializable, but the three service references and both events are excluded, so a
    /// deserialized copy has no loader, invoker, detector or subscribers until SetServices runs
    /// again.
    /// </summary>
    [Serializable()]
    [Table("ItemHistoryLine")]
    public class PItemHistoryLine: IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// Backs the key; IEntityServices.RealId returns it and ResetEntityId writes 0 into it
        /// directly.
        /// </summary>
        private int _RecordID;
        private byte[] _ChangeCtr;
        private System.Nullable<double> _BoughtUnits;
        private System.Nullable<double> _SoldUnits;
        private System.Nullable<decimal> _PurchaseAmount;
        private System.Nullable<decimal> _SoldAmount;
        private int _HistoryPeriod;
        private int _HistoryYear;
        private int _ItemId;
        private System.Nullable<decimal> _CostOfSales;
        
        /// <summary>
        /// Parent behind Item; _ItemId follows it only when the change goes through the Item
        /// setter, while setting ItemId alone leaves this reference as it is.
        /// </summary>
        private PItem _Item;

        #region LazyLoader, LoadInvoker and ForceDetectChanges references
        /// <summary>
        /// Each service may be null, and every use checks for null first, so an entity without
        /// services still works as a plain object.
        /// </summary>
        [NonSerialized]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        #endregion
        
        /// <summary>
        /// Leaves all three services null, so Item returns its field without loading and setters
        /// skip change detection until SetServices supplies them.
        /// </summary>
        public PItemHistoryLine()
        {
            this._Item = null;
        }
        
        /// <summary>
        /// Takes only the loader and the invoker; the change detector stays null here until
        /// SetServices fills it.
        /// </summary>
        public PItemHistoryLine(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : 
                this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
        
        /// <summary>
        /// One static args object with an empty property name is shared by every instance, so
        /// PropertyChanging listeners learn that something is about to change but not which
        /// property.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);
        
        [Mapped()]
        [Key()]
        [Column("RecordID")]
        public int RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                // Pattern shared by every mapped setter: an equal value returns at once with no
                // events. Otherwise PropertyChanging fires while the old value is still readable,
                // the field is assigned, PropertyChanged names the property, and
                // ForceDetectChanges runs last so detection sees the new value.
                if ((this._RecordID != value))
                {
                    this.SendPropertyChanging();
                    this._RecordID = value;
                    this.SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// EF Core treats a [Timestamp] byte array as a row version that the database generates and
        /// checks as a concurrency token on update.
        /// </summary>
        [Mapped()]
        [Timestamp()]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get
            {
                return this._ChangeCtr;
            }
            set
            {
                // Arrays compare by reference, so assigning a new array with identical bytes still
                // counts as a change.
                if ((this._ChangeCtr != value))
                {
                    this.SendPropertyChanging();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("BoughtUnits")]
        public double? BoughtUnits
        {
            get
            {
                return this._BoughtUnits;
            }
            set
            {
                // Nullable comparison, so null to 0 or 0 to null counts as a change; unit counts
                // are doubles here and take no range check, unlike the decimal amounts.
                if ((this._BoughtUnits != value))
                {
                    this.SendPropertyChanging();
                    this._BoughtUnits = value;
                    this.SendPropertyChanged("BoughtUnits");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("SoldUnits")]
        public double? SoldUnits
        {
            get
            {
                return this._SoldUnits;
            }
            set
            {
                if ((this._SoldUnits != value))
                {
                    this.SendPropertyChanging();
                    this._SoldUnits = value;
                    this.SendPropertyChanged("SoldUnits");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("PurchaseAmount")]
        public decimal? PurchaseAmount
        {
            get
            {
                return this._PurchaseAmount;
            }
            set
            {
                if ((this._PurchaseAmount != value))
                {
                    // Range check before any event: ConvertToPrecScale throws when the value does
                    // not fit precision 19, scale 6, i.e. more than 13 digits before the point.
                    // For example 1234567890123.25 passes, while 12345678901234 has 14 integer
                    // digits, throws, and leaves the field and listeners untouched. The converted
                    // result is discarded, so the field keeps the value exactly as given.
                    if (value.HasValue)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            // Any exception from the check is reported under the same code, with
                            // the original kept as the inner exception.
                            throw new HuxleyDataException((ExceptionCodes)10012, ex);
                        }
                    }
                    this.SendPropertyChanging();
                    this._PurchaseAmount = value;
                    this.SendPropertyChanged("PurchaseAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("SoldAmount")]
        public decimal? SoldAmount
        {
            get
            {
                return this._SoldAmount;
            }
            set
            {
                if ((this._SoldAmount != value))
                {
                    // Same decimal(19,6) check as PurchaseAmount; null skips the check and is
                    // stored directly.
                    if (value.HasValue)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException((ExceptionCodes)10012, ex);
                        }
                    }
                    this.SendPropertyChanging();
                    this._SoldAmount = value;
                    this.SendPropertyChanged("SoldAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("HistoryPeriod")]
        public int HistoryPeriod
        {
            get
            {
                return this._HistoryPeriod;
            }
            set
            {
                // Any int is accepted for the period and the year; nothing here limits their
                // range.
                if ((this._HistoryPeriod != value))
                {
                    this.SendPropertyChanging();
                    this._HistoryPeriod = value;
                    this.SendPropertyChanged("HistoryPeriod");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("HistoryYear")]
        public int HistoryYear
        {
            get
            {
                return this._HistoryYear;
            }
            set
            {
                if ((this._HistoryYear != value))
                {
                    this.SendPropertyChanging();
                    this._HistoryYear = value;
                    this.SendPropertyChanged("HistoryYear");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("ItemId")]
        public int ItemId
        {
            get
            {
                return this._ItemId;
            }
            set
            {
                // Changing the key directly touches neither _Item nor any collection, so the
                // navigation and the key can point at different parents.
                if ((this._ItemId != value))
                {
                    this.SendPropertyChanging();
                    this._ItemId = value;
                    this.SendPropertyChanged("ItemId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("CostOfSales")]
        public decimal? CostOfSales
        {
            get
            {
                return this._CostOfSales;
            }
            set
            {
                if ((this._CostOfSales != value))
                {
                    // Same decimal(19,6) check; a rejected value throws before PropertyChanging is
                    // raised.
                    if (value.HasValue)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException((ExceptionCodes)10012, ex);
                        }
                    }
                    this.SendPropertyChanging();
                    this._CostOfSales = value;
                    this.SendPropertyChanged("CostOfSales");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        public PItem Item
        {
            get
            {
                // When a loader is attached it loads the navigation named "Item" for this entity.
                // The invoker then receives the field, which may still be null. Without services
                // both calls are skipped and the stored field is returned.
                this._LazyLoader
                    ?.Load(this, "Item");
                this._LoadInvoker
                    ?.Invoke(this._Item);
                return this._Item;
            }
            set
            {
                PItem previousValue = this._Item;
                // Reference comparison; assigning the same parent again does nothing and raises no
                // events.
                if ((previousValue != value))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The field is cleared before this line is removed from the old parent's
                        // ItemHistoryLine collection, so during Remove this line no longer points
                        // at that parent.
                        this._Item = null;
                        previousValue.ItemHistoryLine.Remove(this);
                    }
                    this._Item = value;
                    if ((value != null))
                    {
                        value.ItemHistoryLine.Add(this);
                        // The key goes straight into the field, bypassing the ItemId setter, so
                        // ItemId raises no events of its own. Example: moving the line to a parent
                        // whose RealId is 42 sets ItemId to 42 with a single Item PropertyChanged.
                        this._ItemId = ((IEntityServices)(value)).RealId;
                    }
                    else
                    {
                        // Detaching from a parent sets the key to 0.
                        this._ItemId = 0;
                    }
                    this.SendPropertyChanged("Item");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// Exposes RecordID as the id through the interface; the Item setter reads this same member
        /// on the parent to fill ItemId.
        /// </summary>
        int IEntityServices.RealId
        {
            get
            {
                return this.RecordID;
            }
        }
        
        [field: NonSerialized()]
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
        
        [field: NonSerialized()]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        /// <summary>
        /// Fills only services that are still null, calling a factory only for a missing one, so
        /// services from the constructor or an earlier call are kept. Example: after the
        /// two-argument constructor only forceDetectChanges() is invoked.
        /// </summary>
        void IEntityServices.SetServices(Func<Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if ((this._LazyLoader == null))
            {
                this._LazyLoader = lazyLoader();
            }
            if ((this._LoadInvoker == null))
            {
                this._LoadInvoker = loadInvoker();
            }
            if ((this._ForceDetectChanges == null))
            {
                this._ForceDetectChanges = forceDetectChanges();
            }
        }
        
        /// <summary>
        /// Drops all three services; afterwards Item stops loading and setters stop triggering
        /// detection until SetServices is called again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }
        
        /// <summary>
        /// No-op when no detector is attached, as with either constructor before SetServices.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (this._ForceDetectChanges != null)
                this._ForceDetectChanges.ForceDetectChanges();
        }

        /// <summary>
        /// Writes the field directly, so resetting the key to 0 raises no property events and no
        /// change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = 0;
        }
    }
}
