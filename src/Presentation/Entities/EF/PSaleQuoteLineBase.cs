/*
 * Maps one row of the SaleQuoteLine table, and the Type column tells the row kinds apart: the base
 * constructor writes 1, each subclass constructor overwrites it, and the Type setter rejects any
 * different value. When a scalar setter gets a new value, it raises PropertyChanging, stores the
 * value, raises PropertyChanged with the property name and then asks the injected change detector
 * to run. The SaleQuote navigation keeps both sides in step: it moves the line between quotes'
 * SaleQuoteLine collections and copies the quote's RealId into ParentSaleQuoteId. The loader,
 * invoker and change detector come from the second constructor or from SetServices; without them
 * the entity still raises its events but loads nothing and forces no detection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Presentation;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Root of the single-table hierarchy mapped to SaleQuoteLine. The subclasses differ only by
    /// the Type value that each constructor sets.
    /// </summary>
    [Serializable]
    [Table(name: "SaleQuoteLine")]
    public class PSaleQuoteLineBase : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        #region Configuration

        /// <summary>
        /// Holds the discriminators 1 through 12 in a shared static list; this base's constructor
        /// writes 1 and PSaleQuoteLine's writes 5, and both are in the list.
        /// </summary>
        [NonSerialized]
        public static IEnumerable<int> PSaleQuoteLineBase_TypeIds = new List<int>(12) { 1,2,3,4,5,6,7,8,9,10,11,12 };
        #endregion

        #region Private Fields

        /// <summary>
        /// _RecordID and _Type are protected so subclasses can write them directly; PSaleQuoteLine
        /// sets _Type this way, which bypasses the check in the Type setter.
        /// </summary>
        protected int _RecordID;
        private byte[] _ChangeCtr;
        protected int _Type;
        private string _Description;
        
        private int _ParentSaleQuoteId;
        private int _LineNumber;
        
        /// <summary>
        /// The navigation setter reads this field directly, so it skips the lazy load that the
        /// getter performs.
        /// </summary>
        private PSaleQuote _SaleQuote;
        #endregion

        #region Public Constructors

        /// <summary>
        /// Runs before every subclass constructor body, so a PSaleQuoteLine first gets Type 1 here
        /// and then overwrites it with 5.
        /// </summary>
        public PSaleQuoteLineBase()
        {
            _SaleQuote = null;
            _Type = 1;
        }
        
        /// <summary>
        /// Chains to the parameterless constructor so Type is set before the services are stored.
        /// _ForceDetectChanges stays null here, so setters notify listeners but force no change
        /// detection until SetServices supplies a detector.
        /// </summary>
        public PSaleQuoteLineBase(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// --> Property: RecordID
        /// </summary>
        [Mapped]
        [Key]
        [Column(nameof(RecordID))]
        public int RecordID
        {
            get
            {
                return _RecordID;
            }
            set
            {
                // An equal value returns early, so a repeated assignment raises no events and
                // forces no detection; otherwise the order is changing event, store, changed
                // event, then detection.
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
        /// --> Property: ChangeCtr
        /// </summary>
        [Mapped]
        [Timestamp]
        [Column(nameof(ChangeCtr))]
        public byte[] ChangeCtr
        {
            get
            {
                return _ChangeCtr;
            }
            set
            {
                // The != on byte[] compares references, so a new array with the same bytes still
                // counts as a change and raises both events.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// --> Property: Type
        /// </summary>
        [Mapped]
        [Column(nameof(Type))]
        public int Type
        {
            get
            {
                return _Type;
            }
            set
            {
                // Writing the value already held is accepted silently: for a PSaleQuoteLine, Type
                // = 5 does nothing, while Type = 3 throws HuxleyDataException carrying 3. This
                // setter never changes _Type.
                if (_Type != value)
                {
                    throw new HuxleyDataException(ExceptionCodes.InvalidDiscriminatorValue, "Invalid Discriminator Value", new object[] { value });
                }
            }
        }

        /// <summary>
        /// --> Property: Description
        /// </summary>
        [Mapped]
        [StringLength(1000)]
        [Column(nameof(Description))]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                // The 1000-character limit is only declared by StringLength; this setter stores a
                // value of any length, including null.
                if (_Description != value)
                {
                    SendPropertyChanging();
                    _Description = value;
                    SendPropertyChanged("Description");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// --> Property: ParentSaleQuoteId
        /// </summary>
        [Mapped]
        [Column(nameof(ParentSaleQuoteId))]
        public int ParentSaleQuoteId
        {
            get
            {
                return _ParentSaleQuoteId;
            }
            set
            {
                // Setting the id leaves the SaleQuote navigation untouched, so the two may
                // disagree until fixed up.
                if (_ParentSaleQuoteId != value)
                {
                    SendPropertyChanging();
                    _ParentSaleQuoteId = value;
                    SendPropertyChanged("ParentSaleQuoteId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// --> Property: LineNumber
        /// </summary>
        [Mapped]
        [Column(nameof(LineNumber))]
        public int LineNumber
        {
            get
            {
                return _LineNumber;
            }
            set
            {
                if (_LineNumber != value)
                {
                    SendPropertyChanging();
                    _LineNumber = value;
                    SendPropertyChanged("LineNumber");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion

        #region Navigation Properties

        /// <summary>
        /// --> Navigation Property: SaleQuote
        /// </summary>
        [Mapped]
        public PSaleQuote SaleQuote
        {
            get
            {
                // Loads the parent quote on each read when a loader is present, then passes it to
                // the load invoker.
                _LazyLoader?.Load(this, nameof(SaleQuote));
                _LoadInvoker?.Invoke(_SaleQuote);
                return _SaleQuote;

            }
            set
            {
                var currentValue = _SaleQuote;
                // Assigning the quote already held does nothing, so no events fire and the parent
                // id is not recomputed.
                if (currentValue != value)
                {
                    SendPropertyChanging();

                    if (currentValue != null)
                    {
                        // The field is cleared first, so removal from the old quote's
                        // SaleQuoteLine collection cannot re-enter with a stale parent.
                        _SaleQuote = null;
                        currentValue.SaleQuoteLine.Remove(this);                    
                    }

                    _SaleQuote = value;

                    if (value != null)
                    {
                        // The line joins the new quote's collection only after _SaleQuote points
                        // to that quote, so a read of SaleQuote during the add returns the new
                        // parent.
                        value.SaleQuoteLine.Add(this);
                        // The parent id is copied from the quote's RealId at assignment time.
                        _ParentSaleQuoteId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // The id is not nullable, so detaching the quote sets it to 0 rather than
                        // null.
                        _ParentSaleQuoteId = 0;
                    }
                    
                    // Only SaleQuote events fire here; ParentSaleQuoteId changes without events of
                    // its own. For example, moving the line from a quote with RealId 7 to one with
                    // RealId 9 raises SaleQuote events, and ParentSaleQuoteId then reads 9.
                    SendPropertyChanged("SaleQuote");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        #endregion

        #region INotifyPropertyChanging
        
        /// <summary>
        /// The attribute applies to the backing fields, so subscribers are not serialized and a
        /// deserialized line starts with no listeners.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Passes one shared argument object with an empty name, so listeners learn that a change
        /// is coming but not which property it affects.
        /// </summary>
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
        
        #endregion

        #region IEntityServices implementation

        /// <summary>
        /// Returns the stored key as it is; the SaleQuote setter reads this same member on the
        /// quote to fill ParentSaleQuoteId.
        /// </summary>
        int IEntityServices.RealId => _RecordID;

        /// <summary>
        /// Fills only the empty slots and invokes each factory only for its own empty slot, so
        /// services given to the constructor are kept over later ones.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            _LazyLoader = _LazyLoader ?? lazyLoader();
            _LoadInvoker = _LoadInvoker ?? loadInvoker();
            _ForceDetectChanges = _ForceDetectChanges ?? forceDetectChanges();
        }

        /// <summary>
        /// After this call, navigation getters load nothing and setters force no detection, but
        /// change events still fire.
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
        /// Sets the key to 0 directly, raising no events and forcing no detection, unlike the
        /// RecordID setter.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = default;
        }

        #endregion

        #region Unmapped Members

        private static readonly PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// None of the three services is serialized, so after deserialization they stay null until
        /// SetServices runs.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        #endregion
    }
}
