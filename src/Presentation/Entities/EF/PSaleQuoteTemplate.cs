/*
 * Maps one row of the SaleQuoteTemplate table to an object that reports every change. Each scalar
 * setter compares the new value with the old one and does nothing if they are equal; otherwise it
 * raises PropertyChanging, stores the value, raises PropertyChanged and asks the injected change
 * detector to run. Single-reference setters also keep the related entity's inverse collection in
 * step and copy that entity's id into the matching foreign-key field. The three child collections
 * are NotifyingHashSet instances built with this entity's attach and detach callbacks, which point
 * each child's SaleQuoteTemplate back here. Navigation getters give the lazy loader and the load
 * invoker a chance to fill the backing field before returning it; both services come from the
 * second constructor or from SetServices.
 */
namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.Utilities.Context;
    using Microsoft.EntityFrameworkCore.Infrastructure;

    /// <summary>
    /// The three service fields and the two event fields are marked NonSerialized, so a serialized
    /// copy carries only the column values, references and collections, and must be given services
    /// again through SetServices before it lazy-loads or reports changes.
    /// </summary>
    [Serializable]
    [Table("SaleQuoteTemplate")]
    public class PSaleQuoteTemplate: IEFPresentationEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices, ICardedObject
    {
        #region Constructor

        /// <summary>
        /// Leaves every single reference null and creates all three child collections with this
        /// entity as owner, so the collections are never null after construction unless a setter
        /// later replaces them.
        /// </summary>
        public PSaleQuoteTemplate()
        {
            _Card = null;
            _Category = null;
            _Currency = null;
            _ReferralSource = null;
            _SalesPerson = null;
            _ShippingMethod = null;
            _Term = null;
            // Each collection is given an attach and a detach callback from the bottom of the
            // class; the attach callbacks set the child's SaleQuoteTemplate to this entity and the
            // detach callbacks set it to null.
            _Action = new NotifyingHashSet<PCreateSaleQuoteFromTemplateAction>(this, attach_Action, detach_Action);
            _SaleQuote = new NotifyingHashSet<PSaleQuote>(this, attach_SaleQuote, detach_SaleQuote);
            _SaleQuoteLineTemplate = new NotifyingHashSet<PSaleQuoteLineTemplateBase>(this, attach_SaleQuoteLineTemplate, detach_SaleQuoteLineTemplate);
        }

        /// <summary>
        /// Runs the parameterless constructor first so the collections exist before the services
        /// are stored. The change detector is not set here, so setters stay silent toward it until
        /// SetServices supplies one.
        /// </summary>
        public PSaleQuoteTemplate(Microsoft.EntityFrameworkCore.Infrastructure.ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        #endregion
        #region Private members

        /// <summary>
        /// Backing field for the key; also returned by IEntityServices.RealId and zeroed by
        /// ResetEntityId.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Row-version bytes for the Timestamp column.
        /// </summary>
        private byte[] _ChangeCtr;
        private DateTime _DateCreated;
        private string _Description;
        private string _Memo;
        private int? _CategoryId;
        private decimal _Amount;
        private decimal _AmountForeign;
        private int? _CardId;
        private string _Address;
        private int? _DeliveryIntention;
        private int? _ForeignCurrencyId;
        private string _ForeignCurrencyCode;
        private int? _SalesPersonId;
        private string _Comment;
        private int? _ShippingMethodId;
        private int? _ReferralSourceId;
        private int? _TermsId;
        private bool _TaxInclusiveAmounts;
        /// <summary>
        /// Nullable flag, so the column can hold true, false or no value.
        /// </summary>
        private bool? _SaveChanges;
        private PCard _Card;
        private PCategory _Category;
        private PCurrency _Currency;
        private PReferralSource _ReferralSource;
        /// <summary>
        /// A second card reference, separate from _Card; it is kept in step with the card's
        /// SaleQuoteTemplate_SalesPerson collection, not its SaleQuoteTemplate collection.
        /// </summary>
        private PCard _SalesPerson;
        private PShippingMethod _ShippingMethod;
        private PTerm _Term;
        private ICollection<PCreateSaleQuoteFromTemplateAction> _Action;
        private ICollection<PSaleQuote> _SaleQuote;
        private ICollection<PSaleQuoteLineTemplateBase> _SaleQuoteLineTemplate;
        #endregion

        #region EntityServices

        /// <summary>
        /// When null, navigation getters skip lazy loading and return whatever the backing field
        /// already holds.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;

        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;

        /// <summary>
        /// Only SetServices fills this field; while it is null, IEntityServices.ForceDetectChanges
        /// does nothing.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        #endregion

        #region Entity Properties

        /// <summary>
        /// Primary key. Its setter follows the same pattern as every scalar property below:
        /// compare, raise Changing, assign, raise Changed, then force change detection.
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
                // Assigning the current value raises no events and does not trigger change
                // detection.
                if (_RecordID != value)
                {
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");

                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Concurrency token. Arrays compare by reference here, so assigning a new array with the
        /// same bytes still counts as a change and raises both events.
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
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");

                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("DateCreated", TypeName = "datetime")]
        public DateTime DateCreated
        {
            get
            {
                return _DateCreated;
            }
            set
            {
                if (_DateCreated != value)
                {
                    // The value must fall inside the SQL Server datetime range, 1753-01-01 to
                    // 9999-12-31. For example, default(DateTime), year 1, throws. The check runs
                    // before any event, so a rejected value leaves the field and listeners
                    // untouched.
                    if(value < System.Data.SqlTypes.SqlDateTime.MinValue.Value || value > System.Data.SqlTypes.SqlDateTime.MaxValue.Value)
                    {
                        throw new HuxleyDataException(ExceptionCodes.CF_MAX_LENGTH_EXCEED, "Invalid Date", value);
                    }
                    SendPropertyChanging();
                    _DateCreated = value;
                    SendPropertyChanged("DateCreated");

                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The StringLength attribute describes the column; the setter itself does not check the
        /// length before storing.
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
                if (_Description != value)
                {
                    SendPropertyChanging();
                    _Description = value;
                    SendPropertyChanged("Description");

                    ((IEntityServices) this).ForceDetectChanges();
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

                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Foreign key for Category; the Category setter also writes this field directly, raising
        /// only the Category events.
        /// </summary>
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

                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Money value limited to what a decimal(19,6) column can hold.
        /// </summary>
        [Mapped]
        [Column("Amount")]
        public decimal Amount
        {
            get
            {
                return _Amount;
            }
            set
            {
                if (_Amount != value)
                {
                    try
                    {
                        // The converted result is discarded, so this call only acts as a range
                        // check and the field keeps the value exactly as given. With precision 19
                        // and scale 6, at most 13 digits may sit before the point: 9999999999999.5
                        // passes, while 10000000000000 fails the conversion.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception exception)
                    {
                        // Any failure from the conversion is rethrown as a HuxleyDataException
                        // holding the original exception, and the field keeps its old value.
                        throw new HuxleyDataException(ExceptionCodes.CF_MAX_LENGTH_EXCEED, exception);
                    }
                    SendPropertyChanging();
                    _Amount = value;
                    SendPropertyChanged("Amount");

                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Second money value, with the same decimal(19,6) limit as Amount.
        /// </summary>
        [Mapped]
        [Column("AmountForeign")]
        public decimal AmountForeign
        {
            get
            {
                return _AmountForeign;
            }
            set
            {
                if (_AmountForeign != value)
                {
                    try
                    {
                        // Same range check as Amount; the converted result is again discarded.
                        System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6);
                    }
                    catch (Exception exception)
                    {
                        throw new HuxleyDataException(ExceptionCodes.CF_MAX_LENGTH_EXCEED, exception);
                    }
                    SendPropertyChanging();
                    _AmountForeign = value;
                    SendPropertyChanged("AmountForeign");

                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Foreign key for Card; the Card setter also writes the field directly, so a Card
        /// assignment changes this value without raising CardId events.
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

                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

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

                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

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

                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Foreign key written by the Currency setter as well as by this setter.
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

                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Three-character code; the Currency setter does not touch it, so it is kept separately
        /// from ForeignCurrencyId.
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

                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Foreign key for the SalesPerson card, written directly by the SalesPerson setter as
        /// well.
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

                    ((IEntityServices) this).ForceDetectChanges();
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

                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Foreign key for ShippingMethod, also written by its navigation setter.
        /// </summary>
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

                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Foreign key for ReferralSource, also written by its navigation setter.
        /// </summary>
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

                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Foreign key for Term; note the column and field are named TermsId while the navigation
        /// is Term.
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

                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("TaxInclusiveAmounts")]
        public bool TaxInclusiveAmounts
        {
            get
            {
                return _TaxInclusiveAmounts;
            }
            set
            {
                if (_TaxInclusiveAmounts != value)
                {
                    SendPropertyChanging();
                    _TaxInclusiveAmounts = value;
                    SendPropertyChanged("TaxInclusiveAmounts");

                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Nullable flag column; comparing two nullable values treats null and false as different,
        /// so switching between them raises events.
        /// </summary>
        [Mapped]
        [Column("SaveChanges")]
        public bool? SaveChanges
        {
            get
            {
                return _SaveChanges;
            }
            set
            {
                if (_SaveChanges != value)
                {
                    SendPropertyChanging();
                    _SaveChanges = value;
                    SendPropertyChanged("SaveChanges");

                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        #endregion

        #region Entity Navigation

        /// <summary>
        /// Reference to a card, paired with CardId and with the card's SaleQuoteTemplate
        /// collection.
        /// </summary>
        [Mapped]
        public PCard Card
        {
            get
            {
                // The navigation name passed to the loader must match the property name exactly,
                // or nothing is loaded for it.
                _LazyLoader?.Load(this, "Card");
                _LoadInvoker?.Invoke(_Card);
                return _Card;
            }
            set
            {
                // The old reference is cleared before it leaves the old card's collection. If that
                // removal calls back into this setter with null, the setter sees null equal to
                // null and returns at once instead of removing again.
                PCard currentValue = _Card;
                if (currentValue != value)
                {
                    SendPropertyChanging();

                    if (currentValue != null)
                    {
                        _Card = null;
                        currentValue.SaleQuoteTemplate.Remove(this);
                    }

                    // The new reference is stored before the new card's collection gets this
                    // entity, so a callback from that collection finds the reference already equal
                    // and stops.
                    _Card = value;

                    if (value != null)
                    {
                        value.SaleQuoteTemplate.Add(this);
                        // The foreign key is copied from the card's RealId at assignment time;
                        // this setter does not update it again if the card's id changes later.
                        _CardId = ((IEntityServices) value).RealId;
                    }
                    else
                    {
                        // Clearing the reference also clears the foreign key, so CardId becomes
                        // null.
                        _CardId = default(int?);
                    }

                    SendPropertyChanged("Card");

                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Reference to a category, kept in step with the category's SaleQuoteTemplate collection
        /// and with CategoryId, in the same order as Card.
        /// </summary>
        [Mapped]
        public PCategory Category
        {
            get
            {
                _LazyLoader?.Load(this, "Category");
                _LoadInvoker?.Invoke(_Category);
                return _Category;
            }
            set
            {
                PCategory currentValue = _Category;
                if (currentValue != value)
                {
                    SendPropertyChanging();

                    if (currentValue != null)
                    {
                        _Category = null;
                        currentValue.SaleQuoteTemplate.Remove(this);
                    }

                    _Category = value;

                    if (value != null)
                    {
                        value.SaleQuoteTemplate.Add(this);
                        _CategoryId = ((IEntityServices) value).RealId;
                    }
                    else
                    {
                        _CategoryId = default(int?);
                    }

                    SendPropertyChanged("Category");

                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Unlike the other references, Currency has no inverse collection to update; its setter
        /// stores the reference and raises Changed before writing ForeignCurrencyId, and no
        /// ForeignCurrencyId events are raised.
        /// </summary>
        [Mapped]
        public PCurrency Currency
        {
            get
            {
                _LazyLoader?.Load(this, "Currency");
                _LoadInvoker?.Invoke(_Currency);
                return _Currency;
            }
            set
            {
                if (_Currency != value)
                {
                    SendPropertyChanging();
                    _Currency = value;
                    SendPropertyChanged("Currency");

                    if (value != null)
                    {
                        _ForeignCurrencyId = ((IEntityServices) value).RealId;
                    }
                    else
                    {
                        _ForeignCurrencyId = default(int?);
                    }

                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Reference to a referral source, kept in step with its SaleQuoteTemplate collection and
        /// with ReferralSourceId.
        /// </summary>
        [Mapped]
        public PReferralSource ReferralSource
        {
            get
            {
                _LazyLoader?.Load(this, "ReferralSource");
                _LoadInvoker?.Invoke(_ReferralSource);
                return _ReferralSource;
            }
            set
            {
                PReferralSource currentValue = _ReferralSource;
                if (currentValue != value)
                {
                    SendPropertyChanging();

                    if (currentValue != null)
                    {
                        _ReferralSource = null;
                        currentValue.SaleQuoteTemplate.Remove(this);
                    }

                    _ReferralSource = value;

                    if (value != null)
                    {
                        value.SaleQuoteTemplate.Add(this);
                        _ReferralSourceId = ((IEntityServices) value).RealId;
                    }
                    else
                    {
                        _ReferralSourceId = default(int?);
                    }

                    SendPropertyChanged("ReferralSource");

                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The same card may be both Card and SalesPerson; each role is tracked in its own
        /// collection on the card.
        /// </summary>
        [Mapped]
        public PCard SalesPerson
        {
            get
            {
                _LazyLoader?.Load(this, "SalesPerson");
                _LoadInvoker?.Invoke(_SalesPerson);
                return _SalesPerson;
            }
            set
            {
                PCard currentValue = _SalesPerson;
                if (currentValue != value)
                {
                    SendPropertyChanging();

                    if (currentValue != null)
                    {
                        _SalesPerson = null;
                        currentValue.SaleQuoteTemplate_SalesPerson.Remove(this);
                    }

                    _SalesPerson = value;

                    if (value != null)
                    {
                        value.SaleQuoteTemplate_SalesPerson.Add(this);
                        _SalesPersonId = ((IEntityServices) value).RealId;
                    }
                    else
                    {
                        _SalesPersonId = default(int?);
                    }

                    SendPropertyChanged("SalesPerson");

                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Reference to a shipping method, kept in step with its SaleQuoteTemplate collection and
        /// with ShippingMethodId.
        /// </summary>
        [Mapped]
        public PShippingMethod ShippingMethod
        {
            get
            {
                _LazyLoader?.Load(this, "ShippingMethod");
                _LoadInvoker?.Invoke(_ShippingMethod);
                return _ShippingMethod;
            }
            set
            {
                PShippingMethod currentValue = _ShippingMethod;
                if (currentValue != value)
                {
                    SendPropertyChanging();

                    if (currentValue != null)
                    {
                        _ShippingMethod = null;
                        currentValue.SaleQuoteTemplate.Remove(this);
                    }

                    _ShippingMethod = value;

                    if (value != null)
                    {
                        value.SaleQuoteTemplate.Add(this);
                        _ShippingMethodId = ((IEntityServices) value).RealId;
                    }
                    else
                    {
                        _ShippingMethodId = default(int?);
                    }

                    SendPropertyChanged("ShippingMethod");

                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Reference to a term, kept in step with its SaleQuoteTemplate collection and with
        /// TermsId.
        /// </summary>
        [Mapped]
        public PTerm Term
        {
            get
            {
                _LazyLoader?.Load(this, "Term");
                _LoadInvoker?.Invoke(_Term);
                return _Term;
            }
            set
            {
                PTerm currentValue = _Term;
                if (currentValue != value)
                {
                    SendPropertyChanging();

                    if (currentValue != null)
                    {
                        _Term = null;
                        currentValue.SaleQuoteTemplate.Remove(this);
                    }

                    _Term = value;

                    if (value != null)
                    {
                        value.SaleQuoteTemplate.Add(this);
                        _TermsId = ((IEntityServices) value).RealId;
                    }
                    else
                    {
                        _TermsId = default(int?);
                    }

                    SendPropertyChanged("Term");

                    ((IEntityServices) this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Children created from this template; the getter lazy-loads before returning the set.
        /// </summary>
        [Mapped]
        public ICollection<PCreateSaleQuoteFromTemplateAction> Action
        {
            get
            {
                _LazyLoader?.Load(this, "Action");
                _LoadInvoker?.Invoke(_Action);
                return _Action;
            }
            set
            {
                // The whole collection is replaced with no equality check and no property events.
                // Only a NotifyingHashSet is given this entity's services; any other ICollection
                // is stored as it is.
                _Action = value;
                (value as NotifyingHashSet<PCreateSaleQuoteFromTemplateAction>)?.InjectEntityServices(this);
                ((IEntityServices) this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Quotes that point to this template through their SaleQuoteTemplate reference.
        /// </summary>
        [Mapped]
        public ICollection<PSaleQuote> SaleQuote
        {
            get
            {
                _LazyLoader?.Load(this, "SaleQuote");
                _LoadInvoker?.Invoke(_SaleQuote);
                return _SaleQuote;
            }
            set
            {
                // Same replacement rule as Action: no events, and services are injected only when
                // the new value is a NotifyingHashSet.
                _SaleQuote = value;
                (value as NotifyingHashSet<PSaleQuote>)?.InjectEntityServices(this);
                ((IEntityServices) this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Line templates belonging to this template, held as the base type
        /// PSaleQuoteLineTemplateBase.
        /// </summary>
        [Mapped]
        public ICollection<PSaleQuoteLineTemplateBase> SaleQuoteLineTemplate
        {
            get
            {
                _LazyLoader?.Load(this, "SaleQuoteLineTemplate");
                _LoadInvoker?.Invoke(_SaleQuoteLineTemplate);
                return _SaleQuoteLineTemplate;
            }
            set
            {
                // Same replacement rule as the other collection setters.
                _SaleQuoteLineTemplate = value;
                (value as NotifyingHashSet<PSaleQuoteLineTemplateBase>)?.InjectEntityServices(this);
                ((IEntityServices) this).ForceDetectChanges();
            }
        }

        #endregion

        #region Change handling and SCL boilerplate

        /// <summary>
        /// The raw key value; related entities copy it into their foreign keys when this entity is
        /// assigned to them.
        /// </summary>
        int IEntityServices.RealId
        {
            get
            {
                return _RecordID;
            }
        }
        /// <summary>
        /// Handlers are not serialized, so listeners must subscribe again after deserialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Every Changing notification uses one shared argument object with an empty property name,
        /// so listeners learn that something is about to change but not which property.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((PropertyChanging != null))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Unlike Changing, each Changed notification names the property and allocates a new
        /// argument object.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((PropertyChanged != null))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Raises Changing on this template, then points the added child at it; that assignment
        /// runs the child's own SaleQuoteTemplate setter.
        /// </summary>
        private void attach_Action(PCreateSaleQuoteFromTemplateAction entity)
        {
            SendPropertyChanging();
            entity.SaleQuoteTemplate = this;
        }

        /// <summary>
        /// Clears the child's back-reference when it leaves the Action set.
        /// </summary>
        private void detach_Action(PCreateSaleQuoteFromTemplateAction entity)
        {
            SendPropertyChanging();
            entity.SaleQuoteTemplate = null;
        }

        /// <summary>
        /// Points a quote added to SaleQuote back at this template.
        /// </summary>
        private void attach_SaleQuote(PSaleQuote entity)
        {
            SendPropertyChanging();
            entity.SaleQuoteTemplate = this;
        }

        /// <summary>
        /// Clears a quote's back-reference when it leaves SaleQuote.
        /// </summary>
        private void detach_SaleQuote(PSaleQuote entity)
        {
            SendPropertyChanging();
            entity.SaleQuoteTemplate = null;
        }

        /// <summary>
        /// Points a line template added to the set back at this template.
        /// </summary>
        private void attach_SaleQuoteLineTemplate(PSaleQuoteLineTemplateBase entity)
        {
            SendPropertyChanging();
            entity.SaleQuoteTemplate = this;
        }

        /// <summary>
        /// Clears a line template's back-reference when it leaves the set.
        /// </summary>
        private void detach_SaleQuoteLineTemplate(PSaleQuoteLineTemplateBase entity)
        {
            SendPropertyChanging();
            entity.SaleQuoteTemplate = null;
        }

        /// <summary>
        /// Fills only the services that are still null, and calls each factory only when its slot
        /// is empty, so services set by the constructor or an earlier call are kept.
        /// </summary>
        void IEntityServices.SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null)
            {
                _LazyLoader = lazyLoader();
            }

            if (_LoadInvoker == null)
            {
                _LoadInvoker = loadInvoker();
            }

            if(_ForceDetectChanges == null)
            {
                _ForceDetectChanges = forceDetectChanges();
            }
        }

        /// <summary>
        /// After this call, getters no longer lazy-load and setters no longer trigger change
        /// detection until SetServices runs again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Silently does nothing when no detector has been injected, which is the case right after
        /// either constructor.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            if(_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Writes the field directly, so no events are raised and no change detection runs; foreign
        /// keys that other entities copied from this id keep their old value.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

        /// <summary>
        /// One static instance is shared by all templates, since its only content is the empty
        /// property name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);



        #endregion

    }
}
