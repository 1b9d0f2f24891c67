/*
 * Maps one row of the BusinessEvent table to an Entity Framework Core entity that raises change
 * notifications and keeps both ends of its relationships in step. Each scalar setter ignores an
 * unchanged value, validates where needed, raises PropertyChanging, stores the value, raises
 * PropertyChanged and then asks the injected change detector to run. Reference setters also move
 * this entity between the old and new owner's collections and copy the owner's key into the
 * matching foreign-key field. The collections call attach and detach callbacks that point each
 * child's reference back at this entity. Getters first consult the injected lazy loader and load
 * invoker, so services supplied through the constructor or SetServices decide whether navigations
 * load on demand, and ClearServices switches that off.
 */
using System;
using System.Data.SqlTypes;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore.Infrastructure;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Services;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Presentation.Entities.EF
{
    /// <summary>
    /// Entity for the BusinessEvent table whose setters fire INotifyPropertyChanging and
    /// INotifyPropertyChanged events and push change detection through IEntityServices; it owns one
    /// key, a discriminator fixed at 1, scalar columns, single references and collections of
    /// dependents.
    /// </summary>
    [Serializable]
    [Table("BusinessEvent")]
    public class PBusinessEvent : IEFPresentationEntity, IEntity, INotifyPropertyChanging, INotifyPropertyChanged, IEntityServices
    {
        /// <summary>
        /// Primary key, 0 until assigned; RealId returns it, so every reference setter on a related
        /// entity copies this value, and ResetEntityId writes it back to 0.
        /// </summary>
        protected int _RecordID;
        /// <summary>
        /// Row version used as the concurrency token; it is an array, so the setter compares it by
        /// reference and not by content.
        /// </summary>
        private byte[] _ChangeCtr;
        /// <summary>
        /// Discriminator value; the constructor fixes it at 1 and the public Type setter refuses
        /// any other value, so only code with access to this protected field can change it.
        /// </summary>
        protected int _Type;
        private DateTime _DateOccurred;
        private int? _OnlinePaymentMethod;
        private string _Description;
        private string _Memo;
        /// <summary>
        /// These key fields are also written directly by the matching reference setters, without a
        /// change event of their own for the key property.
        /// </summary>
        private int? _CategoryId;
        private int? _SessionId;
        private int? _ForeignCurrencyId;
        private string _ForeignCurrencyCode;
        private bool _DateOccurredIs13Period;
        private string _Text01;
        private string _Text02;
        private string _Text03;
        /// <summary>
        /// Kept equal to the RecordID of _ReversalBusinessEvent by that reference's setter, or null
        /// once the reference is cleared.
        /// </summary>
        private int? _ReversalBusinessEventId;
        private int? _ConnectedBusinessEventId;
        /// <summary>
        /// This is the key that the BusinessEventTemplate reference writes, although the names
        /// differ.
        /// </summary>
        private int? _SourceTemplateId;
        private bool _IsEditable;
        private bool _IsDeletable;
        private bool _IsSystem;
        /// <summary>
        /// Stored exactly as assigned; the setter only checks that it fits SQL precision 19 and
        /// scale 8.
        /// </summary>
        private decimal? _CurrencyExchangeRate;
        private DateTime? _CachedLastPaymentDate;
        private bool _IsExcludedFromReportablePayments;
        private Guid? _UID;
        private DateTime _LastModified;
        private Guid? _LifecycleUID;
        private Guid? _TransactionUID;
        private int? _CustomerPaymentId;
        /// <summary>
        /// Single-valued navigations; each is kept consistent with a key field above and, except
        /// _Currency, with a collection on the referenced entity.
        /// </summary>
        private PBusinessEvent _ReversalBusinessEvent;
        private PBusinessEvent _ConnectedBusinessEvent;
        private PBusinessEventTemplate _BusinessEventTemplate;
        private PCurrency _Currency;
        private PCategory _Category;
        private PSession _Session;
        private PBusinessEvent _CustomerPayment;
        /// <summary>
        /// Collections of dependents; the constructor fills each with a NotifyingHashSet bound to
        /// this owner and to the attach and detach pair for that relationship.
        /// </summary>
        private ICollection<PBusinessEvent> _Record;
        private ICollection<PBusinessEvent> _ConnectedBusinessEvents;
        private ICollection<PEventProperty> _EventProperty;
        private ICollection<PEInvoiceEvent> _EInvoiceEvent;
        private ICollection<PJournalTransaction> _JournalTransaction;
        private ICollection<PInventoryTransaction> _InventoryTransaction;
        private ICollection<PSuperPortalEventInfo> _SuperPortalEventInfo;
        private ICollection<PBusinessEvent> _BusinessEventCustomerPayment;
        private ICollection<PBusinessEventLifeTimeEvent> _BusinessEventLifeTimeEvent;
        private ICollection<PBankFeedRecordSuggestionDismissal> _BankFeedRecordSuggestionDismissal;

        /// <summary>
        /// The three service fields are excluded from binary serialization, so a deserialized
        /// entity neither lazy-loads nor forces change detection until SetServices supplies them
        /// again.
        /// </summary>
        [NonSerialized]
        protected ILazyLoader _LazyLoader;
        [NonSerialized]
        protected ILoadInvoker _LoadInvoker;
        /// <summary>
        /// Remains null until SetServices fills it; while null, every ForceDetectChanges call on
        /// this entity does nothing.
        /// </summary>
        [NonSerialized]
        protected IForceDetectChanges _ForceDetectChanges;

        /// <summary>
        /// Builds a detached entity: every reference starts null, every collection starts empty,
        /// and the discriminator is set to 1.
        /// </summary>
        public PBusinessEvent()
        {
            _ReversalBusinessEvent = null;
            _ConnectedBusinessEvent = null;
            _BusinessEventTemplate = null;
            _Currency = null;
            _Category = null;
            _Session = null;
            _CustomerPayment = null;
            // Each set receives this owner and its own callbacks, so adding or removing an item
            // can rewrite that item's back-reference to this entity.
            _Record = new NotifyingHashSet<PBusinessEvent>(this, attach_Record, detach_Record);
            _ConnectedBusinessEvents = new NotifyingHashSet<PBusinessEvent>(this, attach_ConnectedBusinessEvents, detach_ConnectedBusinessEvents);
            _EventProperty = new NotifyingHashSet<PEventProperty>(this, attach_EventProperty, detach_EventProperty);
            _EInvoiceEvent = new NotifyingHashSet<PEInvoiceEvent>(this, attach_EInvoiceEvent, detach_EInvoiceEvent);
            _JournalTransaction = new NotifyingHashSet<PJournalTransaction>(this, attach_JournalTransaction, detach_JournalTransaction);
            _InventoryTransaction = new NotifyingHashSet<PInventoryTransaction>(this, attach_InventoryTransaction, detach_InventoryTransaction);
            _SuperPortalEventInfo = new NotifyingHashSet<PSuperPortalEventInfo>(this, attach_SuperPortalEventInfo, detach_SuperPortalEventInfo);
            _BusinessEventCustomerPayment = new NotifyingHashSet<PBusinessEvent>(this, attach_BusinessEventCustomerPayment, detach_BusinessEventCustomerPayment);
            _BusinessEventLifeTimeEvent = new NotifyingHashSet<PBusinessEventLifeTimeEvent>(this, attach_BusinessEventLifeTimeEvent, detach_BusinessEventLifeTimeEvent);
            _BankFeedRecordSuggestionDismissal = new NotifyingHashSet<PBankFeedRecordSuggestionDismissal>(this, attach_BankFeedRecordSuggestionDismissal, detach_BankFeedRecordSuggestionDismissal);
            // Written to the field directly because _Type starts at 0 and the public Type setter
            // would throw for 1, which differs from the current value.
            _Type = 1;
        }

        /// <summary>
        /// Constructor through which EF Core can inject its ILazyLoader; calling this() first sets
        /// up the collections and the discriminator before the services are stored.
        /// </summary>
        public PBusinessEvent(ILazyLoader lazyLoader, ILoadInvoker loadInvoker) : this()
        {
            _LazyLoader = lazyLoader;
            _LoadInvoker = loadInvoker;
        }

        [Mapped]
        [Key]
        [Column("RecordID")]
        public int RecordID
        {
            // RealId reads the same field, so related entities copy whatever this holds when their
            // reference setter runs.
            get { return _RecordID; }
            set
            {
                // The equality guard makes reassigning the same key a no-op: no events fire and
                // change detection is not forced.
                if (_RecordID != value)
                {
                    // PropertyChanging fires before the write and PropertyChanged after it, so a
                    // listener can read the old value in the first event and the new one in the
                    // second, with forced change detection last.
                    SendPropertyChanging();
                    _RecordID = value;
                    SendPropertyChanged("RecordID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Timestamp]
        [Column("ChangeCtr")]
        public byte[] ChangeCtr
        {
            get { return _ChangeCtr; }
            set
            {
                // A new array holding identical bytes still differs by reference, so it counts as
                // a change and fires both events.
                if (_ChangeCtr != value)
                {
                    SendPropertyChanging();
                    _ChangeCtr = value;
                    SendPropertyChanged("ChangeCtr");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("Type")]
        public int Type
        {
            // Returns 1 for every instance built by this class's constructors unless a subclass
            // writes the protected field.
            get { return _Type; }
            set
            {
                // Only a value different from _Type reaches this throw; on a fresh entity,
                // assigning 1 does nothing while assigning 2 raises InvalidDiscriminatorValue
                // carrying the 2, and nothing is ever stored.
                if (_Type != value)
                {
                    throw new HuxleyDataException(ExceptionCodes.InvalidDiscriminatorValue, "Invalid Discriminator Value", new object[] { value });
                }
            }
        }

        [Mapped]
        [Column("DateOccurred", TypeName = "datetime")]
        public DateTime DateOccurred
        {
            get { return _DateOccurred; }
            set
            {
                // The range check runs only for a new value; because the field starts as
                // default(DateTime), assigning that same default is accepted even though it lies
                // below SqlDateTime.MinValue.
                if (_DateOccurred != value)
                {
                    // Rejects values outside the range SQL Server's datetime type can hold, before
                    // any event fires, so a failed assignment leaves the entity and its listeners
                    // untouched.
                    if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidFieldValue, "Invalid Date", new object[] { value });
                    }
                    SendPropertyChanging();
                    _DateOccurred = value;
                    SendPropertyChanged("DateOccurred");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("OnlinePaymentMethod")]
        public int? OnlinePaymentMethod
        {
            get { return _OnlinePaymentMethod; }
            set
            {
                // Lifted comparison on int?: null and 0 are different, so switching between them
                // counts as a change.
                if (_OnlinePaymentMethod != value)
                {
                    SendPropertyChanging();
                    _OnlinePaymentMethod = value;
                    SendPropertyChanged("OnlinePaymentMethod");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("Description")]
        public string Description
        {
            get { return _Description; }
            set
            {
                // Strings compare by value; the StringLength attribute is not checked here, so the
                // setter accepts text of any length.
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

        [Mapped]
        [Column("CategoryId")]
        public int? CategoryId
        {
            get { return _CategoryId; }
            set
            {
                // Setting the key alone leaves _Category pointing where it did, and the category's
                // BusinessEvent collection is not touched; only the Category setter updates both.
                if (_CategoryId != value)
                {
                    SendPropertyChanging();
                    _CategoryId = value;
                    SendPropertyChanged("CategoryId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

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

        [Mapped]
        [StringLength(3)]
        [Column("ForeignCurrencyCode")]
        public string ForeignCurrencyCode
        {
            get { return _ForeignCurrencyCode; }
            set
            {
                // The setter itself accepts any length, and the Currency reference setter never
                // writes this code, so it can disagree with the referenced currency.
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
        [Column("DateOccurredIs13Period")]
        public bool DateOccurredIs13Period
        {
            get { return _DateOccurredIs13Period; }
            set
            {
                // Plain flag with the usual change guard; nothing else in this class reads it.
                if (_DateOccurredIs13Period != value)
                {
                    SendPropertyChanging();
                    _DateOccurredIs13Period = value;
                    SendPropertyChanged("DateOccurredIs13Period");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("Text01")]
        public string Text01
        {
            get { return _Text01; }
            set
            {
                if (_Text01 != value)
                {
                    SendPropertyChanging();
                    _Text01 = value;
                    SendPropertyChanged("Text01");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("Text02")]
        public string Text02
        {
            get { return _Text02; }
            set
            {
                if (_Text02 != value)
                {
                    SendPropertyChanging();
                    _Text02 = value;
                    SendPropertyChanged("Text02");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [StringLength(255)]
        [Column("Text03")]
        public string Text03
        {
            get { return _Text03; }
            set
            {
                if (_Text03 != value)
                {
                    SendPropertyChanging();
                    _Text03 = value;
                    SendPropertyChanged("Text03");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("ReversalBusinessEventId")]
        public int? ReversalBusinessEventId
        {
            get { return _ReversalBusinessEventId; }
            set
            {
                // Changing the key here leaves _ReversalBusinessEvent and the owner's Record set
                // unchanged.
                if (_ReversalBusinessEventId != value)
                {
                    SendPropertyChanging();
                    _ReversalBusinessEventId = value;
                    SendPropertyChanged("ReversalBusinessEventId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("ConnectedBusinessEventId")]
        public int? ConnectedBusinessEventId
        {
            get { return _ConnectedBusinessEventId; }
            set
            {
                if (_ConnectedBusinessEventId != value)
                {
                    SendPropertyChanging();
                    _ConnectedBusinessEventId = value;
                    SendPropertyChanged("ConnectedBusinessEventId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("SourceTemplateId")]
        public int? SourceTemplateId
        {
            get { return _SourceTemplateId; }
            set
            {
                // Same field the BusinessEventTemplate setter writes; changing it here does not
                // move this entity between templates.
                if (_SourceTemplateId != value)
                {
                    SendPropertyChanging();
                    _SourceTemplateId = value;
                    SendPropertyChanged("SourceTemplateId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("IsEditable")]
        public bool IsEditable
        {
            get { return _IsEditable; }
            set
            {
                if (_IsEditable != value)
                {
                    SendPropertyChanging();
                    _IsEditable = value;
                    SendPropertyChanged("IsEditable");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("IsDeletable")]
        public bool IsDeletable
        {
            get { return _IsDeletable; }
            set
            {
                if (_IsDeletable != value)
                {
                    SendPropertyChanging();
                    _IsDeletable = value;
                    SendPropertyChanged("IsDeletable");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("IsSystem")]
        public bool IsSystem
        {
            get { return _IsSystem; }
            set
            {
                if (_IsSystem != value)
                {
                    SendPropertyChanging();
                    _IsSystem = value;
                    SendPropertyChanged("IsSystem");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("CurrencyExchangeRate")]
        public decimal? CurrencyExchangeRate
        {
            get { return _CurrencyExchangeRate; }
            set
            {
                // Lifted decimal? comparison, so for example 1.50m and 1.5m count as equal and
                // neither validation nor events run.
                if (_CurrencyExchangeRate != value)
                {
                    // Null skips validation and is stored as is.
                    if (value.HasValue)
                    {
                        try
                        {
                            // Only a probe: the converted result is discarded. A value needing
                            // more than 11 integer digits, since precision 19 minus scale 8 leaves
                            // 11, cannot fit, so 123456789012m makes this call throw.
                            SqlDecimal.ConvertToPrecScale(new SqlDecimal(value.Value), 19, 8);
                        }
                        catch (Exception ex)
                        {
                            // Any conversion failure becomes InvalidFieldValue with the original
                            // exception inside, raised before events fire or the field changes.
                            throw new HuxleyDataException(ExceptionCodes.InvalidFieldValue, ex);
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
        [Column("CachedLastPaymentDate", TypeName = "datetime")]
        public DateTime? CachedLastPaymentDate
        {
            get { return _CachedLastPaymentDate; }
            set
            {
                if (_CachedLastPaymentDate != value)
                {
                    // Null means no cached date and bypasses the range check; only a present value
                    // must fit SQL datetime.
                    if (value.HasValue)
                    {
                        if (value.Value < (DateTime)SqlDateTime.MinValue || value.Value > (DateTime)SqlDateTime.MaxValue)
                        {
                            throw new HuxleyDataException(ExceptionCodes.InvalidFieldValue, "Invalid Date", new object[] { value });
                        }
                    }
                    SendPropertyChanging();
                    _CachedLastPaymentDate = value;
                    SendPropertyChanged("CachedLastPaymentDate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("IsExcludedFromReportablePayments")]
        public bool IsExcludedFromReportablePayments
        {
            get { return _IsExcludedFromReportablePayments; }
            set
            {
                if (_IsExcludedFromReportablePayments != value)
                {
                    SendPropertyChanging();
                    _IsExcludedFromReportablePayments = value;
                    SendPropertyChanged("IsExcludedFromReportablePayments");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("UID")]
        public Guid? UID
        {
            get { return _UID; }
            set
            {
                // Lifted Guid? comparison, so going from null to Guid.Empty is a change that fires
                // both events.
                if (_UID != value)
                {
                    SendPropertyChanging();
                    _UID = value;
                    SendPropertyChanged("UID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("LastModified", TypeName = "datetime")]
        public DateTime LastModified
        {
            get { return _LastModified; }
            set
            {
                if (_LastModified != value)
                {
                    // Same datetime bounds as DateOccurred, and likewise a fresh entity accepts
                    // default(DateTime) only because the guard above sees no change.
                    if (value < (DateTime)SqlDateTime.MinValue || value > (DateTime)SqlDateTime.MaxValue)
                    {
                        throw new HuxleyDataException(ExceptionCodes.InvalidFieldValue, "Invalid Date", new object[] { value });
                    }
                    SendPropertyChanging();
                    _LastModified = value;
                    SendPropertyChanged("LastModified");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("LifecycleUID")]
        public Guid? LifecycleUID
        {
            get { return _LifecycleUID; }
            set
            {
                if (_LifecycleUID != value)
                {
                    SendPropertyChanging();
                    _LifecycleUID = value;
                    SendPropertyChanged("LifecycleUID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("TransactionUID")]
        public Guid? TransactionUID
        {
            get { return _TransactionUID; }
            set
            {
                if (_TransactionUID != value)
                {
                    SendPropertyChanging();
                    _TransactionUID = value;
                    SendPropertyChanged("TransactionUID");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        [Column("CustomerPaymentId")]
        public int? CustomerPaymentId
        {
            get { return _CustomerPaymentId; }
            set
            {
                if (_CustomerPaymentId != value)
                {
                    SendPropertyChanging();
                    _CustomerPaymentId = value;
                    SendPropertyChanged("CustomerPaymentId");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PBusinessEvent ReversalBusinessEvent
        {
            get
            {
                // Asks the injected loader to fill this navigation before the field is read; with
                // no services both calls are skipped and the field is returned as it stands,
                // possibly null.
                _LazyLoader?.Load(this, "ReversalBusinessEvent");
                _LoadInvoker?.Invoke(_ReversalBusinessEvent);
                return _ReversalBusinessEvent;
            }
            set
            {
                // The previous owner is kept so this entity can be taken out of its Record set
                // after the field is cleared.
                PBusinessEvent previous = _ReversalBusinessEvent;
                // Reference equality rather than Equals, so only assigning a different instance
                // does any work.
                if (!ReferenceEquals(previous, value))
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        // Clearing the field before Remove means that if the set calls
                        // detach_Record, which assigns null back to this property, the reentrant
                        // call finds nothing to change and returns, so the two sides do not loop.
                        _ReversalBusinessEvent = null;
                        previous.Record.Remove(this);
                    }
                    // Set before Add for the same reason: an attach_Record callback that assigns
                    // this same owner again is a no-op.
                    _ReversalBusinessEvent = value;
                    if (value != null)
                    {
                        value.Record.Add(this);
                        // Copies the owner's RecordID into the key without an event for
                        // ReversalBusinessEventId; an owner that has not been given a key yet
                        // yields 0 here, not null.
                        _ReversalBusinessEventId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        // Clearing the reference also clears the key, so key and reference stay in
                        // agreement.
                        _ReversalBusinessEventId = null;
                    }
                    SendPropertyChanged("ReversalBusinessEvent");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PBusinessEvent ConnectedBusinessEvent
        {
            get
            {
                _LazyLoader?.Load(this, "ConnectedBusinessEvent");
                _LoadInvoker?.Invoke(_ConnectedBusinessEvent);
                return _ConnectedBusinessEvent;
            }
            set
            {
                PBusinessEvent previous = _ConnectedBusinessEvent;
                if (!ReferenceEquals(previous, value))
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        // Same clear-then-remove order as ReversalBusinessEvent, this time against
                        // the owner's ConnectedBusinessEvents set.
                        _ConnectedBusinessEvent = null;
                        previous.ConnectedBusinessEvents.Remove(this);
                    }
                    _ConnectedBusinessEvent = value;
                    if (value != null)
                    {
                        value.ConnectedBusinessEvents.Add(this);
                        _ConnectedBusinessEventId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _ConnectedBusinessEventId = null;
                    }
                    SendPropertyChanged("ConnectedBusinessEvent");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PBusinessEventTemplate BusinessEventTemplate
        {
            get
            {
                _LazyLoader?.Load(this, "BusinessEventTemplate");
                _LoadInvoker?.Invoke(_BusinessEventTemplate);
                return _BusinessEventTemplate;
            }
            set
            {
                PBusinessEventTemplate previous = _BusinessEventTemplate;
                if (!ReferenceEquals(previous, value))
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        _BusinessEventTemplate = null;
                        // Takes this entity out of the old template's BusinessEvent collection;
                        // what that collection does in response is defined in the template's
                        // class.
                        previous.BusinessEvent.Remove(this);
                    }
                    _BusinessEventTemplate = value;
                    if (value != null)
                    {
                        value.BusinessEvent.Add(this);
                        // The template's key goes into _SourceTemplateId, the field behind the
                        // SourceTemplateId column.
                        _SourceTemplateId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _SourceTemplateId = null;
                    }
                    SendPropertyChanged("BusinessEventTemplate");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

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
                // Currency has no inverse collection here, so only this field and the foreign key
                // change.
                if (!ReferenceEquals(_Currency, value))
                {
                    SendPropertyChanging();
                    _Currency = value;
                    // PropertyChanged fires before _ForeignCurrencyId is written, so a handler
                    // reading ForeignCurrencyId during this event still sees the previous id.
                    SendPropertyChanged("Currency");
                    if (value != null)
                    {
                        // The key follows the currency's RealId; ForeignCurrencyCode is left as it
                        // was.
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
                PCategory previous = _Category;
                if (!ReferenceEquals(previous, value))
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        _Category = null;
                        // Leaves the old category's BusinessEvent collection before joining the
                        // new one, with the field already null so a reentrant assignment ends at
                        // once.
                        previous.BusinessEvent.Remove(this);
                    }
                    _Category = value;
                    if (value != null)
                    {
                        value.BusinessEvent.Add(this);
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

        [Mapped]
        public PSession Session
        {
            get
            {
                _LazyLoader?.Load(this, "Session");
                _LoadInvoker?.Invoke(_Session);
                return _Session;
            }
            set
            {
                PSession previous = _Session;
                if (!ReferenceEquals(previous, value))
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        _Session = null;
                        // Same move between collections as Category, using the session's
                        // BusinessEvent collection and _SessionId.
                        previous.BusinessEvent.Remove(this);
                    }
                    _Session = value;
                    if (value != null)
                    {
                        value.BusinessEvent.Add(this);
                        _SessionId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _SessionId = null;
                    }
                    SendPropertyChanged("Session");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public PBusinessEvent CustomerPayment
        {
            get
            {
                _LazyLoader?.Load(this, "CustomerPayment");
                _LoadInvoker?.Invoke(_CustomerPayment);
                return _CustomerPayment;
            }
            set
            {
                PBusinessEvent previous = _CustomerPayment;
                if (!ReferenceEquals(previous, value))
                {
                    SendPropertyChanging();
                    if (previous != null)
                    {
                        _CustomerPayment = null;
                        // A payment's dependents sit in its BusinessEventCustomerPayment set; this
                        // entity leaves the old payment's set before joining the new one.
                        previous.BusinessEventCustomerPayment.Remove(this);
                    }
                    _CustomerPayment = value;
                    if (value != null)
                    {
                        value.BusinessEventCustomerPayment.Add(this);
                        // The payment is itself a PBusinessEvent, so the value copied is its
                        // RecordID, and an unsaved payment yields 0.
                        _CustomerPaymentId = ((IEntityServices)value).RealId;
                    }
                    else
                    {
                        _CustomerPaymentId = null;
                    }
                    SendPropertyChanged("CustomerPayment");
                    ((IEntityServices)this).ForceDetectChanges();
                }
            }
        }

        [Mapped]
        public ICollection<PBusinessEvent> Record
        {
            get
            {
                _LazyLoader?.Load(this, "Record");
                // Collections use the generic Invoke overload and single references the
                // non-generic one; both run only after the lazy loader call.
                _LoadInvoker?.Invoke<PBusinessEvent>(_Record);
                return _Record;
            }
            set
            {
                // Replaces the whole collection without PropertyChanging or PropertyChanged; null
                // is accepted and the getter then returns null. Only a NotifyingHashSet gets this
                // owner's services injected, and any other ICollection is stored without attach or
                // detach callbacks.
                _Record = value;
                (value as NotifyingHashSet<PBusinessEvent>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PBusinessEvent> ConnectedBusinessEvents
        {
            get
            {
                _LazyLoader?.Load(this, "ConnectedBusinessEvents");
                _LoadInvoker?.Invoke<PBusinessEvent>(_ConnectedBusinessEvents);
                return _ConnectedBusinessEvents;
            }
            set
            {
                // Swapping in a new set does not clear the ConnectedBusinessEvent references or
                // keys of entities in the old set.
                _ConnectedBusinessEvents = value;
                (value as NotifyingHashSet<PBusinessEvent>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PEventProperty> EventProperty
        {
            get
            {
                _LazyLoader?.Load(this, "EventProperty");
                _LoadInvoker?.Invoke<PEventProperty>(_EventProperty);
                return _EventProperty;
            }
            set
            {
                // Same replacement rule as Record: no property events, and services are injected
                // only into a NotifyingHashSet.
                _EventProperty = value;
                (value as NotifyingHashSet<PEventProperty>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PEInvoiceEvent> EInvoiceEvent
        {
            get
            {
                _LazyLoader?.Load(this, "EInvoiceEvent");
                _LoadInvoker?.Invoke<PEInvoiceEvent>(_EInvoiceEvent);
                return _EInvoiceEvent;
            }
            set
            {
                _EInvoiceEvent = value;
                (value as NotifyingHashSet<PEInvoiceEvent>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PJournalTransaction> JournalTransaction
        {
            get
            {
                _LazyLoader?.Load(this, "JournalTransaction");
                _LoadInvoker?.Invoke<PJournalTransaction>(_JournalTransaction);
                return _JournalTransaction;
            }
            set
            {
                // Replacing this set does not change the BusinessEvent reference held by any
                // journal transaction in the old or new set.
                _JournalTransaction = value;
                (value as NotifyingHashSet<PJournalTransaction>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PInventoryTransaction> InventoryTransaction
        {
            get
            {
                _LazyLoader?.Load(this, "InventoryTransaction");
                _LoadInvoker?.Invoke<PInventoryTransaction>(_InventoryTransaction);
                return _InventoryTransaction;
            }
            set
            {
                _InventoryTransaction = value;
                (value as NotifyingHashSet<PInventoryTransaction>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PSuperPortalEventInfo> SuperPortalEventInfo
        {
            get
            {
                _LazyLoader?.Load(this, "SuperPortalEventInfo");
                _LoadInvoker?.Invoke<PSuperPortalEventInfo>(_SuperPortalEventInfo);
                return _SuperPortalEventInfo;
            }
            set
            {
                _SuperPortalEventInfo = value;
                (value as NotifyingHashSet<PSuperPortalEventInfo>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PBusinessEvent> BusinessEventCustomerPayment
        {
            get
            {
                _LazyLoader?.Load(this, "BusinessEventCustomerPayment");
                _LoadInvoker?.Invoke<PBusinessEvent>(_BusinessEventCustomerPayment);
                return _BusinessEventCustomerPayment;
            }
            set
            {
                // Holds the events whose CustomerPayment points at this entity; replacing it does
                // not update those entities' references or CustomerPaymentId.
                _BusinessEventCustomerPayment = value;
                (value as NotifyingHashSet<PBusinessEvent>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PBusinessEventLifeTimeEvent> BusinessEventLifeTimeEvent
        {
            get
            {
                _LazyLoader?.Load(this, "BusinessEventLifeTimeEvent");
                _LoadInvoker?.Invoke<PBusinessEventLifeTimeEvent>(_BusinessEventLifeTimeEvent);
                return _BusinessEventLifeTimeEvent;
            }
            set
            {
                _BusinessEventLifeTimeEvent = value;
                (value as NotifyingHashSet<PBusinessEventLifeTimeEvent>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        [Mapped]
        public ICollection<PBankFeedRecordSuggestionDismissal> BankFeedRecordSuggestionDismissal
        {
            get
            {
                _LazyLoader?.Load(this, "BankFeedRecordSuggestionDismissal");
                _LoadInvoker?.Invoke<PBankFeedRecordSuggestionDismissal>(_BankFeedRecordSuggestionDismissal);
                return _BankFeedRecordSuggestionDismissal;
            }
            set
            {
                _BankFeedRecordSuggestionDismissal = value;
                (value as NotifyingHashSet<PBankFeedRecordSuggestionDismissal>)?.InjectEntityServices(this);
                ((IEntityServices)this).ForceDetectChanges();
            }
        }

        int IEntityServices.RealId
        {
            // The key reported to related entities; their reference setters copy it into their own
            // key fields.
            get { return _RecordID; }
        }

        /// <summary>
        /// The event fields are excluded from serialization, so subscribers are dropped when an
        /// instance is serialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangingEventHandler PropertyChanging;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Sends a shared args object with an empty name, so listeners learn that something is
        /// about to change without learning which property.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if (PropertyChanging != null)
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                // A new args object on each call carries the property name, unlike the changing
                // event.
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Runs for a child added to Record: raises PropertyChanging on this owner, then points the
        /// child's ReversalBusinessEvent here, whose setter writes this RecordID into the child's
        /// ReversalBusinessEventId.
        /// </summary>
        private void attach_Record(PBusinessEvent entity)
        {
            SendPropertyChanging();
            entity.ReversalBusinessEvent = this;
        }

        /// <summary>
        /// Reverse of attach_Record; the child's setter nulls both its ReversalBusinessEvent and
        /// ReversalBusinessEventId.
        /// </summary>
        private void detach_Record(PBusinessEvent entity)
        {
            SendPropertyChanging();
            entity.ReversalBusinessEvent = null;
        }

        /// <summary>
        /// Points the child's ConnectedBusinessEvent at this owner, which also copies this RecordID
        /// into the child's ConnectedBusinessEventId.
        /// </summary>
        private void attach_ConnectedBusinessEvents(PBusinessEvent entity)
        {
            SendPropertyChanging();
            entity.ConnectedBusinessEvent = this;
        }

        /// <summary>
        /// Nulls the child's ConnectedBusinessEvent, which clears its ConnectedBusinessEventId as
        /// well.
        /// </summary>
        private void detach_ConnectedBusinessEvents(PBusinessEvent entity)
        {
            SendPropertyChanging();
            entity.ConnectedBusinessEvent = null;
        }

        /// <summary>
        /// Dependents of other types get their BusinessEvent reference set here; what their setters
        /// do with it is defined in their own classes.
        /// </summary>
        private void attach_EventProperty(PEventProperty entity)
        {
            SendPropertyChanging();
            entity.BusinessEvent = this;
        }

        /// <summary>
        /// Clears the property's BusinessEvent reference; this owner only raises PropertyChanging
        /// first.
        /// </summary>
        private void detach_EventProperty(PEventProperty entity)
        {
            SendPropertyChanging();
            entity.BusinessEvent = null;
        }

        private void attach_EInvoiceEvent(PEInvoiceEvent entity)
        {
            SendPropertyChanging();
            entity.BusinessEvent = this;
        }

        private void detach_EInvoiceEvent(PEInvoiceEvent entity)
        {
            SendPropertyChanging();
            entity.BusinessEvent = null;
        }

        /// <summary>
        /// Same pattern for journal transactions: raise PropertyChanging here, then point the child
        /// at this event.
        /// </summary>
        private void attach_JournalTransaction(PJournalTransaction entity)
        {
            SendPropertyChanging();
            entity.BusinessEvent = this;
        }

        private void detach_JournalTransaction(PJournalTransaction entity)
        {
            SendPropertyChanging();
            entity.BusinessEvent = null;
        }

        private void attach_InventoryTransaction(PInventoryTransaction entity)
        {
            SendPropertyChanging();
            entity.BusinessEvent = this;
        }

        private void detach_InventoryTransaction(PInventoryTransaction entity)
        {
            SendPropertyChanging();
            entity.BusinessEvent = null;
        }

        private void attach_SuperPortalEventInfo(PSuperPortalEventInfo entity)
        {
            SendPropertyChanging();
            entity.BusinessEvent = this;
        }

        private void detach_SuperPortalEventInfo(PSuperPortalEventInfo entity)
        {
            SendPropertyChanging();
            entity.BusinessEvent = null;
        }

        /// <summary>
        /// Goes through the CustomerPayment setter, so the child's CustomerPaymentId becomes this
        /// RecordID.
        /// </summary>
        private void attach_BusinessEventCustomerPayment(PBusinessEvent entity)
        {
            SendPropertyChanging();
            entity.CustomerPayment = this;
        }

        /// <summary>
        /// The child's CustomerPayment setter then clears its CustomerPaymentId too.
        /// </summary>
        private void detach_BusinessEventCustomerPayment(PBusinessEvent entity)
        {
            SendPropertyChanging();
            entity.CustomerPayment = null;
        }

        private void attach_BusinessEventLifeTimeEvent(PBusinessEventLifeTimeEvent entity)
        {
            SendPropertyChanging();
            entity.BusinessEvent = this;
        }

        private void detach_BusinessEventLifeTimeEvent(PBusinessEventLifeTimeEvent entity)
        {
            SendPropertyChanging();
            entity.BusinessEvent = null;
        }

        /// <summary>
        /// Same attach pattern for bank feed suggestion dismissals.
        /// </summary>
        private void attach_BankFeedRecordSuggestionDismissal(PBankFeedRecordSuggestionDismissal entity)
        {
            SendPropertyChanging();
            entity.BusinessEvent = this;
        }

        private void detach_BankFeedRecordSuggestionDismissal(PBankFeedRecordSuggestionDismissal entity)
        {
            SendPropertyChanging();
            entity.BusinessEvent = null;
        }

        /// <summary>
        /// Fills only empty slots, so a loader passed to the constructor is kept and each factory
        /// is called only when its slot is null; calling this again replaces nothing.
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
            if (_ForceDetectChanges == null)
            {
                _ForceDetectChanges = forceDetectChanges();
            }
        }

        /// <summary>
        /// After this, getters stop lazy-loading and setters stop forcing change detection until
        /// SetServices runs again; property events still fire.
        /// </summary>
        void IEntityServices.ClearServices()
        {
            _LazyLoader = null;
            _LoadInvoker = null;
            _ForceDetectChanges = null;
        }

        void IEntityServices.ForceDetectChanges()
        {
            // No-op while no detector is set, for example on an entity built with either
            // constructor before SetServices.
            if (_ForceDetectChanges != null)
            {
                _ForceDetectChanges.ForceDetectChanges();
            }
        }

        /// <summary>
        /// Writes the key field directly: no events and no forced detection, and key values already
        /// copied from this entity into related entities keep the old number.
        /// </summary>
        void IEntityServices.ResetEntityId()
        {
            _RecordID = 0;
        }

        /// <summary>
        /// Types that can be converted to PBusinessEvent
        /// </summary>
        [NonSerialized]
        public static IEnumerable<int> PBusinessEvent_TypeIds = new List<int> {
                                                                    1, 2, 3, 4, 5, 6, 7, 8, 9, 10,
                                                                    11, 12, 13, 14, 15, 16, 17, 18, 19, 20
                                                                };

        /// <summary>
        /// One shared instance serves every SendPropertyChanging call instead of allocating new
        /// args each time.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(string.Empty);
    }
}
