/*
 * Maps one row of the PurchaseOrder table as an Entity Framework Core entity that reports its own
 * edits. Each scalar setter does nothing when the value is unchanged; otherwise it validates dates
 * and decimals, raises PropertyChanging, stores the value, raises PropertyChanged and asks the
 * injected change-detection service to run. Each reference setter also moves this order between
 * the old and new parent's collection and copies the parent's RealId into the matching foreign-key
 * field. The child collections are NotifyingHashSet instances built in the constructor with this
 * class's attach and detach callbacks. The lazy-loader, load-invoker and change-detection services
 * arrive through the constructor or SetServices, and every call to them is skipped while they are
 * null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Binary serialization writes every field except those marked NonSerialized, which are the
    /// three service fields and both event fields. A deserialized instance therefore has no
    /// services and no subscribers until SetServices is called and handlers are attached again.
    /// </summary>
    [Serializable]
    [Table("PurchaseOrder")]
    public class PPurchaseOrder : IEFPresentationEntity, IEntityServices, ICardedObject
    {
        #region Scalar Properties

        /// <summary>
        /// Backing field for the primary key. RealId returns it, and ResetEntityId zeroes it
        /// without going through the setter. Reference setters on related entities read this value
        /// through RealId when they fill in their own foreign keys.
        /// </summary>
        private int _RecordID;
        /// <summary>
        /// Key marks this column as the primary key for EF Core. Like every scalar setter here, it
        /// ignores an assignment equal to the current value, so no events fire and no change
        /// detection is forced.
        /// </summary>
        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            get { return _RecordID; }
            set
            {
                // This guard is the only thing that decides whether events fire. Assigning 5 when
                // the field already holds 5 returns at once, so subscribers never see a change
                // that did not happen.
                if (_RecordID != value)
                {
                    // Changing is raised before the field is written, so a handler can still read
                    // the old value. It always carries the shared empty-name event args, so it
                    // cannot say which property is about to change.
                    SendPropertyChanging();

                    _RecordID = value;

                    // Changed names the property, so handlers can tell which value moved.
                    // ForceDetectChanges is implemented explicitly, so it can only be reached
                    // through the interface cast. It does nothing until a change-detection service
                    // has been injected.
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Timestamp makes EF Core treat this column as a row-version concurrency token. The !=
        /// test compares array references, not contents, so assigning a new array with the same
        /// bytes still counts as a change and raises both events.
        /// </summary>
        private byte[] _ChangeCtr;
        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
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
        /// The column is SQL datetime, which accepts only the SqlDateTime range (1753-01-01 to
        /// 9999-12-31). A value outside that range throws HuxleyDataException before any event is
        /// raised. The range test runs only after the equality guard, so assigning
        /// default(DateTime) to a fresh instance, whose field already holds that value, passes
        /// silently.
        /// </summary>
        private DateTime _DateOccurred;
        [Mapped]
        [Column("DateOccurred", TypeName = "datetime")]
        public DateTime DateOccurred
        {
            get { return _DateOccurred; }
            set
            {
                if (_DateOccurred != value)
                {
                    // Example: DateTime.MinValue (year 1) is below SqlDateTime.MinValue (year
                    // 1753), so it throws whenever it differs from the stored value. 2020-06-30
                    // passes and goes on to the events.
                    if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
                    {
                        throw new HuxleyDataException(
                            ExceptionCodes.Usage_AttemptToPassInvalidDataToService,
                            "Invalid Date", value);
                    }

                    SendPropertyChanging();

                    _DateOccurred = value;

                    SendPropertyChanged("DateOccurred");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// StringLength(255) is metadata used by EF Core and the validation attributes. The setter
        /// does not check the length itself, so a longer string is stored in memory and only
        /// rejected wherever that metadata is enforced.
        /// </summary>
        private string _Description;
        [Mapped]
        [StringLength(255)]
        [Column("Description")]
        public string Description
        {
            get { return _Description; }
            set
            {
                if (_Description != value)
                {
                    SendPropertyChanging();

                    _Description = value;

                    SendPropertyChanged("Description");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        private string _Memo;
        [Mapped]
        [StringLength(255)]
        [Column("Memo")]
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

        /// <summary>
        /// Writing this foreign key directly does not change the Category reference. The Category
        /// setter, however, writes the backing field directly, so changes made through the
        /// reference raise no CategoryId events of their own.
        /// </summary>
        private int? _CategoryId;
        [Mapped]
        [Column("CategoryId")]
        public int? CategoryId
        {
            get { return _CategoryId; }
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
        /// Every decimal setter here checks the new value against the column's declared precision
        /// and scale before storing it.
        /// </summary>
        private decimal _CachedAmount;
        [Mapped]
        [Column("CachedAmount")]
        public decimal CachedAmount
        {
            get { return _CachedAmount; }
            set
            {
                if (_CachedAmount != value)
                {
                    // ConvertToPrecScale to precision 19 and scale 6 leaves 13 digits before the
                    // decimal point. For example, 1234567890123.5 fits, but 12345678901234.5 has
                    // 14 integer digits and throws. The converted result is thrown away, so the
                    // field keeps the original decimal value exactly as passed in.
                    try { System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6); }
                    catch (Exception _)
                    {
                        throw new HuxleyDataException(
                            ExceptionCodes.Usage_AttemptToPassInvalidDataToService, _);
                    }

                    SendPropertyChanging();

                    _CachedAmount = value;

                    SendPropertyChanged("CachedAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Uses the same 19,6 limit as CachedAmount. It is checked independently, so the two
        /// amounts can fail or pass separately.
        /// </summary>
        private decimal _CachedAmountForeign;
        [Mapped]
        [Column("CachedAmountForeign")]
        public decimal CachedAmountForeign
        {
            get { return _CachedAmountForeign; }
            set
            {
                if (_CachedAmountForeign != value)
                {
                    try { System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6); }
                    catch (Exception _)
                    {
                        throw new HuxleyDataException(
                            ExceptionCodes.Usage_AttemptToPassInvalidDataToService, _);
                    }

                    SendPropertyChanging();

                    _CachedAmountForeign = value;

                    SendPropertyChanged("CachedAmountForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Foreign key to the card. The Card setter keeps it in step, but setting the id here
        /// leaves _Card pointing at whatever object it held before.
        /// </summary>
        private int? _CardId;
        [Mapped]
        [Column("CardId")]
        public int? CardId
        {
            get { return _CardId; }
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
        /// Has a 4000-character length attribute. Like the other strings, equality uses string
        /// value comparison, so assigning an equal string with different identity raises no events.
        /// </summary>
        private string _Address;
        [Mapped]
        [StringLength(4000)]
        [Column("Address")]
        public string Address
        {
            get { return _Address; }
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
        /// A nullable id with no reference property in this class. Changing it only affects this
        /// field and its events.
        /// </summary>
        private int? _SessionId;
        [Mapped]
        [Column("SessionId")]
        public int? SessionId
        {
            get { return _SessionId; }
            set
            {
                if (_SessionId != value)
                {
                    SendPropertyChanging();

                    _SessionId = value;

                    SendPropertyChanged("SessionId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Written directly by the Currency setter when a currency object is assigned. Setting it
        /// here does not load or replace Currency.
        /// </summary>
        private int? _ForeignCurrencyId;
        [Mapped]
        [Column("ForeignCurrencyId")]
        public int? ForeignCurrencyId
        {
            get { return _ForeignCurrencyId; }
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
        /// A three-character column kept separately from ForeignCurrencyId. The Currency setter
        /// does not touch it, so callers must keep the two consistent themselves.
        /// </summary>
        private string _ForeignCurrencyCode;
        [Mapped]
        [StringLength(3)]
        [Column("ForeignCurrencyCode")]
        public string ForeignCurrencyCode
        {
            get { return _ForeignCurrencyCode; }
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

        /// <summary>
        /// A 255-character text column with the standard notify-on-change setter.
        /// </summary>
        private string _ReferenceForCard;
        [Mapped]
        [StringLength(255)]
        [Column("ReferenceForCard")]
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

        /// <summary>
        /// A 2000-character text column with the standard notify-on-change setter.
        /// </summary>
        private string _Comment;
        [Mapped]
        [StringLength(2000)]
        [Column("Comment")]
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

        /// <summary>
        /// Foreign key that the ShippingMethod setter overwrites whenever a method object is
        /// assigned or cleared.
        /// </summary>
        private int? _ShippingMethodId;
        [Mapped]
        [Column("ShippingMethodId")]
        public int? ShippingMethodId
        {
            get { return _ShippingMethodId; }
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
        /// A nullable datetime column. Null skips the range check, so clearing the date always
        /// succeeds once it differs from the current value.
        /// </summary>
        private DateTime? _PromisedDate;
        [Mapped]
        [Column("PromisedDate", TypeName = "datetime")]
        public DateTime? PromisedDate
        {
            get { return _PromisedDate; }
            set
            {
                if (_PromisedDate != value)
                {
                    if (value.HasValue)
                    {
                        // Only a non-null value is compared with the SqlDateTime bounds. The
                        // exception carries the nullable value that was passed in.
                        if (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue)
                        {
                            throw new HuxleyDataException(
                                ExceptionCodes.Usage_AttemptToPassInvalidDataToService,
                                "Invalid Date", value);
                        }
                    }

                    SendPropertyChanging();

                    _PromisedDate = value;

                    SendPropertyChanged("PromisedDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Foreign key that the Term setter fills from the assigned term's RealId, or sets to null
        /// when the term is cleared.
        /// </summary>
        private int? _TermsId;
        [Mapped]
        [Column("TermsId")]
        public int? TermsId
        {
            get { return _TermsId; }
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
        /// A nullable integer stored as given; the setter applies no range or value check.
        /// </summary>
        private int? _DeliveryIntention;
        [Mapped]
        [Column("DeliveryIntention")]
        public int? DeliveryIntention
        {
            get { return _DeliveryIntention; }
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
        /// A non-nullable integer stored as given. It starts at 0 on a new instance, and the setter
        /// applies no range check.
        /// </summary>
        private int _DeliveryAction;
        [Mapped]
        [Column("DeliveryAction")]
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

        /// <summary>
        /// BalanceDue subtracts this from CachedAmount plus CachedTaxAmount through a delegate. For
        /// example, 100 + 10 − 30 gives 80. Uses the same 19,6 limit as the other amounts.
        /// </summary>
        private decimal _AllocatedAmount;
        [Mapped]
        [Column("AllocatedAmount")]
        public decimal AllocatedAmount
        {
            get { return _AllocatedAmount; }
            set
            {
                if (_AllocatedAmount != value)
                {
                    try { System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6); }
                    catch (Exception _)
                    {
                        throw new HuxleyDataException(
                            ExceptionCodes.Usage_AttemptToPassInvalidDataToService, _);
                    }

                    SendPropertyChanging();

                    _AllocatedAmount = value;

                    SendPropertyChanged("AllocatedAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The foreign-currency counterpart of AllocatedAmount, with the same 19,6 limit.
        /// </summary>
        private decimal _AllocatedAmountForeign;
        [Mapped]
        [Column("AllocatedAmountForeign")]
        public decimal AllocatedAmountForeign
        {
            get { return _AllocatedAmountForeign; }
            set
            {
                if (_AllocatedAmountForeign != value)
                {
                    try { System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6); }
                    catch (Exception _)
                    {
                        throw new HuxleyDataException(
                            ExceptionCodes.Usage_AttemptToPassInvalidDataToService, _);
                    }

                    SendPropertyChanging();

                    _AllocatedAmountForeign = value;

                    SendPropertyChanged("AllocatedAmountForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Foreign key that the PurchaseQuote setter writes from the quote's RealId.
        /// </summary>
        private int? _OriginatingQuoteId;
        [Mapped]
        [Column("OriginatingQuoteId")]
        public int? OriginatingQuoteId
        {
            get { return _OriginatingQuoteId; }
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
        /// A plain integer column. The setter applies no check on which values are allowed.
        /// </summary>
        private int _Status;
        [Mapped]
        [Column("Status")]
        public int Status
        {
            get { return _Status; }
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
        /// Foreign key that the PurchaseOrderTemplate setter writes, even though the names of the
        /// two members differ.
        /// </summary>
        private int? _SourceTemplateId;
        [Mapped]
        [Column("SourceTemplateId")]
        public int? SourceTemplateId
        {
            get { return _SourceTemplateId; }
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
        /// Added to CachedAmount in BalanceDue, and checked against the same 19,6 limit.
        /// </summary>
        private decimal _CachedTaxAmount;
        [Mapped]
        [Column("CachedTaxAmount")]
        public decimal CachedTaxAmount
        {
            get { return _CachedTaxAmount; }
            set
            {
                if (_CachedTaxAmount != value)
                {
                    try { System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6); }
                    catch (Exception _)
                    {
                        throw new HuxleyDataException(
                            ExceptionCodes.Usage_AttemptToPassInvalidDataToService, _);
                    }

                    SendPropertyChanging();

                    _CachedTaxAmount = value;

                    SendPropertyChanged("CachedTaxAmount");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// The foreign-currency tax amount, with the same 19,6 limit and wrapping as the other
        /// amounts.
        /// </summary>
        private decimal _CachedTaxAmountForeign;
        [Mapped]
        [Column("CachedTaxAmountForeign")]
        public decimal CachedTaxAmountForeign
        {
            get { return _CachedTaxAmountForeign; }
            set
            {
                if (_CachedTaxAmountForeign != value)
                {
                    try { System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value), 19, 6); }
                    catch (Exception _)
                    {
                        throw new HuxleyDataException(
                            ExceptionCodes.Usage_AttemptToPassInvalidDataToService, _);
                    }

                    SendPropertyChanging();

                    _CachedTaxAmountForeign = value;

                    SendPropertyChanged("CachedTaxAmountForeign");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Foreign key that the BackOrderedPurchaseEvent setter writes from the event's RealId.
        /// </summary>
        private int? _BackOrderedPurchaseEventId;
        [Mapped]
        [Column("BackOrderedPurchaseEventId")]
        public int? BackOrderedPurchaseEventId
        {
            get { return _BackOrderedPurchaseEventId; }
            set
            {
                if (_BackOrderedPurchaseEventId != value)
                {
                    SendPropertyChanging();

                    _BackOrderedPurchaseEventId = value;

                    SendPropertyChanged("BackOrderedPurchaseEventId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Unlike the amounts, the rate is checked at scale 8, which leaves 11 integer digits
        /// within precision 19. For example, 12345678901.5 fits, but 123456789012.5 throws. Null
        /// skips the check entirely.
        /// </summary>
        private decimal? _CurrencyExchangeRate;
        [Mapped]
        [Column("CurrencyExchangeRate")]
        public decimal? CurrencyExchangeRate
        {
            get { return _CurrencyExchangeRate; }
            set
            {
                if (_CurrencyExchangeRate != value)
                {
                    if (value.HasValue)
                    {
                        try { System.Data.SqlTypes.SqlDecimal.ConvertToPrecScale(new System.Data.SqlTypes.SqlDecimal(value.Value), 19, 8); }
                        catch (Exception _)
                        {
                            throw new HuxleyDataException(
                                ExceptionCodes.Usage_AttemptToPassInvalidDataToService, _);
                        }
                    }

                    SendPropertyChanging();

                    _CurrencyExchangeRate = value;

                    SendPropertyChanged("CurrencyExchangeRate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// A nullable flag. Null, true and false each count as distinct values for the change
        /// guard.
        /// </summary>
        private bool? _TaxablePaymentsReporting;
        [Mapped]
        [Column("TaxablePaymentsReporting")]
        public bool? TaxablePaymentsReporting
        {
            get { return _TaxablePaymentsReporting; }
            set
            {
                if (_TaxablePaymentsReporting != value)
                {
                    SendPropertyChanging();

                    _TaxablePaymentsReporting = value;

                    SendPropertyChanged("TaxablePaymentsReporting");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// A nullable Guid. The setter does not generate one, so a new instance holds null until a
        /// value is assigned.
        /// </summary>
        private Guid? _UID;
        [Mapped]
        [Column("UID")]
        public Guid? UID
        {
            get { return _UID; }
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
        /// Uses the same SqlDateTime range check as DateOccurred. A new instance starts at
        /// default(DateTime), which the database column could not hold.
        /// </summary>
        private DateTime _LastModified;
        [Mapped]
        [Column("LastModified", TypeName = "datetime")]
        public DateTime LastModified
        {
            get { return _LastModified; }
            set
            {
                if (_LastModified != value)
                {
                    if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
                    {
                        throw new HuxleyDataException(
                            ExceptionCodes.Usage_AttemptToPassInvalidDataToService,
                            "Invalid Date", value);
                    }

                    SendPropertyChanging();

                    _LastModified = value;

                    SendPropertyChanged("LastModified");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        #endregion

        #region Navigation Properties

        /// <summary>
        /// The reference getter first asks the lazy loader to fill this navigation by name, then
        /// passes the current field to the load invoker, then returns the field. With no services,
        /// it just returns whatever the field holds.
        /// </summary>
        private PPurchaseEvent _BackOrderedPurchaseEvent;
        [Mapped]
        public PPurchaseEvent BackOrderedPurchaseEvent
        {
            get
            {
                _LazyLoader?.Load(this, "BackOrderedPurchaseEvent");
                _LoadInvoker?.Invoke(_BackOrderedPurchaseEvent);
                return _BackOrderedPurchaseEvent;
            }
            set
            {
                // The setter compares by reference, so a different object with equal contents
                // still counts as a change.
                var oldValue = _BackOrderedPurchaseEvent;

                if (!ReferenceEquals(oldValue, value))
                {
                    SendPropertyChanging();

                    if (oldValue != null)
                    {
                        // The field is cleared before Remove. If Remove calls back into this
                        // setter with null, the guard sees null against null and returns, instead
                        // of re-entering the removal.
                        _BackOrderedPurchaseEvent = null;
                        // The inverse collection on the purchase event has a different name from
                        // this property. Renaming either side means updating this call.
                        oldValue.PurchaseBackOrder_PurchaseEvent.Remove(this);
                    }

                    _BackOrderedPurchaseEvent = value;

                    if (value != null)
                    {
                        // Add runs after the field already holds the new parent. If Add assigns
                        // the same parent back to this property, the reference guard stops the
                        // recursion.
                        value.PurchaseBackOrder_PurchaseEvent.Add(this);
                        // The foreign key is copied once from the parent's RealId at assignment
                        // time. If the parent's key is set later, for example after it is saved,
                        // this field keeps the earlier value. It is written without raising an
                        // event for the id property.
                        _BackOrderedPurchaseEventId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _BackOrderedPurchaseEventId = null;
                    }

                    SendPropertyChanged("BackOrderedPurchaseEvent");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as BackOrderedPurchaseEvent: this order is removed from the old
        /// card's PurchaseOrder collection and added to the new one's, and _CardId follows the
        /// card's RealId.
        /// </summary>
        private PCard _Card;
        [Mapped]
        public PCard Card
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

                if (!ReferenceEquals(oldValue, value))
                {
                    SendPropertyChanging();

                    if (oldValue != null)
                    {
                        _Card = null;
                        oldValue.PurchaseOrder.Remove(this);
                    }

                    _Card = value;

                    if (value != null)
                    {
                        value.PurchaseOrder.Add(this);
                        // For example, assigning a card whose RealId is 42 sets _CardId to 42,
                        // while CardId raises no events. Assigning null later resets _CardId to
                        // null.
                        _CardId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _CardId = null;
                    }

                    SendPropertyChanged("Card");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Moves this order between categories' PurchaseOrder collections and keeps _CategoryId in
        /// step with the category's RealId.
        /// </summary>
        private PCategory _Category;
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
                var oldValue = _Category;

                if (!ReferenceEquals(oldValue, value))
                {
                    SendPropertyChanging();

                    if (oldValue != null)
                    {
                        _Category = null;
                        oldValue.PurchaseOrder.Remove(this);
                    }

                    _Category = value;

                    if (value != null)
                    {
                        value.PurchaseOrder.Add(this);
                        _CategoryId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _CategoryId = null;
                    }

                    SendPropertyChanged("Category");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Unlike the other references, no inverse collection is updated on either currency. Only
        /// this field and _ForeignCurrencyId change.
        /// </summary>
        private PCurrency _Currency;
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
                if (!ReferenceEquals(_Currency, value))
                {
                    SendPropertyChanging();

                    _Currency = value;

                    // PropertyChanged fires before _ForeignCurrencyId is written. A handler
                    // reacting to "Currency" therefore still reads the previous ForeignCurrencyId.
                    SendPropertyChanged("Currency");

                    if (value != null)
                    {
                        _ForeignCurrencyId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _ForeignCurrencyId = null;
                    }

                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Moves this order between templates' PurchaseOrder collections and keeps
        /// _SourceTemplateId in step with the template's RealId.
        /// </summary>
        private PPurchaseOrderTemplate _PurchaseOrderTemplate;
        [Mapped]
        public PPurchaseOrderTemplate PurchaseOrderTemplate
        {
            get
            {
                _LazyLoader?.Load(this, "PurchaseOrderTemplate");
                _LoadInvoker?.Invoke(_PurchaseOrderTemplate);
                return _PurchaseOrderTemplate;
            }
            set
            {
                var oldValue = _PurchaseOrderTemplate;

                if (!ReferenceEquals(oldValue, value))
                {
                    SendPropertyChanging();

                    if (oldValue != null)
                    {
                        _PurchaseOrderTemplate = null;
                        oldValue.PurchaseOrder.Remove(this);
                    }

                    _PurchaseOrderTemplate = value;

                    if (value != null)
                    {
                        value.PurchaseOrder.Add(this);
                        _SourceTemplateId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _SourceTemplateId = null;
                    }

                    SendPropertyChanged("PurchaseOrderTemplate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Moves this order between quotes' PurchaseOrder collections and keeps _OriginatingQuoteId
        /// in step with the quote's RealId.
        /// </summary>
        private PPurchaseQuote _PurchaseQuote;
        [Mapped]
        public PPurchaseQuote PurchaseQuote
        {
            get
            {
                _LazyLoader?.Load(this, "PurchaseQuote");
                _LoadInvoker?.Invoke(_PurchaseQuote);
                return _PurchaseQuote;
            }
            set
            {
                var oldValue = _PurchaseQuote;

                if (!ReferenceEquals(oldValue, value))
                {
                    SendPropertyChanging();

                    if (oldValue != null)
                    {
                        _PurchaseQuote = null;
                        oldValue.PurchaseOrder.Remove(this);
                    }

                    _PurchaseQuote = value;

                    if (value != null)
                    {
                        value.PurchaseOrder.Add(this);
                        _OriginatingQuoteId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _OriginatingQuoteId = null;
                    }

                    SendPropertyChanged("PurchaseQuote");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Moves this order between shipping methods' PurchaseOrder collections and keeps
        /// _ShippingMethodId in step with the method's RealId.
        /// </summary>
        private PShippingMethod _ShippingMethod;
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
                var oldValue = _ShippingMethod;

                if (!ReferenceEquals(oldValue, value))
                {
                    SendPropertyChanging();

                    if (oldValue != null)
                    {
                        _ShippingMethod = null;
                        oldValue.PurchaseOrder.Remove(this);
                    }

                    _ShippingMethod = value;

                    if (value != null)
                    {
                        value.PurchaseOrder.Add(this);
                        _ShippingMethodId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _ShippingMethodId = null;
                    }

                    SendPropertyChanged("ShippingMethod");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        /// <summary>
        /// Moves this order between terms' PurchaseOrder collections and keeps _TermsId in step
        /// with the term's RealId.
        /// </summary>
        private PTerm _Term;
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
                var oldValue = _Term;

                if (!ReferenceEquals(oldValue, value))
                {
                    SendPropertyChanging();

                    if (oldValue != null)
                    {
                        _Term = null;
                        oldValue.PurchaseOrder.Remove(this);
                    }

                    _Term = value;

                    if (value != null)
                    {
                        value.PurchaseOrder.Add(this);
                        _TermsId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _TermsId = null;
                    }

                    SendPropertyChanged("Term");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }


        /// <summary>
        /// Collection getters run the same lazy-load and load-invoker steps as the references. The
        /// field is never null on a constructed instance unless a setter replaces it with null.
        /// </summary>
        private ICollection<PReceiveItemEvent> _ReceiveItemEvent;
        [Mapped]
        public ICollection<PReceiveItemEvent> ReceiveItemEvent
        {
            get
            {
                _LazyLoader?.Load(this, "ReceiveItemEvent");
                _LoadInvoker?.Invoke(_ReceiveItemEvent);
                return _ReceiveItemEvent;
            }
            set
            {
                // Replacing the whole collection raises neither PropertyChanging nor
                // PropertyChanged. InjectEntityServices runs only when the new value is a
                // NotifyingHashSet; any other ICollection is stored without it.
                _ReceiveItemEvent = value;
                (value as NotifyingHashSet<PReceiveItemEvent>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// Passed to the collection in the constructor as its attach callback. It raises Changing
        /// on this order, then points the child's PurchaseOrder at this order, leaving the child's
        /// own setter to handle the rest.
        /// </summary>
        private void attach_ReceiveItemEvent(PReceiveItemEvent entity)
        {
            SendPropertyChanging();
            entity.PurchaseOrder = this;
        }

        /// <summary>
        /// The detach callback. It clears the child's back-reference, which runs the child's
        /// PurchaseOrder setter with null.
        /// </summary>
        private void detach_ReceiveItemEvent(PReceiveItemEvent entity)
        {
            SendPropertyChanging();
            entity.PurchaseOrder = null;
        }

        /// <summary>
        /// Has the same lazy-loading getter and replace-without-events setter as ReceiveItemEvent.
        /// </summary>
        private ICollection<PPurchaseEvent> _PurchaseEvent;
        [Mapped]
        public ICollection<PPurchaseEvent> PurchaseEvent
        {
            get
            {
                _LazyLoader?.Load(this, "PurchaseEvent");
                _LoadInvoker?.Invoke(_PurchaseEvent);
                return _PurchaseEvent;
            }
            set
            {
                _PurchaseEvent = value;
                (value as NotifyingHashSet<PPurchaseEvent>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// The attach callback for purchase events. It sets the event's PurchaseOrder to this
        /// order.
        /// </summary>
        private void attach_PurchaseEvent(PPurchaseEvent entity)
        {
            SendPropertyChanging();
            entity.PurchaseOrder = this;
        }

        /// <summary>
        /// The detach callback for purchase events. It clears the event's PurchaseOrder.
        /// </summary>
        private void detach_PurchaseEvent(PPurchaseEvent entity)
        {
            SendPropertyChanging();
            entity.PurchaseOrder = null;
        }

        /// <summary>
        /// Holds line entries typed as PPurchaseOrderLineBase, so the set can hold any subclass of
        /// that type.
        /// </summary>
        private ICollection<PPurchaseOrderLineBase> _PurchaseOrderLine;
        [Mapped]
        public ICollection<PPurchaseOrderLineBase> PurchaseOrderLine
        {
            get
            {
                _LazyLoader?.Load(this, "PurchaseOrderLine");
                _LoadInvoker?.Invoke(_PurchaseOrderLine);
                return _PurchaseOrderLine;
            }
            set
            {
                _PurchaseOrderLine = value;
                (value as NotifyingHashSet<PPurchaseOrderLineBase>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// The attach callback for lines. It sets the line's PurchaseOrder to this order.
        /// </summary>
        private void attach_PurchaseOrderLine(PPurchaseOrderLineBase entity)
        {
            SendPropertyChanging();
            entity.PurchaseOrder = this;
        }

        /// <summary>
        /// The detach callback for lines. It clears the line's PurchaseOrder.
        /// </summary>
        private void detach_PurchaseOrderLine(PPurchaseOrderLineBase entity)
        {
            SendPropertyChanging();
            entity.PurchaseOrder = null;
        }

        /// <summary>
        /// Has the same collection pattern as the other child sets, with PurchaseOrderProperty
        /// children.
        /// </summary>
        private ICollection<PPurchaseOrderProperty> _PurchaseOrderProperty;
        [Mapped]
        public ICollection<PPurchaseOrderProperty> PurchaseOrderProperty
        {
            get
            {
                _LazyLoader?.Load(this, "PurchaseOrderProperty");
                _LoadInvoker?.Invoke(_PurchaseOrderProperty);
                return _PurchaseOrderProperty;
            }
            set
            {
                _PurchaseOrderProperty = value;
                (value as NotifyingHashSet<PPurchaseOrderProperty>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// The attach callback for property rows. It sets the row's PurchaseOrder to this order.
        /// </summary>
        private void attach_PurchaseOrderProperty(PPurchaseOrderProperty entity)
        {
            SendPropertyChanging();
            entity.PurchaseOrder = this;
        }

        /// <summary>
        /// The detach callback for property rows. It clears the row's PurchaseOrder.
        /// </summary>
        private void detach_PurchaseOrderProperty(PPurchaseOrderProperty entity)
        {
            SendPropertyChanging();
            entity.PurchaseOrder = null;
        }

        /// <summary>
        /// Has the same collection pattern, with PPayBillToPurchaseOrderLine children.
        /// </summary>
        private ICollection<PPayBillToPurchaseOrderLine> _PayBillToPurchaseOrderLine;
        [Mapped]
        public ICollection<PPayBillToPurchaseOrderLine> PayBillToPurchaseOrderLine
        {
            get
            {
                _LazyLoader?.Load(this, "PayBillToPurchaseOrderLine");
                _LoadInvoker?.Invoke(_PayBillToPurchaseOrderLine);
                return _PayBillToPurchaseOrderLine;
            }
            set
            {
                _PayBillToPurchaseOrderLine = value;
                (value as NotifyingHashSet<PPayBillToPurchaseOrderLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// The attach callback for these link rows. It sets the row's PurchaseOrder to this order.
        /// </summary>
        private void attach_PayBillToPurchaseOrderLine(PPayBillToPurchaseOrderLine entity)
        {
            SendPropertyChanging();
            entity.PurchaseOrder = this;
        }

        /// <summary>
        /// The detach callback for these link rows. It clears the row's PurchaseOrder.
        /// </summary>
        private void detach_PayBillToPurchaseOrderLine(PPayBillToPurchaseOrderLine entity)
        {
            SendPropertyChanging();
            entity.PurchaseOrder = null;
        }

        /// <summary>
        /// Has the same collection pattern, with PSettlePurchaseReturnToPurchaseOrderLine children.
        /// </summary>
        private ICollection<PSettlePurchaseReturnToPurchaseOrderLine> _SettlePurchaseReturnToPurchaseOrderLine;
        [Mapped]
        public ICollection<PSettlePurchaseReturnToPurchaseOrderLine> SettlePurchaseReturnToPurchaseOrderLine
        {
            get
            {
                _LazyLoader?.Load(this, "SettlePurchaseReturnToPurchaseOrderLine");
                _LoadInvoker?.Invoke(_SettlePurchaseReturnToPurchaseOrderLine);
                return _SettlePurchaseReturnToPurchaseOrderLine;
            }
            set
            {
                _SettlePurchaseReturnToPurchaseOrderLine = value;
                (value as NotifyingHashSet<PSettlePurchaseReturnToPurchaseOrderLine>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        /// <summary>
        /// The attach callback for these link rows. It sets the row's PurchaseOrder to this order.
        /// </summary>
        private void attach_SettlePurchaseReturnToPurchaseOrderLine(PSettlePurchaseReturnToPurchaseOrderLine entity)
        {
            SendPropertyChanging();
            entity.PurchaseOrder = this;
        }

        /// <summary>
        /// The detach callback for these link rows. It clears the row's PurchaseOrder.
        /// </summary>
        private void detach_SettlePurchaseReturnToPurchaseOrderLine(PSettlePurchaseReturnToPurchaseOrderLine entity)
        {
            SendPropertyChanging();
            entity.PurchaseOrder = null;
        }


        #endregion


        // Calculated properties
        // ---------------------

        public IAmount BalanceDue { get { return new Amount(() => CachedAmount + CachedTaxAmount - AllocatedAmount); } }


        // Services
        // --------

        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        /// <summary>
        /// The service fields are not serialized and start as null. Every use goes through the
        /// null-conditional operator, so a missing service turns lazy loading and forced change
        /// detection into silent no-ops.
        /// </summary>
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        /// <summary>
        /// Every scalar and reference setter calls this service through
        /// IEntityServices.ForceDetectChanges.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Takes factories rather than instances, and calls each factory only when its slot is
        /// empty. For example, an instance built with the two-argument constructor calls only
        /// forceDetectChanges() here, and the loader it already holds is kept.
        /// </summary>
        void IEntityServices.SetServices(
            Func<ILazyLoader> lazyLoader,
            Func<ILoadInvoker> loadInvoker,
            Func<IForceDetectChanges> forceDetectChanges)
        {
            if (_LazyLoader == null) _LazyLoader = lazyLoader();
            if (_LoadInvoker == null) _LoadInvoker = loadInvoker();
            if (_ForceDetectChanges == null) _ForceDetectChanges = forceDetectChanges();
        }

        /// <summary>
        /// Clears all three services at once. Afterwards, getters return only what is already in
        /// memory, and setters stop forcing change detection until SetServices runs again.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        /// <summary>
        /// Forwards to the injected service. With no service it returns without doing anything.
        /// </summary>
        void IEntityServices.ForceDetectChanges()
        {
            _ForceDetectChanges?.ForceDetectChanges();
        }

        /// <summary>
        /// Writes the key field directly, so it sets 0 without raising PropertyChanging or
        /// PropertyChanged and without forcing change detection.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = default(int);
        }


        // Events
        // ------

        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// This is static, so one args object with an empty property name is shared by every
        /// instance and every property, and no allocation is made per change.
        /// </summary>
        private static readonly PropertyChangingEventArgs emptyChangingEventArgs =
            new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// This is virtual, so a subclass can override it to change how or whether Changing is
        /// raised for every setter in this class.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            PropertyChanging?.Invoke(this, emptyChangingEventArgs);
        }

        /// <summary>
        /// Like PropertyChanging, this event field is excluded from serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Allocates new args on each call so that they carry the specific property name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Exposes the key to related entities' setters, which copy it into their foreign-key
        /// fields.
        /// </summary>
        int IEntityServices.RealId => _RecordID;


        // Construction
        // ------------
        
        public PPurchaseOrder()
        {
            // The reference fields already default to null. Only the collections need real
            // objects, and each one is handed this order plus its attach and detach methods as
            // callbacks.
            _BackOrderedPurchaseEvent = null;
            _Card = null;
            _Category = null;
            _Currency = null;
            _PurchaseOrderTemplate = null;
            _PurchaseQuote = null;
            _ShippingMethod = null;
            _Term = null;
            _ReceiveItemEvent = new NotifyingHashSet<PReceiveItemEvent>(this, attach_ReceiveItemEvent, detach_ReceiveItemEvent);
            _PurchaseEvent = new NotifyingHashSet<PPurchaseEvent>(this, attach_PurchaseEvent, detach_PurchaseEvent);
            _PurchaseOrderLine = new NotifyingHashSet<PPurchaseOrderLineBase>(this, attach_PurchaseOrderLine, detach_PurchaseOrderLine);
            _PurchaseOrderProperty = new NotifyingHashSet<PPurchaseOrderProperty>(this, attach_PurchaseOrderProperty, detach_PurchaseOrderProperty);
            _PayBillToPurchaseOrderLine = new NotifyingHashSet<PPayBillToPurchaseOrderLine>(this, attach_PayBillToPurchaseOrderLine, detach_PayBillToPurchaseOrderLine);
            _SettlePurchaseReturnToPurchaseOrderLine = new NotifyingHashSet<PSettlePurchaseReturnToPurchaseOrderLine>(this, attach_SettlePurchaseReturnToPurchaseOrderLine, detach_SettlePurchaseReturnToPurchaseOrderLine);
        }

        /// <summary>
        /// Sets the loader and invoker directly, but leaves _ForceDetectChanges null. Setters on
        /// such an instance raise events but force no change detection until SetServices supplies
        /// that service.
        /// </summary>
        public PPurchaseOrder(ILazyLoader lazyLoader, ILoadInvoker loadInvoker)
            : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }
    }
}
