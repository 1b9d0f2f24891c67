/*
 * Maps one row of the SaleQuote table to an observable Entity Framework Core entity that keeps
 * foreign-key fields and navigation references in step. Each scalar setter skips unchanged values
 * and may range-check the new one. It then raises PropertyChanging, stores the value, raises
 * PropertyChanged and asks the injected change-detection service to rescan. Reference setters also
 * move this quote between the related entities' inverse collections and copy the related entity's
 * RealId into the matching key field. Collection-valued navigations are NotifyingHashSet instances
 * whose attach and detach callbacks point each child's SaleQuote reference back here. Lazy loading
 * and change detection only happen after services are supplied through the constructor or through
 * IEntityServices.SetServices.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using VALNEVIK.Huxley.Utilities.Context;
    using VALNEVIK.Huxley.API;
    using Microsoft.EntityFrameworkCore.Infrastructure;

    /// <summary>
    /// Marked serializable, but the three service fields and both event fields are excluded from
    /// serialization. A deserialized copy therefore has no lazy loading, no change detection and no
    /// subscribers until SetServices is called again.
    /// </summary>
    [System.Serializable]
    [System.ComponentModel.DataAnnotations.Schema.Table("SaleQuote")]
    public class PSaleQuote : IEFPresentationEntity, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged, VALNEVIK.Huxley.Utilities.Context.IEntityServices, ICardedObject
    {
        /// <summary>
        /// Every property passes the same shared argument object with an empty property name.
        /// Changing subscribers can learn that something on this quote is about to change, but not
        /// which property.
        /// </summary>
        protected virtual void SendPropertyChanging ()
        {
            // The handler is copied to a local first, so a subscriber removed between the null
            // test and the call cannot cause a null invocation.
            System.ComponentModel.PropertyChangingEventHandler propertyChanging = this.PropertyChanging;
            if (propertyChanging != null)
            {
                // Attach and detach callbacks for the child collections also raise this event, so
                // a collection change looks like a property change on the quote.
                propertyChanging (this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Unlike the changing event, a new argument object carrying the actual property name is
        /// built for each notification.
        /// </summary>
        protected virtual void SendPropertyChanged (string propertyName)
        {
            // The handler is copied to a local for the same reason as in SendPropertyChanging.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged (this, new System.ComponentModel.PropertyChangedEventArgs (propertyName));
            }
        }

        /// <summary>
        /// Primary key backing field. IEntityServices.ResetEntityId writes it directly to zero,
        /// bypassing the setter's notifications.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Row-version bytes used as the optimistic concurrency token. The setter compares array
        /// references, not contents, so assigning a new array with equal bytes still counts as a
        /// change.
        /// </summary>
        private byte[] _ChangeCtr;
        private System.DateTime _DateOccurred;
        private string _Description;
        private string _Memo;
        private int? _CategoryId;
        /// <summary>
        /// The four cached money fields are checked in their setters against SQL decimal precision
        /// 19, scale 6.
        /// </summary>
        private decimal _CachedAmount;
        private decimal _CachedAmountForeign;
        private int? _CardId;
        private string _Address;
        private int? _DeliveryIntention;
        private int _DeliveryAction;
        private int? _ForeignCurrencyId;
        private string _ForeignCurrencyCode;
        private string _ReferenceForCard;
        private int? _SalesPersonId;
        private string _Comment;
        private int? _ShippingMethodId;
        private System.DateTime? _PromisedDate;
        private int? _ReferralSourceId;
        private int? _TermsId;
        private int _Status;
        private int? _SourceTemplateId;
        private decimal _CachedTaxAmount;
        private decimal _CachedTaxAmountForeign;
        /// <summary>
        /// Checked against precision 19, scale 8 when not null, which leaves 11 integer digits
        /// instead of the 13 allowed for the amounts.
        /// </summary>
        private decimal? _CurrencyExchangeRate;
        private int? _ActivitySlipTransactionId;
        /// <summary>
        /// Nullable; the setter does no generation or validation, so any Guid or null is stored as
        /// given.
        /// </summary>
        private System.Guid? _UID;
        private System.DateTime _LastModified;
        private string _DeclinedReason;
        private int _PreviousStatus;

        /// <summary>
        /// Navigation backing fields start null. Their setters keep the matching nullable key field
        /// (for example _ActivitySlipTransactionId) equal to the related entity's RealId.
        /// </summary>
        private PActivitySlipTransaction _ActivitySlipTransaction;

        private PCard _Card;

        /// <summary>
        /// A second PCard reference, separate from _Card. Its inverse collection on PCard is
        /// SaleQuote_Card1 rather than SaleQuote.
        /// </summary>
        private PCard _SalesPerson;

        private PCategory _Category;

        /// <summary>
        /// Paired with _ForeignCurrencyId, not with a field named after Currency. Its setter
        /// touches no collection on PCurrency.
        /// </summary>
        private PCurrency _Currency;

        private PReferralSource _ReferralSource;

        private PSaleQuoteTemplate _SaleQuoteTemplate;

        private PShippingMethod _ShippingMethod;

        private PTerm _Term;

        /// <summary>
        /// Each of the four collections is created in the parameterless constructor with this
        /// quote's attach and detach callbacks. A replacement set through the property keeps those
        /// callbacks only if it is itself a NotifyingHashSet.
        /// </summary>
        private System.Collections.Generic.ICollection<PSaleEvent> _SaleEvent;

        private System.Collections.Generic.ICollection<PSaleOrder> _SaleOrder;

        private System.Collections.Generic.ICollection<PSaleQuoteLineBase> _SaleQuoteLine;

        private System.Collections.Generic.ICollection<PSaleQuoteProperty> _SaleQuoteProperty;

        /// <summary>
        /// Static and shared by all instances, so subscribers must not rely on its identity or
        /// mutate it.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs (string.Empty);
        /// <summary>
        /// These three are filled by the two-argument constructor or by SetServices, and nulled by
        /// ClearServices. While null, getters skip loading and setters skip forced change
        /// detection.
        /// </summary>
        [System.NonSerialized]
        protected ILazyLoader _LazyLoader;
        [System.NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [System.NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Used when a quote is created in code. All navigations start null and all collections
        /// start empty, and no services are present yet, so nothing is lazily loaded until
        /// SetServices runs.
        /// </summary>
        public PSaleQuote ()
        {
            _ActivitySlipTransaction = default(PActivitySlipTransaction);
            _Card = default(PCard);
            _SalesPerson = default(PCard);
            _Category = default(PCategory);
            _Currency = default(PCurrency);
            _ReferralSource = default(PReferralSource);
            _SaleQuoteTemplate = default(PSaleQuoteTemplate);
            _ShippingMethod = default(PShippingMethod);
            _Term = default(PTerm);
            // Passing this and the two callbacks means adding a PSaleEvent to the set runs
            // attach_SaleEvent and removing one runs detach_SaleEvent.
            _SaleEvent = new NotifyingHashSet<PSaleEvent> (this, attach_SaleEvent, detach_SaleEvent);
            _SaleOrder = new NotifyingHashSet<PSaleOrder> (this, attach_SaleOrder, detach_SaleOrder);
            _SaleQuoteLine = new NotifyingHashSet<PSaleQuoteLineBase> (this, attach_SaleQuoteLine, detach_SaleQuoteLine);
            _SaleQuoteProperty = new NotifyingHashSet<PSaleQuoteProperty> (this, attach_SaleQuoteProperty, detach_SaleQuoteProperty);
        }

        /// <summary>
        /// EF Core can bind an ILazyLoader parameter of an entity constructor when it materializes
        /// rows. Chaining to this() ensures the collections exist before the services are stored.
        /// </summary>
        public PSaleQuote (ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this ()
        {
            // _ForceDetectChanges is not set here; it only arrives through SetServices, which
            // keeps these two values because they are already non-null.
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// Key column. Setting it raises both events and forces change detection like any other
        /// scalar; its value is also what RealId hands to other entities' key fields.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Key]
        [System.ComponentModel.DataAnnotations.Schema.Column("RecordID")]
        public int RecordID
        {
            get
            {
                return _RecordID;
            }
            set
            {
                if (this._RecordID != value)
                {
                    this.SendPropertyChanging ();
                    this._RecordID = value;
                    this.SendPropertyChanged ("RecordID");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        /// <summary>
        /// The Timestamp attribute makes EF Core treat this as a store-generated concurrency token,
        /// checked on update and delete.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Timestamp]
        [System.ComponentModel.DataAnnotations.Schema.Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get
            {
                return _ChangeCtr;
            }
            set
            {
                // For byte arrays this inequality is a reference comparison: the same array
                // instance is ignored, while any other instance, even with equal contents,
                // proceeds.
                if (this._ChangeCtr != value)
                {
                    this.SendPropertyChanging ();
                    this._ChangeCtr = value;
                    this.SendPropertyChanged ("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        /// <summary>
        /// The datetime column type has a narrower range than System.DateTime, which is why the
        /// setter validates before storing.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("DateOccurred", TypeName = "datetime")]
        public System.DateTime DateOccurred
        {
            get
            {
                return _DateOccurred;
            }
            set
            {
                if (this._DateOccurred != value)
                {
                    // Rejects values outside SqlDateTime's range before any event is raised, so a
                    // failed assignment leaves the field and subscribers untouched. For example,
                    // default(DateTime) lies below SqlDateTime.MinValue and throws.
                    if (value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                    {
                        throw new HuxleyDataException (ExceptionCodes.InvalidDataFromReport, "Invalid Date", new object[] { value });
                    }
                    this.SendPropertyChanging ();
                    this._DateOccurred = value;
                    this.SendPropertyChanged ("DateOccurred");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        /// <summary>
        /// StringLength is metadata for EF and validators only; this setter stores strings of any
        /// length, including null and empty.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        [System.ComponentModel.DataAnnotations.Schema.Column("Description")]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                // String inequality compares contents, so assigning an equal string from another
                // instance raises no events.
                if (this._Description != value)
                {
                    this.SendPropertyChanging ();
                    this._Description = value;
                    this.SendPropertyChanged ("Description");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        [Mapped]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        [System.ComponentModel.DataAnnotations.Schema.Column("Memo")]
        public string Memo
        {
            get
            {
                return _Memo;
            }
            set
            {
                if (this._Memo != value)
                {
                    this.SendPropertyChanging ();
                    this._Memo = value;
                    this.SendPropertyChanged ("Memo");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        /// <summary>
        /// Assigning this directly changes only the key. The Category navigation and PCategory's
        /// SaleQuote collection are not updated by this setter.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("CategoryId")]
        public int? CategoryId
        {
            get
            {
                return _CategoryId;
            }
            set
            {
                if (this._CategoryId != value)
                {
                    this.SendPropertyChanging ();
                    this._CategoryId = value;
                    this.SendPropertyChanged ("CategoryId");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        /// <summary>
        /// Unlike the date properties, the old and new values are compared first, so re-assigning
        /// the current amount skips the precision check entirely.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("CachedAmount")]
        public decimal CachedAmount
        {
            get
            {
                return _CachedAmount;
            }
            set
            {
                if (this._CachedAmount != value)
                {
                    try
                    {
                        // The converted result is thrown away; the call serves only as a test that
                        // the value fits precision 19 and scale 6. An integer part of more than 13
                        // digits, such as 12345678901234m, makes it throw.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale (new System.Data.SqlTypes.SqlDecimal (value), 19, 6);
                    }
                    catch (System.Exception e)
                    {
                        // Any failure from the test is wrapped with code InvalidDataFromReport and
                        // the original exception as the inner one. Nothing has been stored or
                        // announced at this point.
                        throw new HuxleyDataException (ExceptionCodes.InvalidDataFromReport, e);
                    }
                    // The stored value is the original decimal, not the converted SqlDecimal, so
                    // it keeps whatever scale the caller supplied.
                    this.SendPropertyChanging ();
                    this._CachedAmount = value;
                    this.SendPropertyChanged ("CachedAmount");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("CachedAmountForeign")]
        public decimal CachedAmountForeign
        {
            get
            {
                return _CachedAmountForeign;
            }
            set
            {
                if (this._CachedAmountForeign != value)
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale (new System.Data.SqlTypes.SqlDecimal (value), 19, 6);
                    }
                    catch (System.Exception e)
                    {
                        throw new HuxleyDataException (ExceptionCodes.InvalidDataFromReport, e);
                    }
                    this.SendPropertyChanging ();
                    this._CachedAmountForeign = value;
                    this.SendPropertyChanged ("CachedAmountForeign");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        /// <summary>
        /// Set directly, this changes only the key. Assigning the Card navigation instead also
        /// rewrites this field without raising a CardId notification.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("CardId")]
        public int? CardId
        {
            get
            {
                return _CardId;
            }
            set
            {
                if (this._CardId != value)
                {
                    this.SendPropertyChanging ();
                    this._CardId = value;
                    this.SendPropertyChanged ("CardId");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        /// <summary>
        /// The largest declared text limit in this entity; still not enforced by the setter.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.StringLength(4000)]
        [System.ComponentModel.DataAnnotations.Schema.Column("Address")]
        public string Address
        {
            get
            {
                return _Address;
            }
            set
            {
                if (this._Address != value)
                {
                    this.SendPropertyChanging ();
                    this._Address = value;
                    this.SendPropertyChanged ("Address");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        /// <summary>
        /// Nullable, unlike DeliveryAction, so it can be cleared. No range of allowed values is
        /// checked here.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("DeliveryIntention")]
        public int? DeliveryIntention
        {
            get
            {
                return _DeliveryIntention;
            }
            set
            {
                if (this._DeliveryIntention != value)
                {
                    this.SendPropertyChanging ();
                    this._DeliveryIntention = value;
                    this.SendPropertyChanged ("DeliveryIntention");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("DeliveryAction")]
        public int DeliveryAction
        {
            get
            {
                return _DeliveryAction;
            }
            set
            {
                if (this._DeliveryAction != value)
                {
                    this.SendPropertyChanging ();
                    this._DeliveryAction = value;
                    this.SendPropertyChanged ("DeliveryAction");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        /// <summary>
        /// Also written by the Currency setter, which bypasses this setter and so raises no
        /// ForeignCurrencyId events.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("ForeignCurrencyId")]
        public int? ForeignCurrencyId
        {
            get
            {
                return _ForeignCurrencyId;
            }
            set
            {
                if (this._ForeignCurrencyId != value)
                {
                    this.SendPropertyChanging ();
                    this._ForeignCurrencyId = value;
                    this.SendPropertyChanged ("ForeignCurrencyId");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        /// <summary>
        /// Declared with a three-character limit, checked only by EF or validators, not here.
        /// Nothing in this setter ties it to ForeignCurrencyId or Currency.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.StringLength(3)]
        [System.ComponentModel.DataAnnotations.Schema.Column("ForeignCurrencyCode")]
        public string ForeignCurrencyCode
        {
            get
            {
                return _ForeignCurrencyCode;
            }
            set
            {
                if (this._ForeignCurrencyCode != value)
                {
                    this.SendPropertyChanging ();
                    this._ForeignCurrencyCode = value;
                    this.SendPropertyChanged ("ForeignCurrencyCode");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        [Mapped]
        [System.ComponentModel.DataAnnotations.StringLength(255)]
        [System.ComponentModel.DataAnnotations.Schema.Column("ReferenceForCard")]
        public string ReferenceForCard
        {
            get
            {
                return _ReferenceForCard;
            }
            set
            {
                if (this._ReferenceForCard != value)
                {
                    this.SendPropertyChanging ();
                    this._ReferenceForCard = value;
                    this.SendPropertyChanged ("ReferenceForCard");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        /// <summary>
        /// Key field for the SalesPerson navigation. It is a PCard id, the same entity type as
        /// CardId, but a different relationship.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("SalesPersonId")]
        public int? SalesPersonId
        {
            get
            {
                return _SalesPersonId;
            }
            set
            {
                if (this._SalesPersonId != value)
                {
                    this.SendPropertyChanging ();
                    this._SalesPersonId = value;
                    this.SendPropertyChanged ("SalesPersonId");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        [Mapped]
        [System.ComponentModel.DataAnnotations.StringLength(2000)]
        [System.ComponentModel.DataAnnotations.Schema.Column("Comment")]
        public string Comment
        {
            get
            {
                return _Comment;
            }
            set
            {
                if (this._Comment != value)
                {
                    this.SendPropertyChanging ();
                    this._Comment = value;
                    this.SendPropertyChanged ("Comment");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("ShippingMethodId")]
        public int? ShippingMethodId
        {
            get
            {
                return _ShippingMethodId;
            }
            set
            {
                if (this._ShippingMethodId != value)
                {
                    this.SendPropertyChanging ();
                    this._ShippingMethodId = value;
                    this.SendPropertyChanged ("ShippingMethodId");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        /// <summary>
        /// Same SQL datetime range rule as DateOccurred, except that null is allowed and skips the
        /// check.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("PromisedDate", TypeName = "datetime")]
        public System.DateTime? PromisedDate
        {
            get
            {
                return _PromisedDate;
            }
            set
            {
                if (this._PromisedDate != value)
                {
                    // The HasValue test lets the date be cleared to null; lifted comparisons alone
                    // would also be false for null, so the test makes that case explicit.
                    if (value.HasValue && (value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue))
                    {
                        throw new HuxleyDataException (ExceptionCodes.InvalidDataFromReport, "Invalid Date", new object[] { value });
                    }
                    this.SendPropertyChanging ();
                    this._PromisedDate = value;
                    this.SendPropertyChanged ("PromisedDate");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("ReferralSourceId")]
        public int? ReferralSourceId
        {
            get
            {
                return _ReferralSourceId;
            }
            set
            {
                if (this._ReferralSourceId != value)
                {
                    this.SendPropertyChanging ();
                    this._ReferralSourceId = value;
                    this.SendPropertyChanged ("ReferralSourceId");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("TermsId")]
        public int? TermsId
        {
            get
            {
                return _TermsId;
            }
            set
            {
                if (this._TermsId != value)
                {
                    this.SendPropertyChanging ();
                    this._TermsId = value;
                    this.SendPropertyChanged ("TermsId");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        /// <summary>
        /// Plain integer with no range check. PreviousStatus is a separate column, and this setter
        /// does not copy the old status into it.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("Status")]
        public int Status
        {
            get
            {
                return _Status;
            }
            set
            {
                if (this._Status != value)
                {
                    this.SendPropertyChanging ();
                    this._Status = value;
                    this.SendPropertyChanged ("Status");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("SourceTemplateId")]
        public int? SourceTemplateId
        {
            get
            {
                return _SourceTemplateId;
            }
            set
            {
                if (this._SourceTemplateId != value)
                {
                    this.SendPropertyChanging ();
                    this._SourceTemplateId = value;
                    this.SendPropertyChanged ("SourceTemplateId");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        /// <summary>
        /// Same precision 19, scale 6 test as CachedAmount, performed only when the value actually
        /// changes.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("CachedTaxAmount")]
        public decimal CachedTaxAmount
        {
            get
            {
                return _CachedTaxAmount;
            }
            set
            {
                if (this._CachedTaxAmount != value)
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale (new System.Data.SqlTypes.SqlDecimal (value), 19, 6);
                    }
                    catch (System.Exception e)
                    {
                        throw new HuxleyDataException (ExceptionCodes.InvalidDataFromReport, e);
                    }
                    this.SendPropertyChanging ();
                    this._CachedTaxAmount = value;
                    this.SendPropertyChanged ("CachedTaxAmount");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("CachedTaxAmountForeign")]
        public decimal CachedTaxAmountForeign
        {
            get
            {
                return _CachedTaxAmountForeign;
            }
            set
            {
                if (this._CachedTaxAmountForeign != value)
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale (new System.Data.SqlTypes.SqlDecimal (value), 19, 6);
                    }
                    catch (System.Exception e)
                    {
                        throw new HuxleyDataException (ExceptionCodes.InvalidDataFromReport, e);
                    }
                    this.SendPropertyChanging ();
                    this._CachedTaxAmountForeign = value;
                    this.SendPropertyChanged ("CachedTaxAmountForeign");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        /// <summary>
        /// The exchange rate allows null and a higher scale than the amounts.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("CurrencyExchangeRate")]
        public decimal? CurrencyExchangeRate
        {
            get
            {
                return _CurrencyExchangeRate;
            }
            set
            {
                if (this._CurrencyExchangeRate != value)
                {
                    // A null rate skips the precision test and is stored directly.
                    if (value.HasValue)
                    {
                        try
                        {
                            // Precision 19 with scale 8 leaves 11 integer digits; for example
                            // 123456789012m (12 digits) fails, while 12345678901m passes.
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale (new System.Data.SqlTypes.SqlDecimal (value.Value), 19, 8);
                        }
                        catch (System.Exception e)
                        {
                            throw new HuxleyDataException (ExceptionCodes.InvalidDataFromReport, e);
                        }
                    }
                    this.SendPropertyChanging ();
                    this._CurrencyExchangeRate = value;
                    this.SendPropertyChanged ("CurrencyExchangeRate");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("ActivitySlipTransactionId")]
        public int? ActivitySlipTransactionId
        {
            get
            {
                return _ActivitySlipTransactionId;
            }
            set
            {
                if (this._ActivitySlipTransactionId != value)
                {
                    this.SendPropertyChanging ();
                    this._ActivitySlipTransactionId = value;
                    this.SendPropertyChanged ("ActivitySlipTransactionId");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        /// <summary>
        /// Equality here is Guid value equality through the nullable lift, so null to a Guid, or a
        /// different Guid, counts as a change.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("UID")]
        public System.Guid? UID
        {
            get
            {
                return _UID;
            }
            set
            {
                if (this._UID != value)
                {
                    this.SendPropertyChanging ();
                    this._UID = value;
                    this.SendPropertyChanged ("UID");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        /// <summary>
        /// Same range check as DateOccurred, so the default DateTime cannot be stored here either.
        /// The entity does not update this field by itself when other properties change.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("LastModified", TypeName = "datetime")]
        public System.DateTime LastModified
        {
            get
            {
                return _LastModified;
            }
            set
            {
                if (this._LastModified != value)
                {
                    // Checked before any events, so an out-of-range value leaves the previous
                    // timestamp in place and throws.
                    if (value < (System.DateTime)System.Data.SqlTypes.SqlDateTime.MinValue || value > (System.DateTime)System.Data.SqlTypes.SqlDateTime.MaxValue)
                    {
                        throw new HuxleyDataException (ExceptionCodes.InvalidDataFromReport, "Invalid Date", new object[] { value });
                    }
                    this.SendPropertyChanging ();
                    this._LastModified = value;
                    this.SendPropertyChanged ("LastModified");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        [Mapped]
        [System.ComponentModel.DataAnnotations.StringLength(2000)]
        [System.ComponentModel.DataAnnotations.Schema.Column("DeclinedReason")]
        public string DeclinedReason
        {
            get
            {
                return _DeclinedReason;
            }
            set
            {
                // Stored independently of Status; this setter does not check that the status says
                // the quote was declined.
                if (this._DeclinedReason != value)
                {
                    this.SendPropertyChanging ();
                    this._DeclinedReason = value;
                    this.SendPropertyChanged ("DeclinedReason");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        /// <summary>
        /// Written only through its own setter here; no other member of this class updates it when
        /// Status changes.
        /// </summary>
        [Mapped]
        [System.ComponentModel.DataAnnotations.Schema.Column("PreviousStatus")]
        public int PreviousStatus
        {
            get
            {
                return _PreviousStatus;
            }
            set
            {
                if (this._PreviousStatus != value)
                {
                    this.SendPropertyChanging ();
                    this._PreviousStatus = value;
                    this.SendPropertyChanged ("PreviousStatus");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        /// <summary>
        /// Every reference navigation follows this pattern. The getter may load the related entity
        /// first. The setter updates both sides of the relationship, the key field, events and
        /// change detection in a fixed order.
        /// </summary>
        [Mapped]
        public PActivitySlipTransaction ActivitySlipTransaction
        {
            get
            {
                // Loading happens on every get while a loader is present; EF Core's ILazyLoader
                // skips navigations it already treats as loaded.
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load (this, "ActivitySlipTransaction");
                }
                // Runs after the loader so the invoker receives the value that loading may have
                // just filled in, which may still be null.
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke (_ActivitySlipTransaction);
                }
                return _ActivitySlipTransaction;
            }
            set
            {
                // The previous value is captured so it can be detached from its inverse collection
                // after the field is cleared.
                var old = this._ActivitySlipTransaction;
                if (old != value)
                {
                    this.SendPropertyChanging ();
                    if (old != null)
                    {
                        // Clearing the field before calling Remove means that if removal calls
                        // back into this setter with null, old != value is false and the setter
                        // returns at once instead of recursing.
                        this._ActivitySlipTransaction = null;
                        // Keeps the old transaction's inverse collection from still listing this
                        // quote after the reference moves.
                        old.SaleQuote.Remove (this);
                    }
                    // Stored before Add, so an Add that calls back into this setter with the same
                    // value finds nothing to change.
                    this._ActivitySlipTransaction = value;
                    if (value != null)
                    {
                        // Adds this quote to the new side's inverse collection, completing the
                        // two-way link.
                        value.SaleQuote.Add (this);
                        // The key is copied from the related entity's RealId into the backing
                        // field, bypassing the ActivitySlipTransactionId setter and its events.
                        // For a related entity with RecordID 42 the key becomes 42; for one still
                        // at RecordID 0 it becomes 0.
                        this._ActivitySlipTransactionId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the navigation clears the key too, so the two never disagree
                        // after this setter runs.
                        this._ActivitySlipTransactionId = default(int?);
                    }
                    // PropertyChanged names only the navigation, not the key field that was also
                    // rewritten above.
                    this.SendPropertyChanged ("ActivitySlipTransaction");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        [Mapped]
        public PCard Card
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load (this, "Card");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke (_Card);
                }
                return _Card;
            }
            set
            {
                var old = this._Card;
                if (old != value)
                {
                    this.SendPropertyChanging ();
                    if (old != null)
                    {
                        this._Card = null;
                        old.SaleQuote.Remove (this);
                    }
                    this._Card = value;
                    if (value != null)
                    {
                        value.SaleQuote.Add (this);
                        this._CardId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._CardId = default(int?);
                    }
                    this.SendPropertyChanged ("Card");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        /// <summary>
        /// Uses the same PCard type as Card but a different inverse collection and key field, so a
        /// card can be both the customer and the sales person of one quote.
        /// </summary>
        [Mapped]
        public PCard SalesPerson
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load (this, "SalesPerson");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke (_SalesPerson);
                }
                return _SalesPerson;
            }
            set
            {
                var old = this._SalesPerson;
                if (old != value)
                {
                    this.SendPropertyChanging ();
                    if (old != null)
                    {
                        this._SalesPerson = null;
                        // SaleQuote_Card1 is the PCard collection paired with SalesPersonId; using
                        // SaleQuote here would mix this relation with the Card relation.
                        old.SaleQuote_Card1.Remove (this);
                    }
                    this._SalesPerson = value;
                    if (value != null)
                    {
                        value.SaleQuote_Card1.Add (this);
                        this._SalesPersonId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._SalesPersonId = default(int?);
                    }
                    this.SendPropertyChanged ("SalesPerson");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        [Mapped]
        public PCategory Category
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load (this, "Category");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke (_Category);
                }
                return _Category;
            }
            set
            {
                var old = this._Category;
                if (old != value)
                {
                    this.SendPropertyChanging ();
                    if (old != null)
                    {
                        this._Category = null;
                        old.SaleQuote.Remove (this);
                    }
                    this._Category = value;
                    if (value != null)
                    {
                        value.SaleQuote.Add (this);
                        this._CategoryId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._CategoryId = default(int?);
                    }
                    this.SendPropertyChanged ("Category");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        /// <summary>
        /// Unlike the other references, this setter has no old-value handling and touches no
        /// collection on PCurrency.
        /// </summary>
        [Mapped]
        public PCurrency Currency
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load (this, "Currency");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke (_Currency);
                }
                return _Currency;
            }
            set
            {
                if (this._Currency != value)
                {
                    this.SendPropertyChanging ();
                    // The reference is stored before the key, so PropertyChanged handlers running
                    // on the next line still see the previous ForeignCurrencyId.
                    this._Currency = value;
                    // Raised before the key update, unlike the other navigation setters, which
                    // update the key first.
                    this.SendPropertyChanged ("Currency");
                    if (value != null)
                    {
                        // Copies the currency's RealId into the foreign currency key;
                        // ForeignCurrencyCode is left as it was.
                        this._ForeignCurrencyId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._ForeignCurrencyId = default(int?);
                    }
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        [Mapped]
        public PReferralSource ReferralSource
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load (this, "ReferralSource");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke (_ReferralSource);
                }
                return _ReferralSource;
            }
            set
            {
                var old = this._ReferralSource;
                if (old != value)
                {
                    this.SendPropertyChanging ();
                    if (old != null)
                    {
                        this._ReferralSource = null;
                        old.SaleQuote.Remove (this);
                    }
                    this._ReferralSource = value;
                    if (value != null)
                    {
                        value.SaleQuote.Add (this);
                        this._ReferralSourceId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._ReferralSourceId = default(int?);
                    }
                    this.SendPropertyChanged ("ReferralSource");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        /// <summary>
        /// The key this navigation maintains is SourceTemplateId, so the property name and key name
        /// differ.
        /// </summary>
        [Mapped]
        public PSaleQuoteTemplate SaleQuoteTemplate
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load (this, "SaleQuoteTemplate");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke (_SaleQuoteTemplate);
                }
                return _SaleQuoteTemplate;
            }
            set
            {
                var old = this._SaleQuoteTemplate;
                if (old != value)
                {
                    this.SendPropertyChanging ();
                    if (old != null)
                    {
                        this._SaleQuoteTemplate = null;
                        old.SaleQuote.Remove (this);
                    }
                    this._SaleQuoteTemplate = value;
                    if (value != null)
                    {
                        value.SaleQuote.Add (this);
                        // Writes SourceTemplateId directly, with no SourceTemplateId notification,
                        // in the same way as the other navigations write their keys.
                        this._SourceTemplateId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._SourceTemplateId = default(int?);
                    }
                    this.SendPropertyChanged ("SaleQuoteTemplate");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        [Mapped]
        public PShippingMethod ShippingMethod
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load (this, "ShippingMethod");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke (_ShippingMethod);
                }
                return _ShippingMethod;
            }
            set
            {
                var old = this._ShippingMethod;
                if (old != value)
                {
                    this.SendPropertyChanging ();
                    if (old != null)
                    {
                        this._ShippingMethod = null;
                        old.SaleQuote.Remove (this);
                    }
                    this._ShippingMethod = value;
                    if (value != null)
                    {
                        value.SaleQuote.Add (this);
                        this._ShippingMethodId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._ShippingMethodId = default(int?);
                    }
                    this.SendPropertyChanged ("ShippingMethod");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        [Mapped]
        public PTerm Term
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load (this, "Term");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke (_Term);
                }
                return _Term;
            }
            set
            {
                var old = this._Term;
                if (old != value)
                {
                    this.SendPropertyChanging ();
                    if (old != null)
                    {
                        this._Term = null;
                        old.SaleQuote.Remove (this);
                    }
                    this._Term = value;
                    if (value != null)
                    {
                        value.SaleQuote.Add (this);
                        this._TermsId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._TermsId = default(int?);
                    }
                    this.SendPropertyChanged ("Term");
                    ((IEntityServices)this).ForceDetectChanges ();
                }
            }
        }
        /// <summary>
        /// All four collection properties share this shape. The getter may load and then hand the
        /// collection to the invoker, and the setter replaces the whole collection object.
        /// </summary>
        [Mapped]
        public System.Collections.Generic.ICollection<PSaleEvent> SaleEvent
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load (this, "SaleEvent");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke (_SaleEvent);
                }
                return _SaleEvent;
            }
            set
            {
                // Replacement is unconditional: there is no equality check, no PropertyChanging or
                // PropertyChanged event, and the children of the old collection are not detached.
                this._SaleEvent = value;
                // Only a NotifyingHashSet gets this quote's services. Any other ICollection, or
                // null, is stored as is and will not run attach or detach callbacks.
                if (value is NotifyingHashSet<PSaleEvent> nc)
                {
                    // Hands this quote to the new set, which carries the same entity services as
                    // its owner.
                    nc.InjectEntityServices (this);
                }
                ((IEntityServices)this).ForceDetectChanges ();
            }
        }
        [Mapped]
        public System.Collections.Generic.ICollection<PSaleOrder> SaleOrder
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load (this, "SaleOrder");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke (_SaleOrder);
                }
                return _SaleOrder;
            }
            set
            {
                this._SaleOrder = value;
                if (value is NotifyingHashSet<PSaleOrder> nc)
                {
                    nc.InjectEntityServices (this);
                }
                ((IEntityServices)this).ForceDetectChanges ();
            }
        }
        /// <summary>
        /// Typed by the line base class, so the set can hold any PSaleQuoteLineBase-derived line;
        /// attach_SaleQuoteLine sets each added line's SaleQuote back to this.
        /// </summary>
        [Mapped]
        public System.Collections.Generic.ICollection<PSaleQuoteLineBase> SaleQuoteLine
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load (this, "SaleQuoteLine");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke (_SaleQuoteLine);
                }
                return _SaleQuoteLine;
            }
            set
            {
                this._SaleQuoteLine = value;
                if (value is NotifyingHashSet<PSaleQuoteLineBase> nc)
                {
                    nc.InjectEntityServices (this);
                }
                ((IEntityServices)this).ForceDetectChanges ();
            }
        }
        [Mapped]
        public System.Collections.Generic.ICollection<PSaleQuoteProperty> SaleQuoteProperty
        {
            get
            {
                if (_LazyLoader != null)
                {
                    _LazyLoader.Load (this, "SaleQuoteProperty");
                }
                if (_LoadInvoker != null)
                {
                    _LoadInvoker.Invoke (_SaleQuoteProperty);
                }
                return _SaleQuoteProperty;
            }
            set
            {
                this._SaleQuoteProperty = value;
                if (value is NotifyingHashSet<PSaleQuoteProperty> nc)
                {
                    nc.InjectEntityServices (this);
                }
                ((IEntityServices)this).ForceDetectChanges ();
            }
        }
        /// <summary>
        /// Navigation setters elsewhere read this to fill their key fields. It is just RecordID, so
        /// a quote not yet saved reports 0 or whatever was assigned.
        /// </summary>
        int IEntityServices.RealId
        {
            get
            {
                return RecordID;
            }
        }

        /// <summary>
        /// Excluded from serialization so subscribers, which may be UI or tracking objects, are not
        /// serialized with the quote.
        /// </summary>
        [field: System.NonSerialized]
        public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        [field: System.NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called by the SaleEvent set when an event is added. The changing notification goes out
        /// on the quote first, then the child's back-reference is pointed here.
        /// </summary>
        void attach_SaleEvent (PSaleEvent entity)
        {
            this.SendPropertyChanging ();
            // Keeps the child's side in step with membership in this collection; the child's own
            // setter decides what else happens on its side.
            entity.SaleQuote = this;
        }

        /// <summary>
        /// Called when an event is removed from the set; the child's back-reference is cleared so
        /// it no longer points at this quote.
        /// </summary>
        void detach_SaleEvent (PSaleEvent entity)
        {
            this.SendPropertyChanging ();
            // Setting null rather than another quote leaves the child unattached; re-parenting
            // happens through attach on the new owner.
            entity.SaleQuote = null;
        }

        void attach_SaleOrder (PSaleOrder entity)
        {
            this.SendPropertyChanging ();
            entity.SaleQuote = this;
        }

        void detach_SaleOrder (PSaleOrder entity)
        {
            this.SendPropertyChanging ();
            entity.SaleQuote = null;
        }

        void attach_SaleQuoteLine (PSaleQuoteLineBase entity)
        {
            this.SendPropertyChanging ();
            entity.SaleQuote = this;
        }

        void detach_SaleQuoteLine (PSaleQuoteLineBase entity)
        {
            this.SendPropertyChanging ();
            entity.SaleQuote = null;
        }

        void attach_SaleQuoteProperty (PSaleQuoteProperty entity)
        {
            this.SendPropertyChanging ();
            entity.SaleQuote = this;
        }

        void detach_SaleQuoteProperty (PSaleQuoteProperty entity)
        {
            this.SendPropertyChanging ();
            entity.SaleQuote = null;
        }
        /// <summary>
        /// Each factory is invoked only when its service is still null, so services already
        /// supplied by the two-argument constructor are kept. Calling this twice does not replace
        /// anything.
        /// </summary>
        void IEntityServices.SetServices (System.Func<ILazyLoader> lazyLoader, System.Func<ILoadInvoker> loadInvoker, System.Func<IForceDetectChanges> forceDetectChanges)
        {
            // Checked individually, so a quote constructed with a loader and invoker still gets
            // its change-detection service from the third factory here.
            if (_LazyLoader == null)
            {
                _LazyLoader = lazyLoader.Invoke ();
            }
            if (_LoadInvoker == null)
            {
                _LoadInvoker = loadInvoker.Invoke ();
            }
            if (_ForceDetectChanges == null)
            {
                _ForceDetectChanges = forceDetectChanges.Invoke ();
            }
        }

        /// <summary>
        /// After this, getters no longer load and setters no longer force detection; they still
        /// raise both property events. SetServices can fill the fields again.
        /// </summary>
        void IEntityServices.ClearServices ()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Called by every setter after PropertyChanged. With no service present, this returns
        /// silently, so edits are still stored and announced but no rescan is requested.
        /// </summary>
        void IEntityServices.ForceDetectChanges ()
        {
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges ();
            }
        }
        /// <summary>
        /// Writes the key field directly, with no events and no forced detection, so tracking only
        /// sees the reset at its next own scan.
        /// </summary>
        void IEntityServices.ResetEntityId ()
        {
            _RecordID = default(int);
        }
    }
}
