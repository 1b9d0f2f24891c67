/*
 * Holds one row of the SaleOrder table as an Entity Framework Core entity that reports its own
 * changes. Each scalar setter ignores a value equal to the current one, checks dates and decimals
 * against SQL Server limits, raises PropertyChanging and PropertyChanged, and then calls the
 * injected IForceDetectChanges service. Reference setters load related entities through
 * ILazyLoader and keep the related entity's inverse collection and this row's foreign-key id in
 * step. Child collections are NotifyingHashSets wired to attach and detach callbacks that set each
 * child's SaleOrder. The three services come from the constructor or from SetServices and are
 * dropped by ClearServices; without them, lazy loading and forced change detection do nothing.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.SqlTypes;
    using System.Diagnostics.CodeAnalysis;
    using Microsoft.EntityFrameworkCore.ChangeTracking;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;

    /// <summary>
    /// Serializable lets the row and its loaded graph go through binary serialization, which skips
    /// the service fields and event delegates marked NonSerialized below. Table maps the class to
    /// the SaleOrder table, and the Column attributes on each property name the matching column.
    /// </summary>
    [Serializable]
    [Table("SaleOrder")]
    public class PSaleOrder : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices, ICardedObject
    {
        /// <summary>
        /// Entity Framework Core's lazy loader for navigation properties. It can be passed to the
        /// two-argument constructor or filled by SetServices, and it is null on a plain instance.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
    
        /// <summary>
        /// Every navigation and collection getter hands the field's current value to this service
        /// just after lazy loading. It is null until the constructor or SetServices supplies it,
        /// and the getters skip the call while it is null.
        /// </summary>
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
    
        /// <summary>
        /// Every setter that changes a value calls this service through
        /// IEntityServices.ForceDetectChanges. Only SetServices fills it, so an instance made by
        /// either constructor does not force change detection until SetServices runs.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;
    
        /// <summary>
        /// The field target applies NonSerialized to the compiler-generated delegate field, so
        /// subscribers such as bound views are not pulled into a serialized copy.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        /// <summary>
        /// Raised after each scalar or reference value is stored, with that property's name.
        /// Collection setters do not raise it.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    
        /// <summary>
        /// Raised only when there are subscribers. It always passes the shared
        /// emptyChangingEventArgs, so handlers learn that some value is about to change but not
        /// which one. It is virtual so a subclass can hook or suppress the notification.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }
    
        /// <summary>
        /// A new PropertyChangedEventArgs is built on each call with the name the setter passes.
        /// Each setter passes its own property name as a literal, so renaming a property means
        /// changing that string too.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    
        #region Property fields

        /// <summary>
        /// This is the primary key value. It is also returned as IEntityServices.RealId, and
        /// related entities copy it into their foreign-key fields. ResetEntityId sets it to zero
        /// without raising any events.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// This holds the row version bytes. Because byte[] uses reference equality, the setter
        /// treats a new array with the same bytes as a change.
        /// </summary>
        private byte[] _ChangeCtr;
        private DateTime _DateOccurred;
        private string _Description;
        private string _Memo;
        /// <summary>
        /// The foreign-key fields such as this one are written in two ways: through their own
        /// property, which raises events under the id's name, or directly by the matching reference
        /// setter, which raises events only under the navigation's name.
        /// </summary>
        private int? _CategoryId;
        /// <summary>
        /// Money fields are plain decimals here. Their setters reject values that cannot be held as
        /// SQL decimal with precision 19 and scale 6.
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
        private DateTime? _PromisedDate;
        private int? _ReferralSourceId;
        private int? _TermsId;
        private decimal _AllocatedAmount;
        private decimal _AllocatedAmountForeign;
        private int? _OriginatingQuoteId;
        private int _Status;
        private int? _SourceTemplateId;
        private decimal _CachedTaxAmount;
        private decimal _CachedTaxAmountForeign;
        private int? _BackOrderedSaleEventId;
        /// <summary>
        /// This field is nullable. Null skips the precision check, and any other value must fit SQL
        /// decimal with precision 19 and scale 8.
        /// </summary>
        private decimal? _CurrencyExchangeRate;
        private int? _ActivitySlipTransactionId;
        private Guid? _UID;
        private DateTime _LastModified;

        #endregion
        #region Reference property fields

        /// <summary>
        /// Reference fields hold the loaded related entities. Each one, except _Currency, is paired
        /// with a foreign-key field above and with an inverse collection on the related entity.
        /// </summary>
        private PSaleEvent _BackOrderedSaleEvent;
        private PActivitySlipTransaction _ActivitySlipTransaction;
        private PCard _Card;
        /// <summary>
        /// This field and _Card both hold PCard values, but for different links: _Card goes with
        /// CardId and the related card's SaleOrder collection, while this field goes with
        /// SalesPersonId and the card's SaleOrder_Card1 collection.
        /// </summary>
        private PCard _SalesPerson;
        private PCategory _Category;
        private PCurrency _Currency;
        private PReferralSource _ReferralSource;
        private PSaleOrderTemplate _SaleOrderTemplate;
        private PSaleQuote _SaleQuote;
        private PShippingMethod _ShippingMethod;
        private PTerm _Term;

        #region Collections

        /// <summary>
        /// The child collections are created in the constructor, so a new entity never starts with
        /// a null collection. A collection setter can later replace one with any ICollection,
        /// including null.
        /// </summary>
        private ICollection<PSaleEvent> _SaleEvent;
        private ICollection<PReceivePaymentToSaleOrderLine> _ReceivePaymentToSaleOrderLine;
        private ICollection<PSettleSaleReturnToSaleOrderLine> _SettleSaleReturnToSaleOrderLine;
        private ICollection<PSaleOrderLineBase> _SaleOrderLine;
        private ICollection<PSaleOrderProperty> _SaleOrderProperty;

        #endregion

        #endregion
    
        /// <summary>
        /// All references start null, and every collection is a NotifyingHashSet bound to this
        /// order. Services stay null, so until the other constructor or SetServices supplies them,
        /// the getters do no lazy loading and the setters do not force change detection.
        /// </summary>
        public PSaleOrder()
        {
            _BackOrderedSaleEvent = null;
            _ActivitySlipTransaction = null;
            _Card = null;
            _SalesPerson = null;
            _Category = null;
            _Currency = null;
            _ReferralSource = null;
            _SaleOrderTemplate = null;
            _SaleQuote = null;
            _ShippingMethod = null;
            _Term = null;

			// Each set receives this order and a matching attach and detach pair. Those callbacks
			// raise PropertyChanging and set or clear the child's SaleOrder.
			_SaleEvent = new NotifyingHashSet<PSaleEvent>(this, attach_SaleEvent, detach_SaleEvent);
			_ReceivePaymentToSaleOrderLine = new NotifyingHashSet<PReceivePaymentToSaleOrderLine>(this, attach_ReceivePaymentToSaleOrderLine, detach_ReceivePaymentToSaleOrderLine);
			_SettleSaleReturnToSaleOrderLine = new NotifyingHashSet<PSettleSaleReturnToSaleOrderLine>(this, attach_SettleSaleReturnToSaleOrderLine, detach_SettleSaleReturnToSaleOrderLine);
			_SaleOrderLine = new NotifyingHashSet<PSaleOrderLineBase>(this, attach_SaleOrderLine, detach_SaleOrderLine);
			_SaleOrderProperty = new NotifyingHashSet<PSaleOrderProperty>(this, attach_SaleOrderProperty, detach_SaleOrderProperty);
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the collections exist before the two
        /// services are stored. The third service, IForceDetectChanges, is not a parameter and
        /// stays null here.
        /// </summary>
        public PSaleOrder(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #region Property implementations

        /// <summary>
        /// This property is the key column. Changing it raises the usual events and forces change
        /// detection like any other scalar, but reference setters already holding the old RealId
        /// are not refreshed.
        /// </summary>
        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get
            {
                return _RecordID;
            }
            set
            {
                // Inequality guard: setting the current value again raises no events and does not
                // force change detection. Each scalar setter repeats this pattern.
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
        /// Timestamp marks this as the row version that Entity Framework Core uses for optimistic
        /// concurrency.
        /// </summary>
        [Mapped]
		[Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get
            {
                return _ChangeCtr;
            }
            set
            {
                // This compares array references, not contents, so assigning a new array with
                // identical bytes still raises the events and forces change detection.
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
        /// The column type is datetime, which is why the setter checks the value against
        /// SqlDateTime's range rather than DateTime's.
        /// </summary>
        [Mapped]
        [Column("DateOccurred", TypeName="datetime")]
        public DateTime DateOccurred
        {
            get
            {
                return _DateOccurred;
            }
            set
            {
                // The range check runs only after the inequality test. The field starts at
                // default(DateTime), which is below SqlDateTime.MinValue, so assigning
                // default(DateTime) to a fresh instance returns quietly here, while assigning it
                // after another date throws.
                if (_DateOccurred != value)
                {
                    // An out-of-range date throws before any event is raised, so the field and any
                    // listeners are left exactly as they were.
                    if(value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
                    {
                        throw new HuxleyDataException(ExceptionCodes.HuxleyDTException, "Invalid Date", value);
                    }
                    // PropertyChanging is raised before the field changes and PropertyChanged
                    // after it, so listeners can read both the old value and the new one.
                    SendPropertyChanging();
                    _DateOccurred = value;
                    SendPropertyChanged("DateOccurred");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// StringLength(255) only declares the column width to Entity Framework Core. The setter
        /// does not check the length, so a longer string is stored here unchanged.
        /// </summary>
        [Mapped]
        [StringLength(255)]
        [Column("Description")]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                // String inequality compares by value, so assigning an equal string from another
                // instance counts as no change, while null and the empty string count as
                // different.
                if (_Description != value)
                {
                    SendPropertyChanging();
                    _Description = value;
                    SendPropertyChanged("Description");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [StringLength(255)]
        [Column("Memo")]
        public string Memo
        {
            get
            {
                return _Memo;
            }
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
    
        [Mapped]
        [Column("CategoryId")]
        public int? CategoryId
        {
            get
            {
                return _CategoryId;
            }
            set
            {
                if (_CategoryId != value)
                {
                    SendPropertyChanging();
                    _CategoryId = value;
                    SendPropertyChanged("CategoryId");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// The SQL type is fixed by the conversion check in the setter: precision 19 and scale 6,
        /// which leaves room for 13 digits before the decimal point.
        /// </summary>
        [Mapped]
        [Column("CachedAmount")]
        public decimal CachedAmount
        {
            get
            {
                return _CachedAmount;
            }
            set
            {
                // Decimal comparison is numeric, so assigning 5.00m when 5.0m is stored counts as
                // no change, and the stored value keeps its old scale.
                if (_CachedAmount != value)
                {
                    try
                    {
                        // The converted result is thrown away, so the call only tests fit. For
                        // example, 1234567890123.5 has 13 integer digits and passes, while
                        // 12345678901234 has 14 and makes the conversion throw. The stored value
                        // stays the original decimal.
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        // Any failure from the conversion is wrapped in HuxleyDataException with
                        // the original exception inside, and it is thrown before PropertyChanging,
                        // so nothing has changed yet.
                        throw new HuxleyDataException(ExceptionCodes.HuxleyDTException, ex);
                    }
                    SendPropertyChanging();
                    _CachedAmount = value;
                    SendPropertyChanged("CachedAmount");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// This setter uses the same 19,6 check as CachedAmount. The local and foreign amounts are
        /// validated separately, and nothing here keeps them consistent with each other or with
        /// CurrencyExchangeRate.
        /// </summary>
        [Mapped]
        [Column("CachedAmountForeign")]
        public decimal CachedAmountForeign
        {
            get
            {
                return _CachedAmountForeign;
            }
            set
            {
                if (_CachedAmountForeign != value)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.HuxleyDTException, ex);
                    }
                    SendPropertyChanging();
                    _CachedAmountForeign = value;
                    SendPropertyChanged("CachedAmountForeign");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// This id is also written directly by the Card setter. Setting it here raises CardId
        /// events only and does not change the loaded Card reference.
        /// </summary>
        [Mapped]
        [Column("CardId")]
        public int? CardId
        {
            get
            {
                return _CardId;
            }
            set
            {
                if (_CardId != value)
                {
                    SendPropertyChanging();
                    _CardId = value;
                    SendPropertyChanged("CardId");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// This is the widest text column in the row, declared as up to 4000 characters. As with
        /// the other strings, the setter does not enforce the limit.
        /// </summary>
        [Mapped]
        [StringLength(4000)]
        [Column("Address")]
        public string Address
        {
            get
            {
                return _Address;
            }
            set
            {
                if (_Address != value)
                {
                    SendPropertyChanging();
                    _Address = value;
                    SendPropertyChanged("Address");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Nullable int: null and 0 are different values, so switching between them raises events,
        /// while null to null does not.
        /// </summary>
        [Mapped]
        [Column("DeliveryIntention")]
        public int? DeliveryIntention
        {
            get
            {
                return _DeliveryIntention;
            }
            set
            {
                if (_DeliveryIntention != value)
                {
                    SendPropertyChanging();
                    _DeliveryIntention = value;
                    SendPropertyChanged("DeliveryIntention");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Unlike DeliveryIntention, this is a non-nullable int, so it always holds a number and
        /// starts at 0 on a new instance.
        /// </summary>
        [Mapped]
        [Column("DeliveryAction")]
        public int DeliveryAction
        {
            get
            {
                return _DeliveryAction;
            }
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
    
        /// <summary>
        /// This is the foreign-key field that the Currency setter writes directly. Currency has no
        /// inverse collection, so setting this id does not touch any PCurrency.
        /// </summary>
        [Mapped]
        [Column("ForeignCurrencyId")]
        public int? ForeignCurrencyId
        {
            get
            {
                return _ForeignCurrencyId;
            }
            set
            {
                if (_ForeignCurrencyId != value)
                {
                    SendPropertyChanging();
                    _ForeignCurrencyId = value;
                    SendPropertyChanged("ForeignCurrencyId");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// The column is declared as three characters. Nothing here keeps this code in step with
        /// ForeignCurrencyId or with the Currency reference.
        /// </summary>
        [Mapped]
        [StringLength(3)]
        [Column("ForeignCurrencyCode")]
        public string ForeignCurrencyCode
        {
            get
            {
                return _ForeignCurrencyCode;
            }
            set
            {
                if (_ForeignCurrencyCode != value)
                {
                    SendPropertyChanging();
                    _ForeignCurrencyCode = value;
                    SendPropertyChanged("ForeignCurrencyCode");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [StringLength(255)]
        [Column("ReferenceForCard")]
        public string ReferenceForCard
        {
            get
            {
                return _ReferenceForCard;
            }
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
    
        /// <summary>
        /// This id is written directly by the SalesPerson setter, not by Card, even though both
        /// reference PCard.
        /// </summary>
        [Mapped]
        [Column("SalesPersonId")]
        public int? SalesPersonId
        {
            get
            {
                return _SalesPersonId;
            }
            set
            {
                if (_SalesPersonId != value)
                {
                    SendPropertyChanging();
                    _SalesPersonId = value;
                    SendPropertyChanged("SalesPersonId");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [StringLength(2000)]
        [Column("Comment")]
        public string Comment
        {
            get
            {
                return _Comment;
            }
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
    
        [Mapped]
        [Column("ShippingMethodId")]
        public int? ShippingMethodId
        {
            get
            {
                return _ShippingMethodId;
            }
            set
            {
                if (_ShippingMethodId != value)
                {
                    SendPropertyChanging();
                    _ShippingMethodId = value;
                    SendPropertyChanged("ShippingMethodId");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Same datetime limits as DateOccurred, but the value is nullable, so clearing it is
        /// always allowed.
        /// </summary>
        [Mapped]
        [Column("PromisedDate", TypeName="datetime")]
        public DateTime? PromisedDate
        {
            get
            {
                return _PromisedDate;
            }
            set
            {
                if (_PromisedDate != value)
                {
                    // Null skips the range check completely. Only a present value is compared with
                    // SqlDateTime.MinValue and MaxValue.
                    if(value != null)
                    {
                        if(value.Value < SqlDateTime.MinValue.Value || value.Value > SqlDateTime.MaxValue.Value)
                        {
                            throw new HuxleyDataException(ExceptionCodes.HuxleyDTException, "Invalid Date", value);
                        }
                    }
                    SendPropertyChanging();
                    _PromisedDate = value;
                    SendPropertyChanged("PromisedDate");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [Column("ReferralSourceId")]
        public int? ReferralSourceId
        {
            get
            {
                return _ReferralSourceId;
            }
            set
            {
                if (_ReferralSourceId != value)
                {
                    SendPropertyChanging();
                    _ReferralSourceId = value;
                    SendPropertyChanged("ReferralSourceId");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// The reference setter that writes this field is Term, whose name differs from this id's
        /// name.
        /// </summary>
        [Mapped]
        [Column("TermsId")]
        public int? TermsId
        {
            get
            {
                return _TermsId;
            }
            set
            {
                if (_TermsId != value)
                {
                    SendPropertyChanging();
                    _TermsId = value;
                    SendPropertyChanged("TermsId");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// This setter uses the same 19,6 fit check and HuxleyDataException wrapping as the cached
        /// amounts. A negative value passes as long as its digits fit.
        /// </summary>
        [Mapped]
        [Column("AllocatedAmount")]
        public decimal AllocatedAmount
        {
            get
            {
                return _AllocatedAmount;
            }
            set
            {
                if (_AllocatedAmount != value)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.HuxleyDTException, ex);
                    }
                    SendPropertyChanging();
                    _AllocatedAmount = value;
                    SendPropertyChanged("AllocatedAmount");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [Column("AllocatedAmountForeign")]
        public decimal AllocatedAmountForeign
        {
            get
            {
                return _AllocatedAmountForeign;
            }
            set
            {
                if (_AllocatedAmountForeign != value)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.HuxleyDTException, ex);
                    }
                    SendPropertyChanging();
                    _AllocatedAmountForeign = value;
                    SendPropertyChanged("AllocatedAmountForeign");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// The SaleQuote setter writes this id directly, so the navigation and the id have
        /// different names.
        /// </summary>
        [Mapped]
        [Column("OriginatingQuoteId")]
        public int? OriginatingQuoteId
        {
            get
            {
                return _OriginatingQuoteId;
            }
            set
            {
                if (_OriginatingQuoteId != value)
                {
                    SendPropertyChanging();
                    _OriginatingQuoteId = value;
                    SendPropertyChanged("OriginatingQuoteId");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// Status is a plain int with no range check, so any int is accepted and stored.
        /// </summary>
        [Mapped]
        [Column("Status")]
        public int Status
        {
            get
            {
                return _Status;
            }
            set
            {
                if (_Status != value)
                {
                    SendPropertyChanging();
                    _Status = value;
                    SendPropertyChanged("Status");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// The SaleOrderTemplate setter writes this id directly.
        /// </summary>
        [Mapped]
        [Column("SourceTemplateId")]
        public int? SourceTemplateId
        {
            get
            {
                return _SourceTemplateId;
            }
            set
            {
                if (_SourceTemplateId != value)
                {
                    SendPropertyChanging();
                    _SourceTemplateId = value;
                    SendPropertyChanged("SourceTemplateId");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// This tax amount gets the same 19,6 check as the other money fields. No code here
        /// compares it with CachedAmount.
        /// </summary>
        [Mapped]
        [Column("CachedTaxAmount")]
        public decimal CachedTaxAmount
        {
            get
            {
                return _CachedTaxAmount;
            }
            set
            {
                if (_CachedTaxAmount != value)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.HuxleyDTException, ex);
                    }
                    SendPropertyChanging();
                    _CachedTaxAmount = value;
                    SendPropertyChanged("CachedTaxAmount");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [Column("CachedTaxAmountForeign")]
        public decimal CachedTaxAmountForeign
        {
            get
            {
                return _CachedTaxAmountForeign;
            }
            set
            {
                if (_CachedTaxAmountForeign != value)
                {
                    try
                    {
                        SqlDecimal.ConvertToPrecScale(new SqlDecimal(value), 19, 6);
                    }
                    catch (Exception ex)
                    {
                        throw new HuxleyDataException(ExceptionCodes.HuxleyDTException, ex);
                    }
                    SendPropertyChanging();
                    _CachedTaxAmountForeign = value;
                    SendPropertyChanged("CachedTaxAmountForeign");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// The BackOrderedSaleEvent setter writes this field directly, so the id changes without a
        /// BackOrderedSaleEventId event.
        /// </summary>
        [Mapped]
        [Column("BackOrderedSaleEventId")]
        public int? BackOrderedSaleEventId
        {
            get
            {
                return _BackOrderedSaleEventId;
            }
            set
            {
                if (_BackOrderedSaleEventId != value)
                {
                    SendPropertyChanging();
                    _BackOrderedSaleEventId = value;
                    SendPropertyChanged("BackOrderedSaleEventId");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// The rate uses scale 8 instead of 6, so at most 11 digits may come before the decimal
        /// point.
        /// </summary>
        [Mapped]
        [Column("CurrencyExchangeRate")]
        public decimal? CurrencyExchangeRate
        {
            get
            {
                return _CurrencyExchangeRate;
            }
            set
            {
                if (_CurrencyExchangeRate != value)
                {
                    // Null is accepted without the conversion check, which lets the rate be
                    // cleared.
                    if(value != null)
                    {
                        try
                        {
                            // For example, 12345678901.5 passes because it has 11 integer digits,
                            // while 123456789012 has 12 and fails. The result is discarded, so a
                            // value that passes is stored unchanged.
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 8);
                        }
                        catch (Exception ex)
                        {
                            throw new HuxleyDataException(ExceptionCodes.HuxleyDTException, ex);
                        }
                    }
                    SendPropertyChanging();
                    _CurrencyExchangeRate = value;
                    SendPropertyChanged("CurrencyExchangeRate");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        [Mapped]
        [Column("ActivitySlipTransactionId")]
        public int? ActivitySlipTransactionId
        {
            get
            {
                return _ActivitySlipTransactionId;
            }
            set
            {
                if (_ActivitySlipTransactionId != value)
                {
                    SendPropertyChanging();
                    _ActivitySlipTransactionId = value;
                    SendPropertyChanged("ActivitySlipTransactionId");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// The Guid is nullable and unchecked. Any value, including Guid.Empty, is stored as given.
        /// </summary>
        [Mapped]
        [Column("UID")]
        public Guid? UID
        {
            get
            {
                return _UID;
            }
            set
            {
                if (_UID != value)
                {
                    SendPropertyChanging();
                    _UID = value;
                    SendPropertyChanged("UID");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        /// <summary>
        /// This property has the same datetime check as DateOccurred. No code here updates
        /// LastModified when other properties change.
        /// </summary>
        [Mapped]
        [Column("LastModified", TypeName="datetime")]
        public DateTime LastModified
        {
            get
            {
                return _LastModified;
            }
            set
            {
                if (_LastModified != value)
                {
                    if(value < SqlDateTime.MinValue.Value || value > SqlDateTime.MaxValue.Value)
                    {
                        throw new HuxleyDataException(ExceptionCodes.HuxleyDTException, "Invalid Date", value);
                    }
                    SendPropertyChanging();
                    _LastModified = value;
                    SendPropertyChanged("LastModified");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    
        #endregion
        #region Reference property implementations

        /// <summary>
        /// The getter and setter pattern below is shared by most navigation properties: load on
        /// read, unhook the old related entity, hook the new one, copy its id, then notify.
        /// </summary>
        [Mapped]
        public PSaleEvent BackOrderedSaleEvent
        {
            get
            {
                // ILazyLoader.Load loads the named navigation from the context if it has not been
                // loaded yet, which fills the backing field. With no loader attached, the getter
                // returns whatever the field already holds.
                _LazyLoader?.Load(this, nameof(BackOrderedSaleEvent));
                // This call runs after loading, so the invoker receives the loaded value, which
                // may still be null when no related row exists.
                _LoadInvoker?.Invoke(_BackOrderedSaleEvent);
                return _BackOrderedSaleEvent;
            }
    
            set
            {
                PSaleEvent oldRef = _BackOrderedSaleEvent;
                // The comparison uses reference identity, not Equals, so a different instance
                // standing for the same row still counts as a change.
                if (!ReferenceEquals(oldRef, value))
                {
                    SendPropertyChanging();
                    if (oldRef != null)
                    {
                        // The field is cleared before the old entity's collection is touched. If
                        // that removal calls back into this setter with null, ReferenceEquals sees
                        // no change and the nested call returns at once.
                        _BackOrderedSaleEvent = null;
                        oldRef.SaleBackOrder_SaleEvent.Remove(this);
                    }
                    _BackOrderedSaleEvent = value;
                    if (value != null)
                    {
                        // The new entity is stored before it is added to the inverse collection,
                        // so a callback from that add which sets this property to the same entity
                        // finds no change.
                        value.SaleBackOrder_SaleEvent.Add(this);
                        // The id is copied from the related entity's RealId at assignment time. If
                        // that entity is new and its id is 0, this field becomes 0 and this setter
                        // does not update it later.
                        this._BackOrderedSaleEventId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the reference sets the foreign key to null, not to 0.
                        _BackOrderedSaleEventId = default(int?);
                    }

                    // The event carries the navigation's name only, so listeners watching
                    // BackOrderedSaleEventId are not told that the id changed through this path.
                    SendPropertyChanged("BackOrderedSaleEvent");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    

        /// <summary>
        /// This follows the BackOrderedSaleEvent pattern, with the inverse collection called
        /// SaleOrder on the transaction and the id field _ActivitySlipTransactionId.
        /// </summary>
        [Mapped]
        public PActivitySlipTransaction ActivitySlipTransaction
        {
            get
            {
                _LazyLoader?.Load(this, nameof(ActivitySlipTransaction));
                _LoadInvoker?.Invoke(_ActivitySlipTransaction);
                return _ActivitySlipTransaction;
            }
    
            set
            {
                PActivitySlipTransaction oldRef = _ActivitySlipTransaction;
                if (!ReferenceEquals(oldRef, value))
                {
                    SendPropertyChanging();
                    if (oldRef != null)
                    {
                        _ActivitySlipTransaction = null;
                        oldRef.SaleOrder.Remove(this);
                    }
                    _ActivitySlipTransaction = value;
                    if (value != null)
                    {
                        value.SaleOrder.Add(this);
                        this._ActivitySlipTransactionId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _ActivitySlipTransactionId = default(int?);
                    }

                    SendPropertyChanged("ActivitySlipTransaction");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    

        /// <summary>
        /// Assigning a card adds this order to the card's SaleOrder collection and copies the
        /// card's RealId into _CardId. Assigning null removes the order from the old card and
        /// clears CardId.
        /// </summary>
        [Mapped]
        public PCard Card
        {
            get
            {
                _LazyLoader?.Load(this, nameof(Card));
                _LoadInvoker?.Invoke(_Card);
                return _Card;
            }
    
            set
            {
                PCard oldRef = _Card;
                if (!ReferenceEquals(oldRef, value))
                {
                    SendPropertyChanging();
                    if (oldRef != null)
                    {
                        _Card = null;
                        oldRef.SaleOrder.Remove(this);
                    }
                    _Card = value;
                    if (value != null)
                    {
                        value.SaleOrder.Add(this);
                        this._CardId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _CardId = default(int?);
                    }

                    SendPropertyChanged("Card");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    

        /// <summary>
        /// This uses the same PCard type as Card but the SaleOrder_Card1 collection. The same card
        /// can be both Card and SalesPerson, in which case this order sits in both of that card's
        /// collections.
        /// </summary>
        [Mapped]
        public PCard SalesPerson
        {
            get
            {
                _LazyLoader?.Load(this, nameof(SalesPerson));
                _LoadInvoker?.Invoke(_SalesPerson);
                return _SalesPerson;
            }
    
            set
            {
                PCard oldRef = _SalesPerson;
                if (!ReferenceEquals(oldRef, value))
                {
                    SendPropertyChanging();
                    if (oldRef != null)
                    {
                        _SalesPerson = null;
                        // Only SaleOrder_Card1 is touched here, so this order stays in the old
                        // card's SaleOrder collection if that card is still the Card.
                        oldRef.SaleOrder_Card1.Remove(this);
                    }
                    _SalesPerson = value;
                    if (value != null)
                    {
                        value.SaleOrder_Card1.Add(this);
                        this._SalesPersonId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _SalesPersonId = default(int?);
                    }

                    SendPropertyChanged("SalesPerson");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    

        /// <summary>
        /// The category link follows the standard pattern and writes _CategoryId.
        /// </summary>
        [Mapped]
        public PCategory Category
        {
            get
            {
                _LazyLoader?.Load(this, nameof(Category));
                _LoadInvoker?.Invoke(_Category);
                return _Category;
            }
    
            set
            {
                PCategory oldRef = _Category;
                if (!ReferenceEquals(oldRef, value))
                {
                    SendPropertyChanging();
                    if (oldRef != null)
                    {
                        _Category = null;
                        oldRef.SaleOrder.Remove(this);
                    }
                    _Category = value;
                    if (value != null)
                    {
                        value.SaleOrder.Add(this);
                        this._CategoryId = ((IEntityServices)value).RealId;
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
    

        /// <summary>
        /// Currency is a one-way link: the setter keeps no inverse collection on PCurrency, and
        /// only the id is kept in step.
        /// </summary>
        [Mapped]
        public PCurrency Currency
        {
            get
            {
                _LazyLoader?.Load(this, nameof(Currency));
                _LoadInvoker?.Invoke(_Currency);
                return _Currency;
            }
    
            set
            {
                // There is no oldRef handling, because no collection on the old currency needs
                // this order removed.
                if (!ReferenceEquals(_Currency, value))
                {
                    SendPropertyChanging();
                    _Currency = value;

                    // Here PropertyChanged fires before the foreign key is updated, unlike the
                    // other reference setters. A handler that reads ForeignCurrencyId during this
                    // event still sees the old id.
                    SendPropertyChanged("Currency");
                    if (value != null)
                    {
                        // The currency's RealId goes into _ForeignCurrencyId directly, without a
                        // ForeignCurrencyId change event.
                        this._ForeignCurrencyId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _ForeignCurrencyId = default(int?);
                    }
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    

        /// <summary>
        /// The referral-source link follows the standard pattern and writes _ReferralSourceId.
        /// </summary>
        [Mapped]
        public PReferralSource ReferralSource
        {
            get
            {
                _LazyLoader?.Load(this, nameof(ReferralSource));
                _LoadInvoker?.Invoke(_ReferralSource);
                return _ReferralSource;
            }
    
            set
            {
                PReferralSource oldRef = _ReferralSource;
                if (!ReferenceEquals(oldRef, value))
                {
                    SendPropertyChanging();
                    if (oldRef != null)
                    {
                        _ReferralSource = null;
                        oldRef.SaleOrder.Remove(this);
                    }
                    _ReferralSource = value;
                    if (value != null)
                    {
                        value.SaleOrder.Add(this);
                        this._ReferralSourceId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _ReferralSourceId = default(int?);
                    }

                    SendPropertyChanged("ReferralSource");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    

        /// <summary>
        /// Assigning a template writes its RealId into _SourceTemplateId and adds this order to the
        /// template's SaleOrder collection.
        /// </summary>
        [Mapped]
        public PSaleOrderTemplate SaleOrderTemplate
        {
            get
            {
                _LazyLoader?.Load(this, nameof(SaleOrderTemplate));
                _LoadInvoker?.Invoke(_SaleOrderTemplate);
                return _SaleOrderTemplate;
            }
    
            set
            {
                PSaleOrderTemplate oldRef = _SaleOrderTemplate;
                if (!ReferenceEquals(oldRef, value))
                {
                    SendPropertyChanging();
                    if (oldRef != null)
                    {
                        _SaleOrderTemplate = null;
                        oldRef.SaleOrder.Remove(this);
                    }
                    _SaleOrderTemplate = value;
                    if (value != null)
                    {
                        value.SaleOrder.Add(this);
                        this._SourceTemplateId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _SourceTemplateId = default(int?);
                    }

                    SendPropertyChanged("SaleOrderTemplate");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    

        /// <summary>
        /// Assigning a quote writes its RealId into _OriginatingQuoteId and adds this order to the
        /// quote's SaleOrder collection.
        /// </summary>
        [Mapped]
        public PSaleQuote SaleQuote
        {
            get
            {
                _LazyLoader?.Load(this, nameof(SaleQuote));
                _LoadInvoker?.Invoke(_SaleQuote);
                return _SaleQuote;
            }
    
            set
            {
                PSaleQuote oldRef = _SaleQuote;
                if (!ReferenceEquals(oldRef, value))
                {
                    SendPropertyChanging();
                    if (oldRef != null)
                    {
                        _SaleQuote = null;
                        oldRef.SaleOrder.Remove(this);
                    }
                    _SaleQuote = value;
                    if (value != null)
                    {
                        value.SaleOrder.Add(this);
                        this._OriginatingQuoteId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _OriginatingQuoteId = default(int?);
                    }

                    SendPropertyChanged("SaleQuote");

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }
    

        /// <summary>
        /// The shipping-method link follows the standard pattern and writes _ShippingMethodId.
        /// </summary>
        [Mapped]
        public PShippingMethod ShippingMethod
        {
            get
            {
                _LazyLoader?.Load(this, nameof(ShippingMethod));
                _LoadInvoker?.Invoke(_ShippingMethod);
                return _ShippingMethod;
            }
    
            set
            {
                PShippingMethod oldRef = _ShippingMethod;
                if (!ReferenceEquals(oldRef, value))
                {
                    SendPropertyChanging();
                    if (oldRef != null)
                    {
                        _ShippingMethod = null;
                        oldRef.SaleOrder.Remove(this);
                    }
                    _ShippingMethod = value;
                    if (value != null)
                    {
                        value.SaleOrder.Add(this);
                        this._ShippingMethodId = ((IEntityServices)value).RealId;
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
    

        /// <summary>
        /// Assigning a term writes its RealId into _TermsId, whose name differs from the
        /// navigation's.
        /// </summary>
        [Mapped]
        public PTerm Term
        {
            get
            {
                _LazyLoader?.Load(this, nameof(Term));
                _LoadInvoker?.Invoke(_Term);
                return _Term;
            }
    
            set
            {
                PTerm oldRef = _Term;
                if (!ReferenceEquals(oldRef, value))
                {
                    SendPropertyChanging();
                    if (oldRef != null)
                    {
                        _Term = null;
                        oldRef.SaleOrder.Remove(this);
                    }
                    _Term = value;
                    if (value != null)
                    {
                        value.SaleOrder.Add(this);
                        this._TermsId = ((IEntityServices)value).RealId;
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
    

        #endregion
        #region Collection implementations

        /// <summary>
        /// Collection getters load the navigation the same way the reference getters do. They
        /// return the live set, so callers add and remove children through it instead of assigning
        /// a new collection.
        /// </summary>
        [Mapped]
        public ICollection<PSaleEvent> SaleEvent
        {
            get
            {
                // Entity Framework Core loads the children into the set that already exists here,
                // unless it first assigned a new collection through the setter.
                _LazyLoader?.Load(this, nameof(SaleEvent));
                _LoadInvoker?.Invoke(_SaleEvent);
                return _SaleEvent;
            }
            set
            {
                // The collection is replaced without PropertyChanging or PropertyChanged, and with
                // no equality check, so even assigning the same instance again forces change
                // detection.
                _SaleEvent = value;
                (value as NotifyingHashSet<PSaleEvent>)?.InjectEntityServices(this);

                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    
        /// <summary>
        /// Same collection pattern. Only a NotifyingHashSet receives this entity's services; any
        /// other ICollection, or null, is stored as it is.
        /// </summary>
        [Mapped]
        public ICollection<PReceivePaymentToSaleOrderLine> ReceivePaymentToSaleOrderLine
        {
            get
            {
                _LazyLoader?.Load(this, nameof(ReceivePaymentToSaleOrderLine));
                _LoadInvoker?.Invoke(_ReceivePaymentToSaleOrderLine);
                return _ReceivePaymentToSaleOrderLine;
            }
            set
            {
                _ReceivePaymentToSaleOrderLine = value;
                (value as NotifyingHashSet<PReceivePaymentToSaleOrderLine>)?.InjectEntityServices(this);

                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    
        /// <summary>
        /// Same collection pattern, holding the PSettleSaleReturnToSaleOrderLine children whose
        /// SaleOrder points back here.
        /// </summary>
        [Mapped]
        public ICollection<PSettleSaleReturnToSaleOrderLine> SettleSaleReturnToSaleOrderLine
        {
            get
            {
                _LazyLoader?.Load(this, nameof(SettleSaleReturnToSaleOrderLine));
                _LoadInvoker?.Invoke(_SettleSaleReturnToSaleOrderLine);
                return _SettleSaleReturnToSaleOrderLine;
            }
            set
            {
                _SettleSaleReturnToSaleOrderLine = value;
                (value as NotifyingHashSet<PSettleSaleReturnToSaleOrderLine>)?.InjectEntityServices(this);

                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    
        /// <summary>
        /// The set is typed to the base class PSaleOrderLineBase, so it can hold line entities of
        /// any type derived from it.
        /// </summary>
        [Mapped]
        public ICollection<PSaleOrderLineBase> SaleOrderLine
        {
            get
            {
                _LazyLoader?.Load(this, nameof(SaleOrderLine));
                _LoadInvoker?.Invoke(_SaleOrderLine);
                return _SaleOrderLine;
            }
            set
            {
                _SaleOrderLine = value;
                (value as NotifyingHashSet<PSaleOrderLineBase>)?.InjectEntityServices(this);

                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    
        /// <summary>
        /// This is the last of the five child collections and follows the same load, replace and
        /// inject pattern.
        /// </summary>
        [Mapped]
        public ICollection<PSaleOrderProperty> SaleOrderProperty
        {
            get
            {
                _LazyLoader?.Load(this, nameof(SaleOrderProperty));
                _LoadInvoker?.Invoke(_SaleOrderProperty);
                return _SaleOrderProperty;
            }
            set
            {
                _SaleOrderProperty = value;
                (value as NotifyingHashSet<PSaleOrderProperty>)?.InjectEntityServices(this);

                ((IEntityServices)this).ForceDetectChanges();
            }
        }
    
        #endregion

        #region IEntityServices and CollectionHelpers members

        /// <summary>
        /// Related entities read this to fill their foreign keys, so it equals RecordID and is 0
        /// until a key is assigned or after ResetEntityId.
        /// </summary>
        int IEntityServices.RealId => _RecordID;

        /// <summary>
        /// These callbacks were passed to each NotifyingHashSet in the constructor. Each one raises
        /// this order's PropertyChanging with the empty name, then points the child's SaleOrder at
        /// this order.
        /// </summary>
        private void attach_SaleEvent(PSaleEvent entity)
        {
            SendPropertyChanging();
            entity.SaleOrder = this;
        }
    
        /// <summary>
        /// The detach callback clears the child's back-reference by setting its SaleOrder to null.
        /// It never deletes the child row.
        /// </summary>
        private void detach_SaleEvent(PSaleEvent entity)
        {
            SendPropertyChanging();
            entity.SaleOrder = null;
        }
    
        /// <summary>
        /// The payment-line callbacks follow the same shape: raise the notification first, then set
        /// the child's SaleOrder.
        /// </summary>
        private void attach_ReceivePaymentToSaleOrderLine(PReceivePaymentToSaleOrderLine entity)
        {
            SendPropertyChanging();
            entity.SaleOrder = this;
        }
    
        private void detach_ReceivePaymentToSaleOrderLine(PReceivePaymentToSaleOrderLine entity)
        {
            SendPropertyChanging();
            entity.SaleOrder = null;
        }
    
        /// <summary>
        /// The settle-return callbacks follow the same attach and detach pattern.
        /// </summary>
        private void attach_SettleSaleReturnToSaleOrderLine(PSettleSaleReturnToSaleOrderLine entity)
        {
            SendPropertyChanging();
            entity.SaleOrder = this;
        }
    
        private void detach_SettleSaleReturnToSaleOrderLine(PSettleSaleReturnToSaleOrderLine entity)
        {
            SendPropertyChanging();
            entity.SaleOrder = null;
        }
    
        /// <summary>
        /// These take the base line type, so one pair of callbacks serves every type of line.
        /// </summary>
        private void attach_SaleOrderLine(PSaleOrderLineBase entity)
        {
            SendPropertyChanging();
            entity.SaleOrder = this;
        }
    
        private void detach_SaleOrderLine(PSaleOrderLineBase entity)
        {
            SendPropertyChanging();
            entity.SaleOrder = null;
        }
    
        /// <summary>
        /// The property callbacks are the last attach and detach pair and follow the same pattern.
        /// </summary>
        private void attach_SaleOrderProperty(PSaleOrderProperty entity)
        {
            SendPropertyChanging();
            entity.SaleOrder = this;
        }
    
        private void detach_SaleOrderProperty(PSaleOrderProperty entity)
        {
            SendPropertyChanging();
            entity.SaleOrder = null;
        }
    
        /// <summary>
        /// Each factory runs only when its field is still null, so services passed to the
        /// constructor are kept and a repeated call changes nothing. A factory that returns null
        /// leaves that service unset until the next call.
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
        /// After this, getters no longer lazy-load and setters still raise events but force no
        /// change detection, until SetServices supplies the services again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }
        /// <summary>
        /// Every setter calls this through the interface cast. It does nothing while
        /// _ForceDetectChanges is null.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            _ForceDetectChanges?.ForceDetectChanges();
        }
        /// <summary>
        /// The key is written straight to the field with no events and no forced change detection,
        /// so listeners are not told about it. Foreign keys already copied into related entities
        /// keep the old id.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }
        

        #endregion

        /// <summary>
        /// One static instance serves every SendPropertyChanging call on every PSaleOrder, so
        /// raising PropertyChanging creates no new event-args object.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
    }
}
