/*
 * Maps one PurchaseQuote table row to an object whose property setters validate values, raise
 * change notifications and ask an injected service to run change detection. Every mapped setter
 * follows one order: skip if unchanged, run its check where it has one, raise PropertyChanging,
 * store, raise PropertyChanged, then call ForceDetectChanges. Five of the reference navigations
 * keep their key field in step and move this quote between the related entities' PurchaseQuote
 * collections; Currency updates only its key. The four child collections are NotifyingHashSets
 * given attach and detach callbacks that set each child's back reference. Loading services arrive
 * through the constructor or SetServices, and after ClearServices getters read only the fields and
 * change detection calls do nothing.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.Utilities.Context;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using VALNEVIK.Huxley.API;


namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// <para>Entity class implementing INotifyPropertyChanged and INotifyPropertyChanging</para>
    /// </summary>
    /// <remarks>
    ///     <para>Lazy Loading is in effect.</para>
    /// </remarks>
    [Serializable]
    [Table("PurchaseQuote")]
    public class PPurchaseQuote : IEFPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices, ICardedObject
    {
        /// <summary>
        /// Shared by every SendPropertyChanging call; the empty name tells listeners only that some
        /// property is about to change, not which one, and one instance serves all calls instead of
        /// a new one per set.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        #region Private backing field properties

        /// <summary>
        /// Backing fields for the mapped columns; the public setters write them only after their
        /// checks pass, while navigation setters and ResetEntityId write some of them directly,
        /// with no notifications.
        /// </summary>
        private int _RecordID;
        private byte[] _ChangeCtr;
        private DateTime _DateOccurred;
        private string _Description;
        private string _Memo;
        private int? _CategoryId;
        private decimal _CachedAmount;
        private decimal _CachedAmountForeign;
        private int? _CardId;
        private string _Address;
        private int? _SessionId;
        private int? _ForeignCurrencyId;
        private string _ForeignCurrencyCode;
        private string _ReferenceForCard;
        private string _Comment;
        private int? _ShippingMethodId;
        private DateTime? _PromisedDate;
        private int? _TermsId;
        private int _DeliveryIntention;
        private int _DeliveryAction;
        private int? _Status;
        private int? _SourceTemplateId;
        private decimal _CachedTaxAmount;
        private decimal _CachedTaxAmountForeign;
        private decimal? _CurrencyExchangeRate;
        private Guid? _UID;
        private DateTime _LastModified;

        /// <summary>
        /// Reference navigations, each paired with the key field its setter keeps in step: _Card
        /// with _CardId, _Category with _CategoryId, _Currency with _ForeignCurrencyId,
        /// _PurchaseQuoteTemplate with _SourceTemplateId, _ShippingMethod with _ShippingMethodId
        /// and _Term with _TermsId.
        /// </summary>
        private PCard _Card;
        private PCategory _Category;
        private PCurrency _Currency;
        private PPurchaseQuoteTemplate _PurchaseQuoteTemplate;
        private PShippingMethod _ShippingMethod;
        private PTerm _Term;

        /// <summary>
        /// Child collections, created in the constructor so they are not null on a new instance;
        /// each collection setter can replace them later.
        /// </summary>
        private ICollection<PPurchaseEvent> _PurchaseEvent;
        private ICollection<PPurchaseOrder> _PurchaseOrder;
        private ICollection<PPurchaseQuoteLineBase> _PurchaseQuoteLine;
        private ICollection<PPurchaseQuoteProperty> _PurchaseQuoteProperty;

        #endregion //Private backing field properties

        #region Private support properties

        /// <summary>
        /// NonSerialized on all three service fields means a deserialized copy starts with none of
        /// them, so it neither lazy-loads nor triggers change detection until SetServices supplies
        /// them.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor used when this class is instantiated 
        /// by Entity Framework.
        /// </summary>
        public PPurchaseQuote()
        {

            #region Collections Setup

            // Each set receives this quote and its attach/detach pair; the attach callback points
            // the child's PurchaseQuote at this quote and the detach callback clears it, and both
            // first raise PropertyChanging on the quote.
            _PurchaseEvent = new NotifyingHashSet<PPurchaseEvent>(this, attach_PurchaseEvent, detach_PurchaseEvent);
            _PurchaseOrder = new NotifyingHashSet<PPurchaseOrder>(this, attach_PurchaseOrder, detach_PurchaseOrder);
            _PurchaseQuoteLine = new NotifyingHashSet<PPurchaseQuoteLineBase>(this, attach_PurchaseQuoteLine, detach_PurchaseQuoteLine);
            _PurchaseQuoteProperty = new NotifyingHashSet<PPurchaseQuoteProperty>(this, attach_PurchaseQuoteProperty, detach_PurchaseQuoteProperty);

            #endregion //Collections Setup

            // Reference fields start out null and their key fields are null by default, so a new
            // quote has no related entities until a setter or the loader fills them.
            _Card = null;
            _Category = null;
            _Currency = null;
            _PurchaseQuoteTemplate = null;
            _ShippingMethod = null;
            _Term = null;
        }
        
        /// <summary>
        /// Constructor used when this class is instantiated with lazy loading services.
        /// </summary>
        public PPurchaseQuote(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            // _ForceDetectChanges is not set here, so ForceDetectChanges calls do nothing until
            // SetServices provides it; chaining to this() makes sure the collections exist before
            // the services are stored.
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion //Constructors

        #region Mapped Properties
        
        /// <summary>Wraps <see cref="_RecordID"></see></summary>
        [Key]
        [Column("RecordID")]
        [Mapped]
    		public int RecordID
        {
            get { return _RecordID; }
            set
            {
                // Comparing first means assigning the current value raises no events and triggers
                // no change detection; the same equal-value short circuit sits at the top of every
                // mapped setter below.
                if (_RecordID != value)
                {
                    // PropertyChanging goes out before the field changes and PropertyChanged
                    // after, so a listener can read the old value in the first and the new one in
                    // the second; ForceDetectChanges runs last so detection sees the stored value.
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>Wraps <see cref="_ChangeCtr"></see></summary>
        [Column("ChangeCtr")]
        [Timestamp]
        [Mapped]
    		public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                // Arrays are compared by reference, so assigning a different array with identical
                // bytes still counts as a change and raises both events.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>Wraps <see cref="_DateOccurred"></see></summary>
        [Column("DateOccurred", TypeName="datetime")]
        [Mapped]
    		public DateTime DateOccurred
        {
            get { return _DateOccurred; }
            set
            {
                if (_DateOccurred != value)
                {
                    // The range check comes before SendPropertyChanging, so a rejected date raises
                    // no events and leaves the old value in place; default(DateTime) lies below
                    // SqlDateTime.MinValue and is rejected, although the field itself starts at
                    // that default.
                    if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
                        throw new HuxleyDataException(ExceptionCodes.ValidationFail, "Invalid Date", value);
                    SendPropertyChanging();
                    _DateOccurred = value;
                    SendPropertyChanged("DateOccurred");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>Wraps <see cref="_Description"></see></summary>
        [Column("Description")]
        [StringLength(255)]
        [Mapped]
    		public string Description
        {
            get { return _Description; }
            set
            {
                // String inequality compares contents, so assigning an equal string built
                // elsewhere is a no-op; the 255 limit is declared by the attribute, and this
                // setter accepts a string of any length.
                if (_Description != value)
                {
                    SendPropertyChanging();
                    _Description = value;
                    SendPropertyChanged("Description");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>Wraps <see cref="_Memo"></see></summary>
        [Column("Memo")]
        [StringLength(255)]
        [Mapped]
    		public string Memo
        {
            get { return _Memo; }
            set
            {
                if (_Memo != value)
                {
                    SendPropertyChanging();
                    _Memo = value;
                    SendPropertyChanged("Memo");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>Wraps <see cref="_CategoryId"></see></summary>
        [Column("CategoryId")]
        [Mapped]
    		public int? CategoryId
        {
            get { return _CategoryId; }
            set
            {
                // Nullable comparison treats null and null as equal and null against any number as
                // different, so clearing an already-null key does nothing; writing this key leaves
                // _Category as it was, and only the Category setter updates both.
                if (_CategoryId != value)
                {
                    SendPropertyChanging();
                    _CategoryId = value;
                    SendPropertyChanged("CategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>Wraps <see cref="_CachedAmount"></see></summary>
        [Column("CachedAmount")]
        [Mapped]
    		public decimal CachedAmount
        {
            get { return _CachedAmount; }
            set
            {
                if (_CachedAmount != value)
                {
                    try
                    {
            			// The converted result is thrown away; the call is made only for the
            			// exception it throws when the value needs more than 13 digits before the
            			// decimal point (precision 19 minus scale 6), so 9999999999999.5 passes
            			// while 10000000000000, with 14 integer digits, fails.
            			SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
            		}
            		catch (Exception e)
            		{
            			// Any failure from the check is rethrown as a ValidationFail
            			// HuxleyDataException carrying the caught exception, before any event is
            			// raised or the field changes.
            			throw new HuxleyDataException(ExceptionCodes.ValidationFail, e);
            		}
                    SendPropertyChanging();
                    _CachedAmount = value;
                    SendPropertyChanged("CachedAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>Wraps <see cref="_CachedAmountForeign"></see></summary>
        [Column("CachedAmountForeign")]
        [Mapped]
    		public decimal CachedAmountForeign
        {
            get { return _CachedAmountForeign; }
            set
            {
                if (_CachedAmountForeign != value)
                {
                    try
                    {
            			// Same 13-integer-digit limit as CachedAmount; the foreign and local
            			// amounts are set independently, and nothing here derives one from the
            			// other or from CurrencyExchangeRate.
            			SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
            		}
            		catch (Exception e)
            		{
            			throw new HuxleyDataException(ExceptionCodes.ValidationFail, e);
            		}
                    SendPropertyChanging();
                    _CachedAmountForeign = value;
                    SendPropertyChanged("CachedAmountForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>Wraps <see cref="_CardId"></see></summary>
        [Column("CardId")]
        [Mapped]
    		public int? CardId
        {
            get { return _CardId; }
            set
            {
                // Writing the key alone leaves _Card untouched; the Card setter is the path that
                // changes both the reference and this key.
                if (_CardId != value)
                {
                    SendPropertyChanging();
                    _CardId = value;
                    SendPropertyChanged("CardId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>Wraps <see cref="_Address"></see></summary>
        [Column("Address")]
        [StringLength(4000)]
        [Mapped]
    		public string Address
        {
            get { return _Address; }
            set
            {
                // Declared length 4000 by the attribute; as with the other strings, the setter
                // accepts any length or null.
                if (_Address != value)
                {
                    SendPropertyChanging();
                    _Address = value;
                    SendPropertyChanged("Address");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>Wraps <see cref="_SessionId"></see></summary>
        [Column("SessionId")]
        [Mapped]
    		public int? SessionId
        {
            get { return _SessionId; }
            set
            {
                // No navigation in this class writes this key, so it changes only through this
                // setter or the loader.
                if (_SessionId != value)
                {
                    SendPropertyChanging();
                    _SessionId = value;
                    SendPropertyChanged("SessionId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>Wraps <see cref="_ForeignCurrencyId"></see></summary>
        [Column("ForeignCurrencyId")]
        [Mapped]
    		public int? ForeignCurrencyId
        {
            get { return _ForeignCurrencyId; }
            set
            {
                // Holds the key of the Currency navigation; setting it here does not change
                // _Currency.
                if (_ForeignCurrencyId != value)
                {
                    SendPropertyChanging();
                    _ForeignCurrencyId = value;
                    SendPropertyChanged("ForeignCurrencyId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>Wraps <see cref="_ForeignCurrencyCode"></see></summary>
        [Column("ForeignCurrencyCode")]
        [StringLength(3)]
        [Mapped]
    		public string ForeignCurrencyCode
        {
            get { return _ForeignCurrencyCode; }
            set
            {
                // Kept apart from ForeignCurrencyId: neither setter updates the other, and the
                // Currency setter writes only the id.
                if (_ForeignCurrencyCode != value)
                {
                    SendPropertyChanging();
                    _ForeignCurrencyCode = value;
                    SendPropertyChanged("ForeignCurrencyCode");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>Wraps <see cref="_ReferenceForCard"></see></summary>
        [Column("ReferenceForCard")]
        [StringLength(255)]
        [Mapped]
    		public string ReferenceForCard
        {
            get { return _ReferenceForCard; }
            set
            {
                if (_ReferenceForCard != value)
                {
                    SendPropertyChanging();
                    _ReferenceForCard = value;
                    SendPropertyChanged("ReferenceForCard");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>Wraps <see cref="_Comment"></see></summary>
        [Column("Comment")]
        [StringLength(2000)]
        [Mapped]
    		public string Comment
        {
            get { return _Comment; }
            set
            {
                if (_Comment != value)
                {
                    SendPropertyChanging();
                    _Comment = value;
                    SendPropertyChanged("Comment");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>Wraps <see cref="_ShippingMethodId"></see></summary>
        [Column("ShippingMethodId")]
        [Mapped]
    		public int? ShippingMethodId
        {
            get { return _ShippingMethodId; }
            set
            {
                // Holds the key of ShippingMethod; the ShippingMethod setter writes the field
                // directly, so that path raises no ShippingMethodId notification.
                if (_ShippingMethodId != value)
                {
                    SendPropertyChanging();
                    _ShippingMethodId = value;
                    SendPropertyChanged("ShippingMethodId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>Wraps <see cref="_PromisedDate"></see></summary>
        [Column("PromisedDate", TypeName="datetime")]
        [Mapped]
    		public DateTime? PromisedDate
        {
            get { return _PromisedDate; }
            set
            {
                if (_PromisedDate != value)
                {
                  // A null promised date skips the range test and is stored as given; only a
                  // non-null value must lie within the SqlDateTime range.
                  if (value != null)
                  {
                      if(value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value)
                        throw new HuxleyDataException(ExceptionCodes.ValidationFail, "Invalid Date", value);
                  }
                    SendPropertyChanging();
                    _PromisedDate = value;
                    SendPropertyChanged("PromisedDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>Wraps <see cref="_TermsId"></see></summary>
        [Column("TermsId")]
        [Mapped]
    		public int? TermsId
        {
            get { return _TermsId; }
            set
            {
                // Holds the key of the Term navigation, whose setter writes _TermsId directly.
                if (_TermsId != value)
                {
                    SendPropertyChanging();
                    _TermsId = value;
                    SendPropertyChanged("TermsId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>Wraps <see cref="_DeliveryIntention"></see></summary>
        [Column("DeliveryIntention")]
        [Mapped]
    		public int DeliveryIntention
        {
            get { return _DeliveryIntention; }
            set
            {
                // Non-nullable, so it starts at 0 and cannot be cleared; any int is accepted, with
                // no range check.
                if (_DeliveryIntention != value)
                {
                    SendPropertyChanging();
                    _DeliveryIntention = value;
                    SendPropertyChanged("DeliveryIntention");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>Wraps <see cref="_DeliveryAction"></see></summary>
        [Column("DeliveryAction")]
        [Mapped]
    		public int DeliveryAction
        {
            get { return _DeliveryAction; }
            set
            {
                if (_DeliveryAction != value)
                {
                    SendPropertyChanging();
                    _DeliveryAction = value;
                    SendPropertyChanged("DeliveryAction");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>Wraps <see cref="_Status"></see></summary>
        [Column("Status")]
        [Mapped]
    		public int? Status
        {
            get { return _Status; }
            set
            {
                // Accepts null or any int; no range or list of allowed values is checked here.
                if (_Status != value)
                {
                    SendPropertyChanging();
                    _Status = value;
                    SendPropertyChanged("Status");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>Wraps <see cref="_SourceTemplateId"></see></summary>
        [Column("SourceTemplateId")]
        [Mapped]
    		public int? SourceTemplateId
        {
            get { return _SourceTemplateId; }
            set
            {
                // Holds the key of PurchaseQuoteTemplate; the names differ, and the
                // PurchaseQuoteTemplate setter writes this field directly.
                if (_SourceTemplateId != value)
                {
                    SendPropertyChanging();
                    _SourceTemplateId = value;
                    SendPropertyChanged("SourceTemplateId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>Wraps <see cref="_CachedTaxAmount"></see></summary>
        [Column("CachedTaxAmount")]
        [Mapped]
    		public decimal CachedTaxAmount
        {
            get { return _CachedTaxAmount; }
            set
            {
                if (_CachedTaxAmount != value)
                {
                    try
                    {
            			// Same 13-integer-digit limit as the other cached amounts.
            			SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
            		}
            		catch (Exception e)
            		{
            			throw new HuxleyDataException(ExceptionCodes.ValidationFail, e);
            		}
                    SendPropertyChanging();
                    _CachedTaxAmount = value;
                    SendPropertyChanged("CachedTaxAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>Wraps <see cref="_CachedTaxAmountForeign"></see></summary>
        [Column("CachedTaxAmountForeign")]
        [Mapped]
    		public decimal CachedTaxAmountForeign
        {
            get { return _CachedTaxAmountForeign; }
            set
            {
                if (_CachedTaxAmountForeign != value)
                {
                    try
                    {
            			SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
            		}
            		catch (Exception e)
            		{
            			throw new HuxleyDataException(ExceptionCodes.ValidationFail, e);
            		}
                    SendPropertyChanging();
                    _CachedTaxAmountForeign = value;
                    SendPropertyChanged("CachedTaxAmountForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>Wraps <see cref="_CurrencyExchangeRate"></see></summary>
        [Column("CurrencyExchangeRate")]
        [Mapped]
    		public decimal? CurrencyExchangeRate
        {
            get { return _CurrencyExchangeRate; }
            set
            {
                if (_CurrencyExchangeRate != value)
                {
                    // A null rate skips the check; a non-null rate may have at most 11 digits
                    // before the decimal point (precision 19, scale 8), so 12345678901.5 passes
                    // but 123456789012 fails.
                    if (value != null)
                    {
                    	try
                        {
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 8);
                        }
                        catch (Exception e)
                        {
                            throw new HuxleyDataException(ExceptionCodes.ValidationFail, e);
                        }
                    }
                    SendPropertyChanging();
                    _CurrencyExchangeRate = value;
                    SendPropertyChanged("CurrencyExchangeRate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>Wraps <see cref="_UID"></see></summary>
        [Column("UID")]
        [Mapped]
    		public Guid? UID
        {
            get { return _UID; }
            set
            {
                // Nullable Guid compared by value; no format or uniqueness check happens here.
                if (_UID != value)
                {
                    SendPropertyChanging();
                    _UID = value;
                    SendPropertyChanged("UID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
        
        /// <summary>Wraps <see cref="_LastModified"></see></summary>
        [Column("LastModified", TypeName="datetime")]
        [Mapped]
    		public DateTime LastModified
        {
            get { return _LastModified; }
            set
            {
                if (_LastModified != value)
                {
                    // Same range rule as DateOccurred; the value is whatever a caller sets, as
                    // nothing in this class stamps it.
                    if (value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
                        throw new HuxleyDataException(ExceptionCodes.ValidationFail, "Invalid Date", value);
                    SendPropertyChanging();
                    _LastModified = value;
                    SendPropertyChanged("LastModified");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion //Mapped Properties

        #region Navigation Properties

        [Mapped]
        public PCard Card
        {
            get
            {
                // Load runs on every read; EF Core's lazy loader queries only when the navigation
                // is not yet loaded, and that test lives in the loader, not here.
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "Card");
                if(_LoadInvoker != null)
                {
                    // The invoker receives the field after loading, which may still be null when
                    // the quote has no card.
                    _LoadInvoker.Invoke(_Card);
                }
                return _Card;
            }
            set
            {
                // Reference identity, not equality, decides whether anything happens, so
                // reassigning the same card object is a no-op with no events.
                if (!object.ReferenceEquals(_Card, value))
                { 
                    SendPropertyChanging();
                    var previousValue = _Card;

                    if (previousValue != null)
                    {
                        // The field is cleared before this quote is removed from the old card's
                        // collection, so if that removal leads back into this setter with null,
                        // the ReferenceEquals check ends the call at once instead of repeating the
                        // removal.
                        _Card = null;
                        previousValue.PurchaseQuote.Remove(this);
                    }

                    // The new card is stored before this quote is added to its collection, so any
                    // call back into this setter with the same card is likewise a no-op.
                    _Card = value;

                    if (value != null)
                    {
                        value.PurchaseQuote.Add(this);
                        // The key is copied from the card's RealId at this moment and written
                        // straight to the field, so no CardId notification fires and a later
                        // change to the card's key is not carried over.
                        _CardId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the reference also clears the key, so Card and CardId become
                        // null together.
                        _CardId = default(int?);
                    }

                    // PropertyChanged for Card fires only after both collections and the key field
                    // are updated.
                    SendPropertyChanged("Card");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PCategory Category
        {
            get
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "Category");
                if(_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_Category);
                }
                return _Category;
            }
            set
            {
                // Same steps as Card: clear the field, leave the old category's collection, store,
                // join the new one, then copy the key into _CategoryId.
                if (!object.ReferenceEquals(_Category, value))
                { 
                    SendPropertyChanging();
                    var previousValue = _Category;

                    if (previousValue != null)
                    {
                        _Category = null;
                        previousValue.PurchaseQuote.Remove(this);
                    }

                    _Category = value;

                    if (value != null)
                    {
                        value.PurchaseQuote.Add(this);
                        _CategoryId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _CategoryId = default(int?);
                    }

                    SendPropertyChanged("Category");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PCurrency Currency
        {
            get
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "Currency");
                if(_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_Currency);
                }
                return _Currency;
            }
            set
            {
                if (!object.ReferenceEquals(_Currency, value))
                { 
                    SendPropertyChanging();
                    // Unlike the other references, no reverse collection is updated, and
                    // PropertyChanged fires before the key field is written, so a listener reading
                    // ForeignCurrencyId during that event still sees the old key.
                    _Currency = value;
                    SendPropertyChanged("Currency");
                    if (value != null)
                    {
                        // Only _ForeignCurrencyId receives the currency's key; ForeignCurrencyCode
                        // keeps whatever it held.
                        _ForeignCurrencyId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _ForeignCurrencyId = default(int?);
                    }
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PPurchaseQuoteTemplate PurchaseQuoteTemplate
        {
            get
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "PurchaseQuoteTemplate");
                if(_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_PurchaseQuoteTemplate);
                }
                return _PurchaseQuoteTemplate;
            }
            set
            {
                // Same steps as Card, moving this quote between templates' PurchaseQuote
                // collections.
                if (!object.ReferenceEquals(_PurchaseQuoteTemplate, value))
                { 
                    SendPropertyChanging();
                    var previousValue = _PurchaseQuoteTemplate;

                    if (previousValue != null)
                    {
                        _PurchaseQuoteTemplate = null;
                        previousValue.PurchaseQuote.Remove(this);
                    }

                    _PurchaseQuoteTemplate = value;

                    if (value != null)
                    {
                        value.PurchaseQuote.Add(this);
                        // The template's RealId lands in _SourceTemplateId, the field behind
                        // SourceTemplateId.
                        _SourceTemplateId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _SourceTemplateId = default(int?);
                    }

                    SendPropertyChanged("PurchaseQuoteTemplate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PShippingMethod ShippingMethod
        {
            get
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "ShippingMethod");
                if(_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_ShippingMethod);
                }
                return _ShippingMethod;
            }
            set
            {
                // Same steps as Card, with the shipping method's collection as the reverse side.
                if (!object.ReferenceEquals(_ShippingMethod, value))
                { 
                    SendPropertyChanging();
                    var previousValue = _ShippingMethod;

                    if (previousValue != null)
                    {
                        _ShippingMethod = null;
                        previousValue.PurchaseQuote.Remove(this);
                    }

                    _ShippingMethod = value;

                    if (value != null)
                    {
                        value.PurchaseQuote.Add(this);
                        // Key written directly, so no ShippingMethodId notification fires on this
                        // path.
                        _ShippingMethodId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _ShippingMethodId = default(int?);
                    }

                    SendPropertyChanged("ShippingMethod");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PTerm Term
        {
            get
            {
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "Term");
                if(_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_Term);
                }
                return _Term;
            }
            set
            {
                // Same steps as Card, with the term's collection as the reverse side.
                if (!object.ReferenceEquals(_Term, value))
                { 
                    SendPropertyChanging();
                    var previousValue = _Term;

                    if (previousValue != null)
                    {
                        _Term = null;
                        previousValue.PurchaseQuote.Remove(this);
                    }

                    _Term = value;

                    if (value != null)
                    {
                        value.PurchaseQuote.Add(this);
                        // The term's key goes into _TermsId, the field behind TermsId.
                        _TermsId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _TermsId = default(int?);
                    }

                    SendPropertyChanged("Term");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


        /// <summary>
        /// Raises PropertyChanging on this quote before pointing the event at it; no
        /// PropertyChanged on the quote follows from this method.
        /// </summary>
        void attach_PurchaseEvent(PPurchaseEvent entity)
        {
            SendPropertyChanging();
            entity.PurchaseQuote = this; }

        /// <summary>
        /// Clears the event's back reference, again announcing the change on this quote first.
        /// </summary>
        void detach_PurchaseEvent(PPurchaseEvent entity)
        {
            SendPropertyChanging();
            entity.PurchaseQuote = null; }
            
        [Mapped]
        public ICollection<PPurchaseEvent> PurchaseEvent
        {
            get 
            {
                // With services present the collection is lazy-loaded and then handed to the
                // invoker; without them the set is returned as it is, which for a new quote is the
                // empty set made in the constructor.
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "PurchaseEvent");
                if(_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_PurchaseEvent);
                }
            
                return _PurchaseEvent;
            }
            set
            {
                // The replacement is stored as given; only a NotifyingHashSet is tied to this
                // quote through InjectEntityServices, and a collection swap raises neither
                // PropertyChanging nor PropertyChanged.
                _PurchaseEvent = value;
                if (value is NotifyingHashSet<PPurchaseEvent>)
                    ((NotifyingHashSet<PPurchaseEvent>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Same pattern as attach_PurchaseEvent, pointing an order's PurchaseQuote at this quote.
        /// </summary>
        void attach_PurchaseOrder(PPurchaseOrder entity)
        {
            SendPropertyChanging();
            entity.PurchaseQuote = this; }

        /// <summary>
        /// Clears the order's back reference after announcing the change on this quote.
        /// </summary>
        void detach_PurchaseOrder(PPurchaseOrder entity)
        {
            SendPropertyChanging();
            entity.PurchaseQuote = null; }
            
        [Mapped]
        public ICollection<PPurchaseOrder> PurchaseOrder
        {
            get 
            {
                // Same load-then-invoke sequence as PurchaseEvent.
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "PurchaseOrder");
                if(_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_PurchaseOrder);
                }
            
                return _PurchaseOrder;
            }
            set
            {
                // Any other ICollection implementation is kept without InjectEntityServices, so it
                // gets no link back to this quote.
                _PurchaseOrder = value;
                if (value is NotifyingHashSet<PPurchaseOrder>)
                    ((NotifyingHashSet<PPurchaseOrder>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Lines are typed by their base class, so any derived line type can be attached through
        /// this callback.
        /// </summary>
        void attach_PurchaseQuoteLine(PPurchaseQuoteLineBase entity)
        {
            SendPropertyChanging();
            entity.PurchaseQuote = this; }

        /// <summary>
        /// Clears a line's back reference after announcing the change on this quote.
        /// </summary>
        void detach_PurchaseQuoteLine(PPurchaseQuoteLineBase entity)
        {
            SendPropertyChanging();
            entity.PurchaseQuote = null; }
            
        [Mapped]
        public ICollection<PPurchaseQuoteLineBase> PurchaseQuoteLine
        {
            get 
            {
                // Same load-then-invoke sequence as the other collections.
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "PurchaseQuoteLine");
                if(_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_PurchaseQuoteLine);
                }
            
                return _PurchaseQuoteLine;
            }
            set
            {
                // Only a NotifyingHashSet of lines receives this quote's services;
                // ForceDetectChanges still runs whatever the type is.
                _PurchaseQuoteLine = value;
                if (value is NotifyingHashSet<PPurchaseQuoteLineBase>)
                    ((NotifyingHashSet<PPurchaseQuoteLineBase>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Same pattern as the other attach callbacks, for property rows.
        /// </summary>
        void attach_PurchaseQuoteProperty(PPurchaseQuoteProperty entity)
        {
            SendPropertyChanging();
            entity.PurchaseQuote = this; }

        /// <summary>
        /// Clears a property row's back reference after announcing the change on this quote.
        /// </summary>
        void detach_PurchaseQuoteProperty(PPurchaseQuoteProperty entity)
        {
            SendPropertyChanging();
            entity.PurchaseQuote = null; }
            
        [Mapped]
        public ICollection<PPurchaseQuoteProperty> PurchaseQuoteProperty
        {
            get 
            {
                // Same load-then-invoke sequence as the other collections.
                if (_LazyLoader != null)
                    _LazyLoader.Load(this, "PurchaseQuoteProperty");
                if(_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke(_PurchaseQuoteProperty);
                }
            
                return _PurchaseQuoteProperty;
            }
            set
            {
                // Stored as given, with services injected only into a NotifyingHashSet.
                _PurchaseQuoteProperty = value;
                if (value is NotifyingHashSet<PPurchaseQuoteProperty>)
                    ((NotifyingHashSet<PPurchaseQuoteProperty>)value).InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        #endregion //Navigations Properties

        #region INotify Support
        /// <summary>
        /// Notification event triggered when a property value is about to change.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Notification event triggered when property value has changed.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Invokes the <seealso cref="PropertyChanging"/> event
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // Listeners receive the shared empty-name args, so this event alone does not say which
            // property is changing.
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Invokes the <see cref="PropertyChanged"/> event
        /// </summary>
        /// <param name="propertyName">The name of the property which has changed</param>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                // A new args object carries the specific property name, unlike the changing event.
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion //INotify Support

        #region IEntityServices members

        /// <summary>
        /// Returns the raw key field; the navigation setters here read RealId from the related
        /// entity in the same way to fill their key fields, so a new quote reports 0 until its key
        /// is set.
        /// </summary>
        int IEntityServices.RealId
        {
            get { return _RecordID; }
        }

        /// <summary>
        /// Each factory runs only while its service is still null, so services already in place,
        /// such as those from the constructor, are kept and their factories never invoked.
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
        /// After this, getters return fields without loading and ForceDetectChanges does nothing;
        /// since all three fields are null again, a later SetServices call fills every one of them.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Does nothing without a service, so setters still work on an entity that has no services.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Writes 0 straight to the field, skipping the RecordID setter, so no events fire and no
        /// change detection runs.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = default(int);
        }

        #endregion //IEntityServices members
    }
}
