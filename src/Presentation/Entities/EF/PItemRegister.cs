/*
 * Holds one ItemRegister row as an Entity Framework Core entity: a record key, a timestamp, an
 * item id with its Item navigation, a year and a month, and purchase, sale and cost figures. All
 * five figures are nullable decimals, and each must fit decimal(19,6) before its setter does
 * anything else. Every mapped setter ignores an equal value; otherwise it raises PropertyChanging,
 * stores the value, raises PropertyChanged and asks the attached change detector to run. The Item
 * setter keeps the parent's ItemRegister collection and the ItemId key in step. The Item getter
 * loads the parent when a lazy loader and load invoker are attached.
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
    /// Events and services are excluded from serialization, so a deserialized copy needs
    /// SetServices before it loads Item or triggers detection.
    /// </summary>
    [Serializable()]
    [Table("ItemRegister")]
    public class PItemRegister: IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// The key, returned by RealId and set to 0 directly by ResetEntityId.
        /// </summary>
        private int _RecordID;
        private byte[] _ChangeCtr;
        private int _ItemId;
        private int _Year;
        private int _Month;
        /// <summary>
        /// Units here are decimals, so they take the same decimal(19,6) check as the amounts.
        /// </summary>
        private System.Nullable<decimal> _PurchaseUnits;
        private System.Nullable<decimal> _PurchaseAmount;
        private System.Nullable<decimal> _SoldUnits;
        private System.Nullable<decimal> _SoldAmount;
        private System.Nullable<decimal> _CostOfSales;
        
        /// <summary>
        /// Parent behind Item; _ItemId follows it only through the Item setter.
        /// </summary>
        private PItem _Item;

        #region LazyLoader, LoadInvoker and ForceDetectChanges references
        /// <summary>
        /// Each may be null; every use checks first, so a service-less entity behaves as a plain
        /// object.
        /// </summary>
        [NonSerialized]
        protected Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
        #endregion
        
        /// <summary>
        /// Leaves every service null; Item then returns its field without loading.
        /// </summary>
        public PItemRegister()
        {
            this._Item = null;
        }
        
        /// <summary>
        /// Stores the loader and invoker; the change detector waits for SetServices.
        /// </summary>
        public PItemRegister(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : 
                this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }
        
        /// <summary>
        /// Shared empty-name args, so PropertyChanging never says which property is about to
        /// change.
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
                // Order in every setter: PropertyChanging while the old value is still readable,
                // then the assignment, then PropertyChanged with the name, then detection, so
                // detection always sees the new value.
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
        /// A [Timestamp] byte array is EF Core's database-generated row version, checked as a
        /// concurrency token on update.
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
                // Reference comparison on the array: a new array with the same bytes still counts
                // as a change.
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
        [Column("ItemId")]
        public int ItemId
        {
            get
            {
                return this._ItemId;
            }
            set
            {
                // Setting the key alone updates neither _Item nor any ItemRegister collection.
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
        [Column("Year")]
        public int Year
        {
            get
            {
                return this._Year;
            }
            set
            {
                // Year and Month take any int; nothing here limits Month to a calendar range.
                if ((this._Year != value))
                {
                    this.SendPropertyChanging();
                    this._Year = value;
                    this.SendPropertyChanged("Year");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("Month")]
        public int Month
        {
            get
            {
                return this._Month;
            }
            set
            {
                if ((this._Month != value))
                {
                    this.SendPropertyChanging();
                    this._Month = value;
                    this.SendPropertyChanged("Month");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("PurchaseUnits")]
        public decimal? PurchaseUnits
        {
            get
            {
                return this._PurchaseUnits;
            }
            set
            {
                if ((this._PurchaseUnits != value))
                {
                    // Range check before any event: ConvertToPrecScale throws when the value needs
                    // more than 13 digits before the point for precision 19, scale 6. For example
                    // 9999999999999.5 passes, while 10000000000000 has 14 integer digits and
                    // throws, so no event fires and the field keeps its old value. The converted
                    // result is discarded; the field stores the value exactly as given.
                    if (value.HasValue)
                    {
                        try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            // Any failure from the check is reported under the same code, with the
                            // original exception kept as the inner one.
                            throw new HuxleyDataException((ExceptionCodes)10012, ex);
                        }
                    }
                    this.SendPropertyChanging();
                    this._PurchaseUnits = value;
                    this.SendPropertyChanged("PurchaseUnits");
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
                    // Same decimal(19,6) check; null is stored without it.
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
                    this._PurchaseAmount = value;
                    this.SendPropertyChanged("PurchaseAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped()]
        [Column("SoldUnits")]
        public decimal? SoldUnits
        {
            get
            {
                return this._SoldUnits;
            }
            set
            {
                if ((this._SoldUnits != value))
                {
                    // Same check as PurchaseUnits; the sold figures follow the same rules as the
                    // purchase figures.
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
                    this._SoldUnits = value;
                    this.SendPropertyChanged("SoldUnits");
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
                    // Same check for cost of sales; a rejected value throws before
                    // PropertyChanging.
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
                // Loads the navigation named "Item" through the loader when one is attached, then
                // passes the possibly null field to the invoker; without services the stored field
                // is returned as is.
                this._LazyLoader
                    ?.Load(this, "Item");
                this._LoadInvoker
                    ?.Invoke(this._Item);
                return this._Item;
            }
            set
            {
                PItem previousValue = this._Item;
                // Reference comparison; assigning the current parent again does nothing.
                if ((previousValue != value))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Cleared before removal from the old parent's ItemRegister collection, so
                        // this row no longer points at that parent during Remove.
                        this._Item = null;
                        previousValue.ItemRegister.Remove(this);
                    }
                    this._Item = value;
                    if ((value != null))
                    {
                        value.ItemRegister.Add(this);
                        // The key is written to the field, bypassing the ItemId setter, so only
                        // the Item change is announced. Example: moving the row to a parent whose
                        // RealId is 7 sets ItemId to 7 with one Item PropertyChanged.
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
        /// Exposes RecordID through the interface; the Item setter reads the parent's version of
        /// this to fill ItemId.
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
        /// Calls each factory only for a service that is still null, so services from the
        /// constructor or an earlier call survive.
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
        /// Drops all services; loading and detection stop until SetServices runs again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }
        
        /// <summary>
        /// No-op without a detector, as after either constructor before SetServices.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (this._ForceDetectChanges != null)
                this._ForceDetectChanges.ForceDetectChanges();
        }

        /// <summary>
        /// Writes the field directly, so resetting the key raises no events and no detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = 0;
        }
    }
}
