/*
 * Defines the persisted base type for named values attached to a purchase quote, stored in the
 * PurchaseQuoteProperty table with a Type discriminator chosen by the constructor. A plain
 * instance carries a nullable long value, while subclasses add typed value columns of their own.
 * Every mapped setter checks for a real change, raises PropertyChanging and PropertyChanged around
 * the store, then triggers change detection if a detector is attached. The PurchaseQuote
 * navigation updates the quote's PurchaseQuoteProperty collection and the PurchaseQuoteId key
 * together, and services attached through IEntityServices are excluded from serialization.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Utilities.Context;
    
    
    #region DO NOT MODIFY: Generated Code
    
    [Table("PurchaseQuoteProperty")]
    [Serializable]
    public class PPurchaseQuoteProperty : IEFPresentationEntity
    {
        /// <summary>
        /// Discriminator values for this table; the base itself uses 6 and the subclasses in this
        /// document use 1 through 5.
        /// </summary>
        [field: NonSerialized] 
        public static IEnumerable<int> PPurchaseQuoteProperty_TypeIds = new List<int>() { 1, 2, 3, 4, 5, 6 };
        /// <summary>
        /// Shared by every PropertyChanging event, so handlers are not told which property is
        /// changing.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #region Constructors and Private members

        /// <summary>
        /// A plain instance starts with discriminator 6 and no quote; each subclass constructor
        /// then overwrites _Type.
        /// </summary>
        public PPurchaseQuoteProperty()
        {
            _PurchaseQuote = null;
            _Type = 6;
        }
        
        /// <summary>
        /// Defaults from the parameterless constructor are applied before the two services are
        /// stored; the change detector comes only from SetServices.
        /// </summary>
        public PPurchaseQuoteProperty(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
        
        protected Int32 _RecordID;
        private Byte[] _ChangeCtr;
        protected Int32 _Type;
        private Int32 _PurchaseQuoteId;
        private String _Name;
        private System.Nullable<Int64> _ValueLong;
        #endregion
        
        [field:NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        
        
        [Mapped]
        [Key]
        [Column("RecordID")]
        public Int32 RecordID
        {
            get { return _RecordID; }
            set {
                // Re-assigning the current id raises nothing; change detection runs only once a
                // detector has been attached.
                if ((_RecordID != value))
                 {
                    this.SendPropertyChanging();
                    _RecordID = value;
                    this.SendPropertyChanged("RecordID");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public Byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set {
                // Arrays compare by reference, so a fresh array with the same bytes still raises
                // both events.
                if ((_ChangeCtr != value))
                 {
                    this.SendPropertyChanging();
                    _ChangeCtr = value;
                    this.SendPropertyChanged("ChangeCtr");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [Column("Type")]
        public Int32 Type
        {
            get { return _Type; }
            set
            {
                // The discriminator is fixed: a PPurchaseQuotePropertyBool holds 4, so Type = 4 is
                // a no-op and Type = 5 throws.
                if ((_Type != value))
                 {
                    throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.HUX_Invalid_Discriminator_Value, "Invalid Discriminator Value", value);
                }
            }
        }
        
        /// <summary>
        /// Setting the key directly neither loads nor replaces the PurchaseQuote reference.
        /// </summary>
        [Mapped]
        [Column("PurchaseQuoteId")]
        public Int32 PurchaseQuoteId
        {
            get { return _PurchaseQuoteId; }
            set {
                if ((_PurchaseQuoteId != value))
                 {
                    this.SendPropertyChanging();
                    _PurchaseQuoteId = value;
                    this.SendPropertyChanged("PurchaseQuoteId");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>
        /// The 255-character limit is an annotation; the setter does not check length.
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("Name")]
        public String Name
        {
            get { return _Name; }
            set {
                if ((_Name != value))
                 {
                    this.SendPropertyChanging();
                    _Name = value;
                    this.SendPropertyChanged("Name");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        [Mapped]
        [Column("ValueLong")]
        public System.Nullable<Int64> ValueLong
        {
            get { return _ValueLong; }
            set {
                // Nullable comparison treats null to null as no change, while null to 0 is a
                // change that raises events.
                if ((_ValueLong != value))
                 {
                    this.SendPropertyChanging();
                    _ValueLong = value;
                    this.SendPropertyChanged("ValueLong");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #region Associations
        
        /// <summary>
        /// Entities pointing at this one copy this key into their foreign key fields through the
        /// navigation setters.
        /// </summary>
        Int32 IEntityServices.RealId { get { return _RecordID; } }
        #endregion

        #region Navigation Properties
        private PPurchaseQuote _PurchaseQuote;
        [Mapped]
        public PPurchaseQuote PurchaseQuote
        {
            // Each read first asks the lazy loader to load the navigation by name, then hands the
            // value to the load invoker; both steps are skipped when unset.
            get { _LazyLoader?.Load(this, "PurchaseQuote"); _LoadInvoker?.Invoke(_PurchaseQuote); return _PurchaseQuote; }
            set
            {
                PPurchaseQuote oldValue = _PurchaseQuote;
                // Only a different reference counts as a change, so re-assigning the same quote
                // does nothing.
                if (!ReferenceEquals(oldValue, value))
                {
                    SendPropertyChanging();
                    if (oldValue != null)
                    {
                        // The field is cleared before Remove so this property no longer refers to
                        // the old quote while its collection is changed.
                        _PurchaseQuote = null;
                        oldValue.PurchaseQuoteProperty.Remove(this);
                    }
                    _PurchaseQuote = value;
                    if (value != null)
                    {
                        value.PurchaseQuoteProperty.Add(this);
                        // The key is stored directly without its own events; a quote with RecordID
                        // 7 gives PurchaseQuoteId 7, and detaching gives 0.
                        _PurchaseQuoteId = ((IEntityServices)value).RealId;
                    }
                    else 
                    {
                        _PurchaseQuoteId = 0;
                    }
                    SendPropertyChanged("PurchaseQuote");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion

        /// <summary>
        /// Only null services are filled, so anything supplied through the constructor survives and
        /// its factory is not called.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null) { _LazyLoader = lazyLoader(); }
            if (_LoadInvoker == null) { _LoadInvoker = loadInvoker(); }
            if (_ForceDetectChanges == null) { _ForceDetectChanges = forceDetectChanges(); }
        }
        
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }
        
        /// <summary>
        /// Silently does nothing when no detector is attached, e.g. before SetServices or after
        /// ClearServices.
        /// </summary>
        void IEntityServices.ForceDetectChanges() { if (_ForceDetectChanges != null) { _ForceDetectChanges.ForceDetectChanges(); } }
        
        /// <summary>
        /// Resets the key without events or change detection.
        /// </summary>
        void IEntityServices.ResetEntityId() { _RecordID = 0;  }

        [field: NonSerialized] protected ILazyLoader _LazyLoader;
        [field: NonSerialized] protected ILoadInvoker _LoadInvoker;
        [field: NonSerialized] protected IForceDetectChanges _ForceDetectChanges;
    }
    
    #endregion
}
