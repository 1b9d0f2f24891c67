/*
 * Maps one row of the SaleOrder table to an EF Core entity whose scalar values, foreign-key ids,
 * references and child collections all raise PropertyChanging and PropertyChanged around each
 * write. Each scalar setter compares the new value with the stored one, checks dates and decimals
 * against SQL ranges, notifies, stores, and then calls ForceDetectChanges through the injected
 * IForceDetectChanges service. Every reference setter except Currency keeps both ends in step: it
 * removes this order from the old target's collection, adds it to the new one and copies the
 * target's RealId into the matching id field. Child collections are NotifyingHashSets whose attach
 * and detach hooks set each child's SaleOrder back reference. Getters for related data first run
 * the ILazyLoader and ILoadInvoker, which come from the constructor or from SetServices and are
 * dropped by ClearServices and by serialization.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Flat.Entities.EF
{
    [Table("SaleOrder")]
    [Serializable()]
    public class PFSaleOrder : IEFFlatPresentationEntity, IEntity, System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged, IEntityServices
    {

        /// <summary>
        /// Primary key backing field. RealId returns it, related entities copy it into their own id
        /// fields, and ResetEntityId sets it back to 0 without any notification.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Row-version bytes filled by the database; the Timestamp attribute on the property makes
        /// EF Core use them as a concurrency token.
        /// </summary>
        private byte[] _ChangeCtr;
        private DateTime _DateOccurred;
        private string _Description;
        private string _Memo;
        private decimal _CachedAmount;
        private decimal _CachedAmountForeign;
        private string _Address;
        private int? _DeliveryIntention;
        private int? _DeliveryAction;
        private string _ForeignCurrencyCode;
        private string _ReferenceForCard;
        private string _Comment;
        private DateTime? _PromisedDate;
        private decimal? _AllocatedAmount;
        private decimal? _AllocatedAmountForeign;
        private int _Status;
        private decimal _CachedTaxAmount;
        private decimal _CachedTaxAmountForeign;
        private decimal? _CurrencyExchangeRate;
        private Guid? _UID;
        private DateTime _LastModified;

        /// <summary>
        /// Foreign-key id fields. Each one is written either through its own property or by the
        /// matching navigation setter. The navigation setter copies the target's RealId straight
        /// into the field, so no event is raised for the id itself.
        /// </summary>
        private int? _CategoryId;
        private int? _CardId;
        private int? _ForeignCurrencyId;
        private int? _SalesPersonId;
        private int? _ShippingMethodId;
        private int? _ReferralSourceId;
        private int? _TermsId;
        private int? _OriginatingQuoteId;
        private int? _SourceTemplateId;
        private int? _BackOrderedSaleEventId;
        private int? _ActivitySlipTransactionId;

        /// <summary>
        /// Reference fields. They are read only through getters that try to lazy-load first. They
        /// start null, and the navigation setters keep them paired with the id fields above.
        /// </summary>
        private PFCategory _Category;
        private PFCard _Card;
        private PFCurrency _Currency;
        private PFCard _SalesPerson;
        private PFShippingMethod _ShippingMethod;
        private PFReferralSource _ReferralSource;
        private PFTerm _Term;
        private PFSaleQuote _SaleQuote;
        private PFSaleOrderTemplate _SaleOrderTemplate;
        private PFBusinessEvent _BackOrderedSaleEvent;
        private PFActivitySlipTransaction _ActivitySlipTransaction;
        /// <summary>
        /// Child collections. The default constructor fills them with NotifyingHashSets wired to
        /// the attach and detach hooks at the end of the class, and the collection setters may
        /// later replace them outright.
        /// </summary>
        private ICollection<PFBusinessEvent> _BusinessEvent;
        private ICollection<PFBusinessEventLine> _BusinessEventLine;
        private ICollection<PFSaleOrderLine> _SaleOrderLine;
        private ICollection<PFSaleOrderProperty> _SaleOrderProperty;



        /// <summary>
        /// Parameterless constructor. The reference fields are null by default anyway. The
        /// collections must be created here because the getters return the fields as they are. Each
        /// set is bound to this instance and to its own pair of hooks, so adding or removing a
        /// child also sets that child's SaleOrder.
        /// </summary>
        public PFSaleOrder()
        {
            this._Category = null;
            this._Card = null;
            this._Currency = null;
            this._SalesPerson = null;
            this._ShippingMethod = null;
            this._ReferralSource = null;
            this._Term = null;
            this._SaleQuote = null;
            this._SaleOrderTemplate = null;
            this._BackOrderedSaleEvent = null;
            this._ActivitySlipTransaction = null;
            this._BusinessEvent = new NotifyingHashSet<PFBusinessEvent>(this, attach_BusinessEvent, detach_BusinessEvent);
            this._BusinessEventLine = new NotifyingHashSet<PFBusinessEventLine>(this, attach_BusinessEventLine, detach_BusinessEventLine);
            this._SaleOrderLine = new NotifyingHashSet<PFSaleOrderLine>(this, attach_SaleOrderLine, detach_SaleOrderLine);
            this._SaleOrderProperty = new NotifyingHashSet<PFSaleOrderProperty>(this, attach_SaleOrderProperty, detach_SaleOrderProperty);
        }

        /// <summary>
        /// Constructor taking EF Core's ILazyLoader and an ILoadInvoker. It chains to the
        /// parameterless constructor first, so the collections exist before the services are
        /// stored. _ForceDetectChanges is not set here and stays null until SetServices supplies
        /// it, so until then setters do not force detection.
        /// </summary>
        public PFSaleOrder(global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) 
            : this()
        {
            this._LazyLoader = lazyLoader;
            this._LoadInvoker = loadInvoker;
        }

        /// <summary>
        /// All three service fields are NonSerialized. A deserialized copy therefore has none of
        /// them: related data is not loaded and ForceDetectChanges does nothing until SetServices
        /// runs.
        /// </summary>
        [NonSerialized]
        protected global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        #region Primitive Properties

        /// <summary>
        /// Key column. Like every scalar property here, the setter does nothing when the value is
        /// unchanged. Otherwise it raises PropertyChanging, stores the value, raises
        /// PropertyChanged with the property name, then forces change detection. ResetEntityId, by
        /// contrast, writes the field directly and raises nothing.
        /// </summary>
        [Mapped]
        [Key(), Column("RecordID")]
        public int RecordID
        {
            get
            {
                return this._RecordID;
            }
            set
            {
                if (this._RecordID != value)
                {
                    SendPropertyChanging();
                    this._RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Concurrency token column. The Timestamp attribute marks it for EF Core as a row version
        /// that the database generates.
        /// </summary>
        [Mapped]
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
                // The != test compares array references, not contents. Assigning a fresh array
                // with the same bytes therefore still counts as a change and raises both events.
                if (this._ChangeCtr != value)
                {
                    SendPropertyChanging();
                    this._ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Date the order occurred. It is stored in a SQL datetime column, which has a narrower
        /// range than DateTime.
        /// </summary>
        [Mapped]
        [Column("DateOccurred", TypeName = "datetime")]
        public DateTime DateOccurred
        {
            get
            {
                return this._DateOccurred;
            }
            set
            {
                if (this._DateOccurred != value)
                {
                    // Values outside the SqlDateTime range are rejected before any notification,
                    // so on failure the field and listeners are untouched. For example,
                    // DateTime.MinValue, the value of an unset DateTime, lies before
                    // SqlDateTime.MinValue and throws. The check sits inside the inequality test,
                    // so reassigning the current value, even the out-of-range default of a new
                    // entity, is never checked.
                    if (!(System.Data.SqlTypes.SqlDateTime.MinValue.Value <= value && value <= System.Data.SqlTypes.SqlDateTime.MaxValue.Value))
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ETSortOrder, "Invalid Date", value);
                    SendPropertyChanging();
                    this._DateOccurred = value;
                    SendPropertyChanged("DateOccurred");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The StringLength limit is metadata only. The setter stores longer strings without
        /// complaint, so the limit is enforced only by whatever reads the annotation.
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("Description")]
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                if (this._Description != value)
                {
                    SendPropertyChanging();
                    this._Description = value;
                    SendPropertyChanged("Description");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same pattern and 255-character limit as Description. Null and an empty string compare
        /// unequal, so switching between them counts as a change and raises events.
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("Memo")]
        public string Memo
        {
            get
            {
                return this._Memo;
            }
            set
            {
                if (this._Memo != value)
                {
                    SendPropertyChanging();
                    this._Memo = value;
                    SendPropertyChanged("Memo");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Cached order total stored as a decimal column. The setter checks that the value fits
        /// before storing it.
        /// </summary>
        [Mapped]
        
        [Column("CachedAmount")]
        public decimal CachedAmount
        {
            get
            {
                return this._CachedAmount;
            }
            set
            {
                if (this._CachedAmount != value)
                {
                    try
                    {
                        // ConvertToPrecScale is called only as a range check for precision 19,
                        // scale 6, and its result is thrown away, so the caller's decimal is
                        // stored as given. Precision 19 with scale 6 leaves 13 digits before the
                        // point: 10,000,000,000,000 has 14 and cannot fit. Any exception is
                        // wrapped in HuxleyDataException before PropertyChanging is raised.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(
                            new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ETSortOrder, ex);
                    }
                    SendPropertyChanging();
                    this._CachedAmount = value;
                    SendPropertyChanged("CachedAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Foreign-currency counterpart of CachedAmount, with the same 19,6 range check. Nothing
        /// here keeps the two amounts in any ratio.
        /// </summary>
        [Mapped]

        [Column("CachedAmountForeign")]
        public decimal CachedAmountForeign
        {
            get
            {
                return this._CachedAmountForeign;
            }
            set
            {
                if (this._CachedAmountForeign != value)
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(
                            new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ETSortOrder , ex);
                    }
                    SendPropertyChanging();
                    this._CachedAmountForeign = value;
                    SendPropertyChanged("CachedAmountForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Longest text column here at 4000 characters. As with the other strings, the setter does
        /// not check the length.
        /// </summary>
        [Mapped]
        [StringLength(4000)]
        [Column("Address")]
        public string Address
        {
            get
            {
                return this._Address;
            }
            set
            {
                if (this._Address != value)
                {
                    SendPropertyChanging();
                    this._Address = value;
                    SendPropertyChanged("Address");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Nullable int with no range check. Any int, including a negative one, is accepted, and
        /// null clears it.
        /// </summary>
        [Mapped]
        
        [Column("DeliveryIntention")]
        public int? DeliveryIntention
        {
            get
            {
                return this._DeliveryIntention;
            }
            set
            {
                if (this._DeliveryIntention != value)
                {
                    SendPropertyChanging();
                    this._DeliveryIntention = value;
                    SendPropertyChanged("DeliveryIntention");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same unchecked nullable int handling as DeliveryIntention. The two values are set
        /// independently of each other.
        /// </summary>
        [Mapped]
        
        [Column("DeliveryAction")]
        public int? DeliveryAction
        {
            get
            {
                return this._DeliveryAction;
            }
            set
            {
                if (this._DeliveryAction != value)
                {
                    SendPropertyChanging();
                    this._DeliveryAction = value;
                    SendPropertyChanged("DeliveryAction");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Three-character text column. Nothing in this class ties this code to the Currency
        /// reference or to ForeignCurrencyId, so keeping them consistent is up to the caller.
        /// </summary>
        [Mapped]
        [StringLength(3)]
        [Column("ForeignCurrencyCode")]
        public string ForeignCurrencyCode
        {
            get
            {
                return this._ForeignCurrencyCode;
            }
            set
            {
                if (this._ForeignCurrencyCode != value)
                {
                    SendPropertyChanging();
                    this._ForeignCurrencyCode = value;
                    SendPropertyChanged("ForeignCurrencyCode");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Plain 255-character text. Setting it makes no link to Card or CardId.
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("ReferenceForCard")]
        public string ReferenceForCard
        {
            get
            {
                return this._ReferenceForCard;
            }
            set
            {
                if (this._ReferenceForCard != value)
                {
                    SendPropertyChanging();
                    this._ReferenceForCard = value;
                    SendPropertyChanged("ReferenceForCard");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// 2000-character text column, stored without a length check.
        /// </summary>
        [Mapped]
        [StringLength(2000)]
        [Column("Comment")]
        public string Comment
        {
            get
            {
                return this._Comment;
            }
            set
            {
                if (this._Comment != value)
                {
                    SendPropertyChanging();
                    this._Comment = value;
                    SendPropertyChanged("Comment");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Optional promised date, stored in a SQL datetime column.
        /// </summary>
        [Mapped]
        [Column("PromisedDate", TypeName = "datetime")]
        public DateTime? PromisedDate
        {
            get
            {
                return this._PromisedDate;
            }
            set
            {
                if (this._PromisedDate != value)
                {
                    // Null skips the range check and is stored, which clears the date. Only a
                    // present value must fit SqlDateTime. The comparisons use lifted nullable
                    // operators, so they work on the DateTime? directly.
                    if(value.HasValue)
                    {
                        if (!(System.Data.SqlTypes.SqlDateTime.MinValue.Value <= value && value <= System.Data.SqlTypes.SqlDateTime.MaxValue.Value))
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ETSortOrder, "Invalid Date", value);
                    }
                    SendPropertyChanging();
                    this._PromisedDate = value;
                    SendPropertyChanged("PromisedDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Optional allocated amount in the same decimal(19,6) shape as CachedAmount.
        /// </summary>
        [Mapped]
        
        [Column("AllocatedAmount")]
        public decimal? AllocatedAmount
        {
            get
            {
                return this._AllocatedAmount;
            }
            set
            {
                if (this._AllocatedAmount != value)
                {
                    // Null passes without the precision check, so clearing the allocation never
                    // throws. A present value is unwrapped with value.Value because SqlDecimal
                    // needs a non-null decimal.
                    if (value.HasValue)
                    {
                        try
                        {
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(
                                new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ETSortOrder, ex);
                        }
                    }
                    SendPropertyChanging();
                    this._AllocatedAmount = value;
                    SendPropertyChanged("AllocatedAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same nullable 19,6 rule as AllocatedAmount, applied to the foreign-currency figure.
        /// </summary>
        [Mapped]
        
        [Column("AllocatedAmountForeign")]
        public decimal? AllocatedAmountForeign
        {
            get
            {
                return this._AllocatedAmountForeign;
            }
            set
            {
                if (this._AllocatedAmountForeign != value)
                {
                    if (value.HasValue)
                    {
                        try
                        {
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(
                                new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 6);
                        }
                        catch (Exception ex)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ETSortOrder , ex);
                        }
                    }
                    SendPropertyChanging();
                    this._AllocatedAmountForeign = value;
                    SendPropertyChanged("AllocatedAmountForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Any int is accepted. This class gives the numbers no meaning and does not restrict them.
        /// </summary>
        [Mapped]
        
        [Column("Status")]
        public int Status
        {
            get
            {
                return this._Status;
            }
            set
            {
                if (this._Status != value)
                {
                    SendPropertyChanging();
                    this._Status = value;
                    SendPropertyChanged("Status");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Tax total with the same 19,6 range check as CachedAmount. The setter neither recomputes
        /// it nor compares it with any other amount.
        /// </summary>
        [Mapped]

        [Column("CachedTaxAmount")]
        public decimal CachedTaxAmount
        {
            get
            {
                return this._CachedTaxAmount;
            }
            set
            {
                if (this._CachedTaxAmount != value)
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(
                            new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ETSortOrder , ex);
                    }
                    SendPropertyChanging();
                    this._CachedTaxAmount = value;
                    SendPropertyChanged("CachedTaxAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Foreign-currency tax total, with the same 19,6 check and no link to CachedTaxAmount.
        /// </summary>
        [Mapped]

        [Column("CachedTaxAmountForeign")]
        public decimal CachedTaxAmountForeign
        {
            get
            {
                return this._CachedTaxAmountForeign;
            }
            set
            {
                if (this._CachedTaxAmountForeign != value)
                {
                    try
                    {
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(
                            new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ETSortOrder , ex);
                    }
                    SendPropertyChanging();
                    this._CachedTaxAmountForeign = value;
                    SendPropertyChanged("CachedTaxAmountForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Optional exchange rate with more decimal places than the amount columns.
        /// </summary>
        [Mapped]
        
        [Column("CurrencyExchangeRate")]
        public decimal? CurrencyExchangeRate
        {
            get
            {
                return this._CurrencyExchangeRate;
            }
            set
            {
                if (this._CurrencyExchangeRate != value)
                {
                    // Checked against scale 8 instead of 6, so precision 19 leaves 11 integer
                    // digits. A rate of 100,000,000,000 (12 digits) cannot fit, while smaller
                    // rates can. Null is stored without a check.
                    if (value.HasValue)
                    {
                        try
                        {
                            System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(
                                new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 8);
                        }
                        catch (Exception ex)
                        {
                            throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ETSortOrder, ex);
                        }
                    }
                    SendPropertyChanging();
                    this._CurrencyExchangeRate = value;
                    SendPropertyChanged("CurrencyExchangeRate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Nullable Guid stored without any check. Nothing in this class generates one, so a new
        /// order keeps null until a caller assigns it.
        /// </summary>
        [Mapped]
        
        [Column("UID")]
        public Guid? UID
        {
            get
            {
                return this._UID;
            }
            set
            {
                if (this._UID != value)
                {
                    SendPropertyChanging();
                    this._UID = value;
                    SendPropertyChanged("UID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same SqlDateTime range rule as DateOccurred. This class never updates it on its own when
        /// other properties change.
        /// </summary>
        [Mapped]
        
        [Column("LastModified", TypeName = "datetime")]
        public DateTime LastModified
        {
            get
            {
                return this._LastModified;
            }
            set
            {
                if (this._LastModified != value)
                {
                    if (!(System.Data.SqlTypes.SqlDateTime.MinValue.Value <= value && value <= System.Data.SqlTypes.SqlDateTime.MaxValue.Value))
                        throw new VALNEVIK.Huxley.API.HuxleyDataException(VALNEVIK.Huxley.API.ExceptionCodes.ETSortOrder, "Invalid Date", value);
                    SendPropertyChanging();
                    this._LastModified = value;
                    SendPropertyChanged("LastModified");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Writing an id through this property changes only the id field; the Category reference
        /// field is left as it was. The Category setter is the path that updates both together.
        /// </summary>
        [Mapped]
        [Column("CategoryId")]
        public int? CategoryId
        {
            get
            {
                return this._CategoryId;
            }
            set
            {
                if (this._CategoryId != value)
                {
                    SendPropertyChanging();
                    this._CategoryId = value;
                    SendPropertyChanged("CategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Id paired with the Card reference. As with CategoryId, writing it leaves _Card
        /// unchanged.
        /// </summary>
        [Mapped]
        [Column("CardId")]
        public int? CardId
        {
            get
            {
                return this._CardId;
            }
            set
            {
                if (this._CardId != value)
                {
                    SendPropertyChanging();
                    this._CardId = value;
                    SendPropertyChanged("CardId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Paired with the Currency reference rather than with a property of its own name. The
        /// Currency setter writes this field directly.
        /// </summary>
        [Mapped]
        [Column("ForeignCurrencyId")]
        public int? ForeignCurrencyId
        {
            get
            {
                return this._ForeignCurrencyId;
            }
            set
            {
                if (this._ForeignCurrencyId != value)
                {
                    SendPropertyChanging();
                    this._ForeignCurrencyId = value;
                    SendPropertyChanged("ForeignCurrencyId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Paired with SalesPerson, a second PFCard reference separate from Card.
        /// </summary>
        [Mapped]
        [Column("SalesPersonId")]
        public int? SalesPersonId
        {
            get
            {
                return this._SalesPersonId;
            }
            set
            {
                if (this._SalesPersonId != value)
                {
                    SendPropertyChanging();
                    this._SalesPersonId = value;
                    SendPropertyChanged("SalesPersonId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Paired with the ShippingMethod reference. Writing it leaves that reference unchanged.
        /// </summary>
        [Mapped]
        [Column("ShippingMethodId")]
        public int? ShippingMethodId
        {
            get
            {
                return this._ShippingMethodId;
            }
            set
            {
                if (this._ShippingMethodId != value)
                {
                    SendPropertyChanging();
                    this._ShippingMethodId = value;
                    SendPropertyChanged("ShippingMethodId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Paired with the ReferralSource reference. Writing it leaves that reference unchanged.
        /// </summary>
        [Mapped]
        [Column("ReferralSourceId")]
        public int? ReferralSourceId
        {
            get
            {
                return this._ReferralSourceId;
            }
            set
            {
                if (this._ReferralSourceId != value)
                {
                    SendPropertyChanging();
                    this._ReferralSourceId = value;
                    SendPropertyChanged("ReferralSourceId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The TermsId column is paired with the Term reference, whose setter writes it.
        /// </summary>
        [Mapped]
        [Column("TermsId")]
        public int? TermsId
        {
            get
            {
                return this._TermsId;
            }
            set
            {
                if (this._TermsId != value)
                {
                    SendPropertyChanging();
                    this._TermsId = value;
                    SendPropertyChanged("TermsId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Paired with the SaleQuote reference, whose setter writes it.
        /// </summary>
        [Mapped]
        [Column("OriginatingQuoteId")]
        public int? OriginatingQuoteId
        {
            get
            {
                return this._OriginatingQuoteId;
            }
            set
            {
                if (this._OriginatingQuoteId != value)
                {
                    SendPropertyChanging();
                    this._OriginatingQuoteId = value;
                    SendPropertyChanged("OriginatingQuoteId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Paired with the SaleOrderTemplate reference, whose setter writes it.
        /// </summary>
        [Mapped]
        
        [Column("SourceTemplateId")]
        public int? SourceTemplateId
        {
            get
            {
                return this._SourceTemplateId;
            }
            set
            {
                if (this._SourceTemplateId != value)
                {
                    SendPropertyChanging();
                    this._SourceTemplateId = value;
                    SendPropertyChanged("SourceTemplateId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Paired with the BackOrderedSaleEvent reference, whose setter writes it.
        /// </summary>
        [Mapped]
        [Column("BackOrderedSaleEventId")]
        public int? BackOrderedSaleEventId
        {
            get
            {
                return this._BackOrderedSaleEventId;
            }
            set
            {
                if (this._BackOrderedSaleEventId != value)
                {
                    SendPropertyChanging();
                    this._BackOrderedSaleEventId = value;
                    SendPropertyChanged("BackOrderedSaleEventId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Paired with the ActivitySlipTransaction reference, whose setter writes it.
        /// </summary>
        [Mapped]
        [Column("ActivitySlipTransactionId")]
        public int? ActivitySlipTransactionId
        {
            get
            {
                return this._ActivitySlipTransactionId;
            }
            set
            {
                if (this._ActivitySlipTransactionId != value)
                {
                    SendPropertyChanging();
                    this._ActivitySlipTransactionId = value;
                    SendPropertyChanged("ActivitySlipTransactionId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion



        #region Navigation Properties

        [Mapped]
        public PFCategory Category
        {
            get
            {
                // Each read first asks the ILazyLoader to load the navigation, so the field is
                // filled before the ILoadInvoker is handed its value. With no services, both calls
                // are skipped and the field is returned as it stands. It may then be null even
                // when CategoryId holds a value.
                this._LazyLoader?.Load(this, "Category");
                this._LoadInvoker?.Invoke(this._Category);
                return this._Category;
            }
            set
            {
                // The check uses reference equality, so reassigning the same object does nothing
                // and raises no events.
                if (!object.ReferenceEquals(this._Category, value))
                {
                    SendPropertyChanging();
                    if (this._Category != null)
                    {
                        // The field is cleared before this order is removed from the old
                        // category's collection. If that removal calls back into this setter with
                        // null, the reference check sees null equal to null and returns, which
                        // stops the two sides from recursing.
                        PFCategory previous = this._Category;
                        this._Category = null;
                        previous.SaleOrder.Remove(this);
                    }
                    // The field is set before this order is added to the new category's
                    // collection, so a callback that assigns this category back finds it already
                    // in place. The id is then copied from the target's RealId: a category whose
                    // RecordID is 7 sets CategoryId to 7, and one with no key yet gives 0. This is
                    // a field write, so no CategoryId event is raised.
                    this._Category = value;
                    if (value != null)
                    {
                        value.SaleOrder.Add(this);
                        this._CategoryId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._CategoryId = null;
                    }
                    SendPropertyChanged("Category");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same fixup as Category, using the card's SaleOrder collection and CardId.
        /// </summary>
        [Mapped]
        public PFCard Card
        {
            get
            {
                this._LazyLoader?.Load(this, "Card");
                this._LoadInvoker?.Invoke(this._Card);
                return this._Card;
            }
            set
            {
                if (!object.ReferenceEquals(this._Card, value))
                {
                    SendPropertyChanging();
                    if (this._Card != null)
                    {
                        PFCard previous = this._Card;
                        this._Card = null;
                        previous.SaleOrder.Remove(this);
                    }
                    this._Card = value;
                    if (value != null)
                    {
                        value.SaleOrder.Add(this);
                        this._CardId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._CardId = null;
                    }
                    SendPropertyChanged("Card");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PFCurrency Currency
        {
            get
            {
                this._LazyLoader?.Load(this, "Currency");
                this._LoadInvoker?.Invoke(this._Currency);
                return this._Currency;
            }
            set
            {
                if (!object.ReferenceEquals(this._Currency, value))
                {
                    SendPropertyChanging();
                    // Unlike the other references, no collection on the currency is updated here,
                    // so the link is held only on this side. PropertyChanged for Currency is
                    // raised before ForeignCurrencyId is written, so a handler reading
                    // ForeignCurrencyId at that moment still sees the old id.
                    this._Currency = value;
                    SendPropertyChanged("Currency");
                    if (value != null)
                    {
                        this._ForeignCurrencyId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._ForeignCurrencyId = null;
                    }
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Uses the card's SaleOrder_Card1 collection instead of SaleOrder. One PFCard can
        /// therefore hold this order once as the customer through Card and once as the salesperson
        /// here, each in its own collection.
        /// </summary>
        [Mapped]
        public PFCard SalesPerson
        {
            get
            {
                this._LazyLoader?.Load(this, "SalesPerson");
                this._LoadInvoker?.Invoke(this._SalesPerson);
                return this._SalesPerson;
            }
            set
            {
                if (!object.ReferenceEquals(this._SalesPerson, value))
                {
                    SendPropertyChanging();
                    if (this._SalesPerson != null)
                    {
                        PFCard previous = this._SalesPerson;
                        this._SalesPerson = null;
                        previous.SaleOrder_Card1.Remove(this);
                    }
                    this._SalesPerson = value;
                    if (value != null)
                    {
                        value.SaleOrder_Card1.Add(this);
                        this._SalesPersonId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._SalesPersonId = null;
                    }
                    SendPropertyChanged("SalesPerson");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same fixup as Category, using the shipping method's SaleOrder collection and
        /// ShippingMethodId.
        /// </summary>
        [Mapped]
        public PFShippingMethod ShippingMethod
        {
            get
            {
                this._LazyLoader?.Load(this, "ShippingMethod");
                this._LoadInvoker?.Invoke(this._ShippingMethod);
                return this._ShippingMethod;
            }
            set
            {
                if (!object.ReferenceEquals(this._ShippingMethod, value))
                {
                    SendPropertyChanging();
                    if (this._ShippingMethod != null)
                    {
                        PFShippingMethod previous = this._ShippingMethod;
                        this._ShippingMethod = null;
                        previous.SaleOrder.Remove(this);
                    }
                    this._ShippingMethod = value;
                    if (value != null)
                    {
                        value.SaleOrder.Add(this);
                        this._ShippingMethodId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._ShippingMethodId = null;
                    }
                    SendPropertyChanged("ShippingMethod");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same fixup as Category, using the referral source's SaleOrder collection and
        /// ReferralSourceId.
        /// </summary>
        [Mapped]
        public PFReferralSource ReferralSource
        {
            get
            {
                this._LazyLoader?.Load(this, "ReferralSource");
                this._LoadInvoker?.Invoke(this._ReferralSource);
                return this._ReferralSource;
            }
            set
            {
                if (!object.ReferenceEquals(this._ReferralSource, value))
                {
                    SendPropertyChanging();
                    if (this._ReferralSource != null)
                    {
                        PFReferralSource previous = this._ReferralSource;
                        this._ReferralSource = null;
                        previous.SaleOrder.Remove(this);
                    }
                    this._ReferralSource = value;
                    if (value != null)
                    {
                        value.SaleOrder.Add(this);
                        this._ReferralSourceId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._ReferralSourceId = null;
                    }
                    SendPropertyChanged("ReferralSource");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same fixup as Category, using the term's SaleOrder collection and writing TermsId.
        /// </summary>
        [Mapped]
        public PFTerm Term
        {
            get
            {
                this._LazyLoader?.Load(this, "Term");
                this._LoadInvoker?.Invoke(this._Term);
                return this._Term;
            }
            set
            {
                if (!object.ReferenceEquals(this._Term, value))
                {
                    SendPropertyChanging();
                    if (this._Term != null)
                    {
                        PFTerm previous = this._Term;
                        this._Term = null;
                        previous.SaleOrder.Remove(this);
                    }
                    this._Term = value;
                    if (value != null)
                    {
                        value.SaleOrder.Add(this);
                        this._TermsId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._TermsId = null;
                    }
                    SendPropertyChanged("Term");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same fixup as Category, using the quote's SaleOrder collection and writing
        /// OriginatingQuoteId.
        /// </summary>
        [Mapped]
        public PFSaleQuote SaleQuote
        {
            get
            {
                this._LazyLoader?.Load(this, "SaleQuote");
                this._LoadInvoker?.Invoke(this._SaleQuote);
                return this._SaleQuote;
            }
            set
            {
                if (!object.ReferenceEquals(this._SaleQuote, value))
                {
                    SendPropertyChanging();
                    if (this._SaleQuote != null)
                    {
                        PFSaleQuote previous = this._SaleQuote;
                        this._SaleQuote = null;
                        previous.SaleOrder.Remove(this);
                    }
                    this._SaleQuote = value;
                    if (value != null)
                    {
                        value.SaleOrder.Add(this);
                        this._OriginatingQuoteId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._OriginatingQuoteId = null;
                    }
                    SendPropertyChanged("SaleQuote");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same fixup as Category, using the template's SaleOrder collection and writing
        /// SourceTemplateId.
        /// </summary>
        [Mapped]
        public PFSaleOrderTemplate SaleOrderTemplate
        {
            get
            {
                this._LazyLoader?.Load(this, "SaleOrderTemplate");
                this._LoadInvoker?.Invoke(this._SaleOrderTemplate);
                return this._SaleOrderTemplate;
            }
            set
            {
                if (!object.ReferenceEquals(this._SaleOrderTemplate, value))
                {
                    SendPropertyChanging();
                    if (this._SaleOrderTemplate != null)
                    {
                        PFSaleOrderTemplate previous = this._SaleOrderTemplate;
                        this._SaleOrderTemplate = null;
                        previous.SaleOrder.Remove(this);
                    }
                    this._SaleOrderTemplate = value;
                    if (value != null)
                    {
                        value.SaleOrder.Add(this);
                        this._SourceTemplateId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._SourceTemplateId = null;
                    }
                    SendPropertyChanged("SaleOrderTemplate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Joins the event's SaleBackOrder_BusinessEvent collection. That collection is separate
        /// from this order's own BusinessEvent child collection, so one event can relate to the
        /// order both ways.
        /// </summary>
        [Mapped]
        public PFBusinessEvent BackOrderedSaleEvent
        {
            get
            {
                this._LazyLoader?.Load(this, "BackOrderedSaleEvent");
                this._LoadInvoker?.Invoke(this._BackOrderedSaleEvent);
                return this._BackOrderedSaleEvent;
            }
            set
            {
                if (!object.ReferenceEquals(this._BackOrderedSaleEvent, value))
                {
                    SendPropertyChanging();
                    if (this._BackOrderedSaleEvent != null)
                    {
                        PFBusinessEvent previous = this._BackOrderedSaleEvent;
                        this._BackOrderedSaleEvent = null;
                        previous.SaleBackOrder_BusinessEvent.Remove(this);
                    }
                    this._BackOrderedSaleEvent = value;
                    if (value != null)
                    {
                        value.SaleBackOrder_BusinessEvent.Add(this);
                        this._BackOrderedSaleEventId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._BackOrderedSaleEventId = null;
                    }
                    SendPropertyChanged("BackOrderedSaleEvent");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Same fixup as Category, using the transaction's SaleOrder collection and
        /// ActivitySlipTransactionId.
        /// </summary>
        [Mapped]
        public PFActivitySlipTransaction ActivitySlipTransaction
        {
            get
            {
                this._LazyLoader?.Load(this, "ActivitySlipTransaction");
                this._LoadInvoker?.Invoke(this._ActivitySlipTransaction);
                return this._ActivitySlipTransaction;
            }
            set
            {
                if (!object.ReferenceEquals(this._ActivitySlipTransaction, value))
                {
                    SendPropertyChanging();
                    if (this._ActivitySlipTransaction != null)
                    {
                        PFActivitySlipTransaction previous = this._ActivitySlipTransaction;
                        this._ActivitySlipTransaction = null;
                        previous.SaleOrder.Remove(this);
                    }
                    this._ActivitySlipTransaction = value;
                    if (value != null)
                    {
                        value.SaleOrder.Add(this);
                        this._ActivitySlipTransactionId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        this._ActivitySlipTransactionId = null;
                    }
                    SendPropertyChanged("ActivitySlipTransaction");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public ICollection<PFBusinessEvent> BusinessEvent
        {
            get
            {
                // Collection getters load related data the same way as references. The returned
                // object is the live set, so adding to the constructor's NotifyingHashSet runs the
                // attach hook.
                this._LazyLoader?.Load(this, "BusinessEvent");
                this._LoadInvoker?.Invoke(this._BusinessEvent);
                return this._BusinessEvent;
            }
            set
            {
                // Replacing the collection raises neither PropertyChanging nor PropertyChanged. A
                // NotifyingHashSet is passed this entity through InjectEntityServices; any other
                // ICollection, or null, is stored as is without that call.
                this._BusinessEvent = value;
                (value as NotifyingHashSet<PFBusinessEvent>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PFBusinessEventLine> BusinessEventLine
        {
            get
            {
                this._LazyLoader?.Load(this, "BusinessEventLine");
                this._LoadInvoker?.Invoke(this._BusinessEventLine);
                return this._BusinessEventLine;
            }
            set
            {
                // Same replacement rules as BusinessEvent. No notification is raised, and only a
                // NotifyingHashSet receives this entity.
                this._BusinessEventLine = value;
                (value as NotifyingHashSet<PFBusinessEventLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PFSaleOrderLine> SaleOrderLine
        {
            get
            {
                this._LazyLoader?.Load(this, "SaleOrderLine");
                this._LoadInvoker?.Invoke(this._SaleOrderLine);
                return this._SaleOrderLine;
            }
            set
            {
                // Same replacement rules as BusinessEvent, applied to the order lines.
                this._SaleOrderLine = value;
                (value as NotifyingHashSet<PFSaleOrderLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PFSaleOrderProperty> SaleOrderProperty
        {
            get
            {
                this._LazyLoader?.Load(this, "SaleOrderProperty");
                this._LoadInvoker?.Invoke(this._SaleOrderProperty);
                return this._SaleOrderProperty;
            }
            set
            {
                // Same replacement rules as BusinessEvent, applied to the order properties.
                this._SaleOrderProperty = value;
                (value as NotifyingHashSet<PFSaleOrderProperty>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        #endregion

        /// <summary>
        /// Exposes the key to other entities' navigation setters, which copy it into their id
        /// fields. It reads the field directly, so it is 0 for an entity that was never given a key
        /// and after ResetEntityId.
        /// </summary>
        int IEntityServices.RealId => this._RecordID;

#region Notification Support

        /// <summary>
        /// The events are marked field NonSerialized so that serializing an order does not carry
        /// its subscribers along. After deserialization, both events have no handlers.
        /// </summary>
        [field: NonSerialized]
        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised before every tracked write and by the attach and detach hooks. It always passes
        /// the one shared static args instance, so handlers cannot tell from it which property is
        /// about to change. PropertyChanged, by contrast, carries the name.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Creates new args on each call with the given name. It is virtual, like
        /// SendPropertyChanging, so a subclass can add behaviour around notifications.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Created once and shared by every instance and every PropertyChanging call.
        /// </summary>
        private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(String.Empty);

        #endregion

        #region Association Fixup

        /// <summary>
        /// Called by the BusinessEvent set when a child is added. Setting the child's SaleOrder to
        /// this keeps the back reference in step with the set. PropertyChanging is raised first
        /// because this order's collection is changing.
        /// </summary>
        private void attach_BusinessEvent(PFBusinessEvent entity)
        {
            this.SendPropertyChanging();
            entity.SaleOrder = this;
        }

        /// <summary>
        /// Called by the set on removal. Nulling the child's SaleOrder means a removed child no
        /// longer points at this order.
        /// </summary>
        private void detach_BusinessEvent(PFBusinessEvent entity)
        {
            this.SendPropertyChanging();
            entity.SaleOrder = null;
        }

        /// <summary>
        /// Add hook for BusinessEventLine, following the same rules as the BusinessEvent pair
        /// above.
        /// </summary>
        private void attach_BusinessEventLine(PFBusinessEventLine entity)
        {
            this.SendPropertyChanging();
            entity.SaleOrder = this;
        }

        /// <summary>
        /// Remove hook for BusinessEventLine; it nulls the line's back reference.
        /// </summary>
        private void detach_BusinessEventLine(PFBusinessEventLine entity)
        {
            this.SendPropertyChanging();
            entity.SaleOrder = null;
        }

        /// <summary>
        /// Add hook for SaleOrderLine; it sets the line's SaleOrder to this order.
        /// </summary>
        private void attach_SaleOrderLine(PFSaleOrderLine entity)
        {
            this.SendPropertyChanging();
            entity.SaleOrder = this;
        }

        /// <summary>
        /// Remove hook for SaleOrderLine; it nulls the line's back reference.
        /// </summary>
        private void detach_SaleOrderLine(PFSaleOrderLine entity)
        {
            this.SendPropertyChanging();
            entity.SaleOrder = null;
        }

        /// <summary>
        /// Add hook for SaleOrderProperty; it sets the property row's SaleOrder to this order.
        /// </summary>
        private void attach_SaleOrderProperty(PFSaleOrderProperty entity)
        {
            this.SendPropertyChanging();
            entity.SaleOrder = this;
        }

        /// <summary>
        /// Remove hook for SaleOrderProperty; it nulls the row's back reference.
        /// </summary>
        private void detach_SaleOrderProperty(PFSaleOrderProperty entity)
        {
            this.SendPropertyChanging();
            entity.SaleOrder = null;
        }

        #endregion

        #region IEntityServices

        /// <summary>
        /// Takes factories rather than instances, so each factory runs only when its service is
        /// missing. The ?? operator keeps anything already set, including an ILazyLoader passed to
        /// the constructor. A second call therefore changes nothing; to swap services,
        /// ClearServices must run first.
        /// </summary>
        void IEntityServices.SetServices(Func<global::Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            this._LazyLoader = this._LazyLoader ?? lazyLoader();
            this._LoadInvoker = this._LoadInvoker ?? loadInvoker();
            this._ForceDetectChanges = this._ForceDetectChanges ?? forceDetectChanges();
        }

        /// <summary>
        /// Drops all three services. Afterwards, getters return fields without loading anything and
        /// ForceDetectChanges does nothing, until SetServices runs again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            this._LazyLoader = null;
            this._LoadInvoker = null;
            this._ForceDetectChanges = null;
        }

        /// <summary>
        /// Every tracked setter and every collection setter ends here. With no service set, the
        /// call does nothing, so edits made before SetServices or after ClearServices are not
        /// forced to modified.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
        // Force the state to modified - The framework's DetectChanges will not for associations and other reasons
            this._ForceDetectChanges?.ForceDetectChanges();
        }

        /// <summary>
        /// Writes the field directly, raising no events and not forcing detection, so neither
        /// listeners nor the tracker are told. RealId becomes 0, and any other entity's reference
        /// setter that then points at this one copies 0 as its id.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            this._RecordID = 0;
        }
    #endregion
    }
}
